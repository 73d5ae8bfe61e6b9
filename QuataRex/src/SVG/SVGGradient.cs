/*
 * Reads a gradient node's stop children into parallel offset and colour lists. When the node has
 * no stops of its own, colours come from the gradient its href names in the shared style sheet.
 * The linear and radial subclasses read their own geometry in their constructors, using Number for
 * the attributes.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;

namespace QuataRex.SVG
{
	/// <summary>
	/// What linear and radial gradients share: their stops, taken from the gradient an
	/// xlink:href names when they have none of their own. Gradients paint others and draw nothing.
	/// </summary>
	abstract class SVGGradient : ISVGObject
	{
		private ISVGObject MyParent;
		private SVGStyle MyStyle;
		private string MyId;
		private string MyHref;
		private SVGStyleSheet MySheet;
		private List<double> MyOffsets = new List<double>();
		private List<HCColor> MyColors = new List<HCColor>();

		protected SVGGradient(XmlNode Node, ISVGObject NewParent, SVGStyleSheet SS)
		{
			MyParent = NewParent;
			MySheet = SS;
			MyStyle = new SVGStyle(Node, this, SS);
			if (Node["id"] != null) MyId = Node["id"].Value;
			// xlink:href wins; a plain href is read only when xlink:href is absent.
			if (Node["xlink:href"] != null) MyHref = Node["xlink:href"].Value;
			else if (Node["href"] != null) MyHref = Node["href"].Value;
			for (XmlNode C = Node.FirstChild; C != null; C = C.NextSibling)
			{
				// Child names are lowercased before the test, so STOP also counts; any other child
				// is ignored.
				if (Tools.StringToLower(C.Name) != "stop") continue;
				SVGStyle Stop = new SVGStyle(C, this, SS);
				double Offset = 0;
				if (C["offset"] != null)
				{
					List<double> N = SVGStyleSheet.ParseNumbers(C["offset"].Value);
					// A trailing percent sign divides by 100, and the next line clamps to 0..1:
					// "50%" gives 0.5, "1.5" gives 1, and a missing or unparsable offset gives 0.
					if (N.Count > 0) Offset = C["offset"].Value.Trim().EndsWith("%") ? N[0] / 100 : N[0];
				}
				MyOffsets.Add(Math.Max(0, Math.Min(1, Offset)));
				MyColors.Add(Stop.StopColor);
			}
		}

		public string Id
		{
			get { return MyId; }
		}

		public SVGStyle Style
		{
			get { return MyStyle; }
		}

		public ISVGObject Parent
		{
			get { return MyParent; }
		}

		public abstract SVGObjectTypes Type { get; }

		/// <summary>
		/// The stop colours, following href for a gradient without stops.
		/// </summary>
		public List<HCColor> Colors
		{
			get
			{
				if (MyColors.Count == 0 && MyHref != null)
				{
					SVGGradient Other = MySheet.Get(MyHref) as SVGGradient;
					if (Other != null && Other != this) return Other.Colors;
				}
				return MyColors;
			}
		}

		public HCColor FirstColor
		{
			// With no stops, even after following href, both ends fall back to the colour 0, 0, 0.
			get { return Colors.Count > 0 ? Colors[0] : new HCColor(0, 0, 0); }
		}

		public HCColor LastColor
		{
			get { return Colors.Count > 0 ? Colors[Colors.Count - 1] : new HCColor(0, 0, 0); }
		}

		protected static double Number(XmlNode Node, string Name, double Default)
		{
			if (Node[Name] == null) return Default;
			List<double> N = SVGStyleSheet.ParseNumbers(Node[Name].Value);
			if (N.Count == 0) return Default;
			return Node[Name].Value.Trim().EndsWith("%") ? N[0] / 100 : N[0];
		}

		public void Render(HCGraphics Canvas)
		{
		}

		public void Convert(QuataRex.VectorDrawing.DrawingData Data, ConvertState State, int Quality)
		{
		}
	}
}
