using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;

namespace QuataRex.SVG
{
	/// <summary>
	/// The painting properties of an SVG object: presentation attributes, then the rules of its
	/// element name, classes and id, then its style attribute, each later one winning. Properties
	/// an object does not set come from its parent.
	/// </summary>
	class SVGStyle
	{
		private static readonly string[] Names = { "fill", "fill-opacity", "fill-rule", "stroke", "stroke-opacity", "stroke-width", "opacity", "display", "visibility", "stop-color", "stop-opacity", "color" };

		private Dictionary<string, string> MyValues = new Dictionary<string, string>();
		private ISVGObject MyOwner;
		private SVGStyleSheet MySheet;

		public SVGStyle(XmlNode Node, ISVGObject NewOwner, SVGStyleSheet SS)
		{
			MyOwner = NewOwner;
			MySheet = SS;
			for (int i = 0; i < Names.Length; i++)
			{
				if (Node[Names[i]] != null) MyValues[Names[i]] = Node[Names[i]].Value.Trim();
			}
			AddRule(Tools.StringToLower(Node.Name));
			if (Node["class"] != null)
			{
				foreach (string C in Node["class"].Value.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
				{
					AddRule("." + C);
					AddRule(Tools.StringToLower(Node.Name) + "." + C);
				}
			}
			if (Node["id"] != null) AddRule("#" + Node["id"].Value);
			if (Node["style"] != null)
			{
				foreach (KeyValuePair<string, string> V in SVGStyleSheet.ParseDeclarations(Node["style"].Value)) MyValues[V.Key] = V.Value;
			}
		}

		private void AddRule(string Selector)
		{
			Dictionary<string, string> Rule = MySheet.GetRule(Selector);
			if (Rule == null) return;
			foreach (KeyValuePair<string, string> V in Rule) MyValues[V.Key] = V.Value;
		}

		/// <summary>
		/// The value set here or, failing that, on the nearest parent; "inherit" looks further up.
		/// Opacity is not taken from parents, as groups apply their own.
		/// </summary>
		public string Get(string Name)
		{
			string Value;
			if (MyValues.TryGetValue(Name, out Value) && Value != "inherit") return Value;
			if (Name == "opacity" || Name == "stop-color" || Name == "stop-opacity") return null;
			if (MyOwner != null && MyOwner.Parent != null && MyOwner.Parent.Style != null) return MyOwner.Parent.Style.Get(Name);
			return null;
		}

		private double GetNumber(string Name, double Default)
		{
			string V = Get(Name);
			if (string.IsNullOrEmpty(V)) return Default;
			List<double> N = SVGStyleSheet.ParseNumbers(V);
			if (N.Count == 0) return Default;
			return V.TrimEnd().EndsWith("%") ? N[0] / 100 : N[0];
		}

		/// <summary>
		/// Opacity of this object times that of every parent.
		/// </summary>
		public double Opacity
		{
			get
			{
				double O = GetNumber("opacity", 1);
				if (MyOwner != null && MyOwner.Parent != null && MyOwner.Parent.Style != null) O *= MyOwner.Parent.Style.Opacity;
				return Math.Max(0, Math.Min(1, O));
			}
		}

		public bool Visible
		{
			get
			{
				string D = Get("display");
				string V = Get("visibility");
				return D != "none" && V != "hidden" && V != "collapse";
			}
		}

		/// <summary>
		/// SVG fills black when no fill is given.
		/// </summary>
		public bool HasFill
		{
			get { return Get("fill") != "none"; }
		}

		public bool HasStroke
		{
			get
			{
				string S = Get("stroke");
				return !string.IsNullOrEmpty(S) && S != "none" && StrokeWidth > 0;
			}
		}

		/// <summary>
		/// The gradient the fill refers to with url(#id), or null.
		/// </summary>
		public ISVGObject FillServer
		{
			get
			{
				string F = Get("fill");
				if (F == null || !F.StartsWith("url(")) return null;
				return MySheet.Get(F);
			}
		}

		public HCColor FillColor
		{
			get { return ToColor(Get("fill"), GetNumber("fill-opacity", 1) * Opacity); }
		}

		public HCColor StrokeColor
		{
			get { return ToColor(Get("stroke"), GetNumber("stroke-opacity", 1) * Opacity); }
		}

		public double StrokeWidth
		{
			get { return GetNumber("stroke-width", 1); }
		}

		public bool EvenOdd
		{
			get { return Get("fill-rule") == "evenodd"; }
		}

		/// <summary>
		/// The stop colour of a gradient stop element.
		/// </summary>
		public HCColor StopColor
		{
			get { return ToColor(Get("stop-color") ?? "black", GetNumber("stop-opacity", 1)); }
		}

		/// <summary>
		/// Reads #rgb, #rrggbb, rgb(r,g,b) with numbers or percentages, and colour names. A fill
		/// that refers to a paint server or is unreadable gives black.
		/// </summary>
		public HCColor ToColor(string Text, double Alpha)
		{
			int A = (int)Math.Round(255 * Math.Max(0, Math.Min(1, Alpha)));
			if (string.IsNullOrEmpty(Text) || Text == "none") return new HCColor(0, 0, 0, 0);
			Text = Text.Trim();
			if (Tools.StringToLower(Text) == "currentcolor") return ToColor(Get("color") ?? "black", Alpha);
			try
			{
				if (Text.StartsWith("#"))
				{
					string H = Text.Substring(1);
					if (H.Length == 3) H = new string(new char[] { H[0], H[0], H[1], H[1], H[2], H[2] });
					if (H.Length >= 6)
					{
						int V = Convert.ToInt32(H.Substring(0, 6), 16);
						return new HCColor(A, (V >> 16) & 255, (V >> 8) & 255, V & 255);
					}
				}
				else if (Tools.StringToLower(Text).StartsWith("rgb"))
				{
					List<double> N = SVGStyleSheet.ParseNumbers(Text);
					if (N.Count >= 3)
					{
						bool Percent = Text.IndexOf('%') >= 0;
						int[] C = new int[3];
						for (int i = 0; i < 3; i++) C[i] = (int)Math.Max(0, Math.Min(255, Math.Round(Percent ? N[i] * 2.55 : N[i])));
						return new HCColor(A, C[0], C[1], C[2]);
					}
				}
				else if (!Text.StartsWith("url("))
				{
					System.Drawing.Color W = System.Drawing.Color.FromName(Text);
					if (W.IsKnownColor) return new HCColor(A, W.R, W.G, W.B);
				}
			}
			catch (FormatException)
			{
			}
			return new HCColor(A, 0, 0, 0);
		}
	}
}
