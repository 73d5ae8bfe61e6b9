using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;

namespace QuataRex.SVG
{
	/// <summary>
	/// What one SVG document shares: the objects that have an id, for references such as
	/// url(#id) and use elements, and the rules of its style elements.
	/// </summary>
	class SVGStyleSheet
	{
		private Dictionary<string, ISVGObject> MyObjects = new Dictionary<string, ISVGObject>();
		private Dictionary<string, Dictionary<string, string>> MyRules = new Dictionary<string, Dictionary<string, string>>();

		public SVGStyleSheet()
		{
		}

		/// <summary>
		/// A later object with the same id replaces the earlier one.
		/// </summary>
		public void Add(string Id, ISVGObject Object)
		{
			MyObjects[Id] = Object;
		}

		/// <summary>
		/// Reads the rules of a style element, e.g. ".a,#b{fill:red}"; declarations of a selector
		/// met twice are merged, the later winning.
		/// </summary>
		public void Add(XmlNode StyleNode)
		{
			string Text = StyleNode.InnerText ?? "";
			int Start;
			while ((Start = Text.IndexOf("/*")) >= 0)
			{
				int End = Text.IndexOf("*/", Start + 2);
				Text = End < 0 ? Text.Substring(0, Start) : Text.Remove(Start, End + 2 - Start);
			}
			int Index = 0;
			while (Index < Text.Length)
			{
				int Open = Text.IndexOf('{', Index);
				if (Open < 0) break;
				int Close = Text.IndexOf('}', Open);
				if (Close < 0) break;
				Dictionary<string, string> Values = ParseDeclarations(Text.Substring(Open + 1, Close - Open - 1));
				foreach (string Selector in Text.Substring(Index, Open - Index).Split(','))
				{
					string Key = Selector.Trim();
					if (Key.Length == 0) continue;
					if (!MyRules.ContainsKey(Key)) MyRules[Key] = new Dictionary<string, string>();
					foreach (KeyValuePair<string, string> V in Values) MyRules[Key][V.Key] = V.Value;
				}
				Index = Close + 1;
			}
		}

		/// <summary>
		/// The object with this id; "#id" and "url(#id)" are accepted too. Null when unknown.
		/// </summary>
		public ISVGObject Get(string Id)
		{
			if (Id == null) return null;
			Id = Id.Trim();
			if (Id.StartsWith("url(")) Id = Id.Substring(4).TrimEnd(')').Trim().Trim('\'', '"');
			if (Id.StartsWith("#")) Id = Id.Substring(1);
			ISVGObject Result;
			MyObjects.TryGetValue(Id, out Result);
			return Result;
		}

		/// <summary>
		/// The declarations of a selector such as ".name", "#id" or "path"; null when none.
		/// </summary>
		public Dictionary<string, string> GetRule(string Selector)
		{
			Dictionary<string, string> Result;
			MyRules.TryGetValue(Selector, out Result);
			return Result;
		}

		/// <summary>
		/// Splits "name:value;name:value" into lowercased names and trimmed values.
		/// </summary>
		public static Dictionary<string, string> ParseDeclarations(string Text)
		{
			Dictionary<string, string> Result = new Dictionary<string, string>();
			if (string.IsNullOrEmpty(Text)) return Result;
			foreach (string Part in Text.Split(';'))
			{
				int Colon = Part.IndexOf(':');
				if (Colon <= 0) continue;
				Result[Tools.StringToLower(Part.Substring(0, Colon).Trim())] = Part.Substring(Colon + 1).Trim();
			}
			return Result;
		}

		/// <summary>
		/// Numbers in an SVG list, separated by spaces or commas, or run together as in "1-2.5.5".
		/// </summary>
		public static List<double> ParseNumbers(string Text)
		{
			List<double> Result = new List<double>();
			foreach (string N in SplitNumbers(Text)) Result.Add(Tools.ToDouble(N));
			return Result;
		}

		public static List<string> SplitNumbers(string Text)
		{
			List<string> Result = new List<string>();
			if (Text == null) return Result;
			int i = 0;
			while (i < Text.Length)
			{
				char C = Text[i];
				if (!(char.IsDigit(C) || C == '-' || C == '+' || C == '.'))
				{
					i++;
					continue;
				}
				int Start = i;
				bool Dot = C == '.';
				i++;
				while (i < Text.Length)
				{
					C = Text[i];
					if (char.IsDigit(C)) { i++; continue; }
					if (C == '.' && !Dot) { Dot = true; i++; continue; }
					if ((C == 'e' || C == 'E') && i + 1 < Text.Length && (char.IsDigit(Text[i + 1]) || Text[i + 1] == '-' || Text[i + 1] == '+'))
					{
						i += 2;
						while (i < Text.Length && char.IsDigit(Text[i])) i++;
					}
					break;
				}
				Result.Add(Text.Substring(Start, i - Start));
			}
			return Result;
		}

		/// <summary>
		/// Reads a transform list such as "translate(10,5) rotate(30)"; the first transform named
		/// is the last applied to points.
		/// </summary>
		public static HCMatrix LoadTransform(string Text)
		{
			HCMatrix Result = new HCMatrix();
			if (string.IsNullOrEmpty(Text)) return Result;
			int Index = 0;
			while (Index < Text.Length)
			{
				int Open = Text.IndexOf('(', Index);
				if (Open < 0) break;
				int Close = Text.IndexOf(')', Open);
				if (Close < 0) break;
				string Name = Tools.StringToLower(Text.Substring(Index, Open - Index).Trim(' ', ',', '\t', '\r', '\n'));
				List<double> V = ParseNumbers(Text.Substring(Open + 1, Close - Open - 1));
				HCMatrix M = null;
				switch (Name)
				{
					case "matrix":
						if (V.Count >= 6) M = new HCMatrix(V[0], V[1], V[2], V[3], V[4], V[5]);
						break;
					case "translate":
						if (V.Count >= 1) M = new HCMatrix(1, 0, 0, 1, V[0], V.Count > 1 ? V[1] : 0);
						break;
					case "scale":
						if (V.Count >= 1) M = new HCMatrix(V[0], 0, 0, V.Count > 1 ? V[1] : V[0], 0, 0);
						break;
					case "rotate":
						if (V.Count >= 1)
						{
							M = new HCMatrix();
							if (V.Count >= 3) M.RotateAt(V[0], new HCPointD(V[1], V[2]));
							else M.Rotate(V[0]);
						}
						break;
					case "skewx":
						if (V.Count >= 1) M = new HCMatrix(1, 0, Math.Tan(V[0] * Math.PI / 180), 1, 0, 0);
						break;
					case "skewy":
						if (V.Count >= 1) M = new HCMatrix(1, Math.Tan(V[0] * Math.PI / 180), 0, 1, 0, 0);
						break;
				}
				if (M != null) Result.MultiplyBefore(M);
				Index = Close + 1;
			}
			return Result;
		}
	}
}
