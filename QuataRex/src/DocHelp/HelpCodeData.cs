/*
 * Represents a code sample in a help page. Its text comes from a string or an XML node, has the
 * leading indentation of every line removed, and is turned into a formatted StringPlus by the
 * parser that the node's type attribute selects. When the type is HTML or an object or event is
 * given, a tab and an event caption are drawn above the code. MeasureHeight and OnRenderDoc
 * compute that same condition, so measured and drawn heights agree. GetNote translates script
 * variable names into the current language and caches the result for that language.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Xml;
using SolbeRia.Utilities;
using SolbeRia;
using SolbeRia.Menus;
using QuataRex.DocControls;

namespace QuataRex.DocHelp
{
	public class HelpCodeData : DocControl
	{
		string MyType = "Script";
		LangText MyText;
		StringPlus MyTextPlus;
		int MyIndex;
		LangText MyObject;
		LangText MyEvent;
		/// <summary>
		/// Starts at LanguageNames.Max so the cached MyLastNote is not returned before GetNote has
		/// translated once, unless the current language is Max itself.
		/// </summary>
		LanguageNames MyLastLang = LanguageNames.Max;
		string MyLastNote;

		// ******* CONSTRUCTOR ******* //
		public HelpCodeData(string NewText)
		{
			MyText = new LangText(Parse(NewText));
			MyTextPlus = CodeParser.ParseScript((string)MyText);
		}
		public HelpCodeData(XmlNode N): base(N)
		{
			// Turn caption text into an object
			if (N["type"] != null)
				MyType = N["type"].Value;

			if (N["object"] != null)
				MyObject = new LangText(N["object"].Value);

			if (N["event"] != null)
				MyEvent = new LangText(N["event"].Value);

			if (N["index"] != null)
				MyIndex = Tools.ToInt(N["index"].Value);

			// Turn text into an object
			MyText = new LangText(Parse(N.InnerText));

			// MyText must be set before this switch because the "Function" case parses GetNote's
			// translated text instead of the raw text. Type names match exactly, and any unknown
			// type falls back to the script parser.
			switch (MyType)
			{
				case "XML":
					MyTextPlus = CodeParser.ParseXML((string)MyText);
					break;

				case "CSS":
					MyTextPlus = CodeParser.ParseCSS((string)MyText);
					break;

				case "HTML":
					MyTextPlus = CodeParser.ParseHTML((string)MyText);
					break;

				case "None":
					MyTextPlus = new StringPlus((string)MyText);
					break;

				case "Function":
					MyTextPlus = CodeParser.ParseScript(GetNote());
					break;

				default:
					MyTextPlus = CodeParser.ParseScript((string)MyText);
					break;
			}
		}
		/// <summary>
		/// Trims the whole text, then drops whitespace at the start of each line while keeping line
		/// breaks and spacing inside lines; null or empty input comes back unchanged. Example: "
		/// a\n    b c" trims to "a\n    b c", then the spaces after the newline are skipped, giving
		/// "a\nb c".
		/// </summary>
		private string Parse(string Value)
		{
			if (string.IsNullOrEmpty(Value) == true)
				return Value;

			Value = Value.Trim();
			HCStringBuilder Sb = new HCStringBuilder();
			bool StartHere = true;
			char C;

			for (int s = 0; s < Value.Length; s++)
			{
				C = Value[s];

				if ((C == '\r') || (C == '\n'))
				{
					Sb.Append(C);
					StartHere = true;
				}

				else if (StartHere == true)
				{
					if (char.IsWhiteSpace(C) == false)
					{
						StartHere = false;
						Sb.Append(C);
					}
				}
				else
					Sb.Append(C);
			}

			return Sb.ToString();
		}
		/// <summary>
		/// Collects runs of letters into VarName and flushes each run when a non-letter arrives.
		/// Apart from the listed names, a run ended by ':' is looked up as "ScriptVariable" plus
		/// the run, and a run ended by '"' the same way but without FixScriptVarName. A run that
		/// follows a ':' is looked up by itself. Example: "Box:Text" yields the fixed translation
		/// of ScriptVariableBox, then ':', then the fixed translation of Text from the final flush.
		/// </summary>
		public string GetNote()
		{
			string Value = MyText.Value;

			if (string.IsNullOrEmpty(Value) == true)
				return Value;

			// The cache is checked before the '~' case, and only the letter-scanning path below
			// fills it.
			if (MyLastLang == CyratroSettings.Language)
				return MyLastNote;

			if (Value[0] == '~')
				return Lang.Parse(Value);

			HCStringBuilder Sb = new HCStringBuilder();
			HCStringBuilder VarName = new HCStringBuilder();
			char C;
			bool FoundVariable = false;

			// Replace the script variables with their translated names
			for (int s = 0; s < Value.Length; s++)
			{
				C = Value[s];

				if (char.IsLetter(C) == true)
					VarName.Append(C);
				else if (C == ':')
				{
					FoundVariable = true;

					if (VarName.Length > 0)
					{
						if ((VarName.ToString() == "http") || (VarName.ToString() == "GET") || (VarName.ToString() == "Url"))
							Sb.Append(VarName);
						else
							Sb.Append(Tools.FixScriptVarName(Lang.Get("ScriptVariable" + VarName)));

						VarName.Length = 0;
					}

					Sb.Append(C);
				}
				else if (C == '\"')
				{
					if (VarName.Length > 0)
					{
						if ((VarName.ToString() == "co") || (VarName.ToString() == "ABCDEFG") || (VarName.ToString() == "MyVideo") || (VarName.ToString() == "GET"))
							Sb.Append(VarName);
						else
							Sb.Append(Lang.Get("ScriptVariable" + VarName));

						VarName.Length = 0;
					}

					Sb.Append(C);
				}
				else
				{
					if (VarName.Length > 0)
					{
						if (FoundVariable == true)
							Sb.Append(Tools.FixScriptVarName(Lang.Get(VarName.ToString())));
						else
							Sb.Append(VarName);

						VarName.Length = 0;
					}

					Sb.Append(C);
					FoundVariable = false;
				}
			}

			if (VarName.Length > 0)
			{
				if (FoundVariable == true)
					Sb.Append(Tools.FixScriptVarName(Lang.Get(VarName.ToString())));
				else
					Sb.Append(VarName);

				VarName.Length = 0;
			}

			MyLastLang = CyratroSettings.Language;
			MyLastNote = Sb.ToString();
			return MyLastNote;
		}

		// ******* OVERRIDES ******* //
		protected override void OnUpdateMenu(ref PopupMenu NewMenu)
		{
			if (NewMenu == null)
			{
				NewMenu = new PopupMenu();
				AddCopyMenu(NewMenu);
			}

			base.OnUpdateMenu(ref NewMenu);
		}
		protected override void OnMenuPress(object NewMenu, string Value)
		{
			if (Value == "Copy")
				DoCopy(MyText.ToString());
		}

		/// <summary>
		/// Only the LangText fields are refreshed; MyTextPlus keeps the text parsed at
		/// construction.
		/// </summary>
		public override void Refresh()
		{
			MyText.Refresh();
			MyObject.Refresh();
			MyEvent.Refresh();
		}
		public int Index
		{
			get { return MyIndex; }
		}

		public override string Text
		{
			get { return (string)MyText; }
		}
		public LangText Object
		{
			get { return MyObject; }
		}
		public LangText Event
		{
			get { return MyEvent; }
		}

		/// <summary>
		/// When the header is shown and the control is wider than 600, the code is measured at 600.
		/// The height is 10, plus the tab and caption heights when shown, plus the measured code;
		/// in print mode it is also stored in PrintHeight.
		/// </summary>
		public override int MeasureHeight(HCGraphics Canvas, int MaxWidth, bool Print)
		{
			bool YesTab = ((MyType == "HTML") || (string.IsNullOrEmpty(MyObject.Value) == false) || (string.IsNullOrEmpty(MyEvent.Value) == false));

			if ((YesTab == true) && (Width > 600))
				MaxWidth = 600;

			if (Print == true)
			{
				if (YesTab == true)
					PrintHeight = 10 + HelpRender.TabHeight + HelpRender.CodeEventHeight + HelpRender.MeasureCode(Canvas, MyTextPlus, YesTab, MaxWidth);
				else
					PrintHeight = 10 + HelpRender.MeasureCode(Canvas, MyTextPlus, YesTab, MaxWidth);

				return PrintHeight;
			}

			if (YesTab == true)
				return 10 + (HelpRender.TabHeight + HelpRender.CodeEventHeight + HelpRender.MeasureCode(Canvas, MyTextPlus, YesTab, MaxWidth));
			else
				return 10 + HelpRender.MeasureCode(Canvas, MyTextPlus, YesTab, MaxWidth);
		}
		public override void OnRenderDoc(HCEvent e, int MaxWidth, bool Print, List<string> Search)
		{
			int Y = 0;
			bool YesTab = ((MyType == "HTML") || (string.IsNullOrEmpty(MyObject.Value) == false) || (string.IsNullOrEmpty(MyEvent.Value) == false));

			if ((YesTab == true) && (Width > 600))
				MaxWidth = 600;

			if (YesTab == true)
			{
				HelpRender.RenderTab(e.Graphics, Drawable.Parse(MyType), Object.ToString(), false, 0, ref Y, MaxWidth);

				// Builds the caption from the object, then the index when above 0, then " : " only
				// when both object and event exist, then the event, then "()" for script. Example:
				// object "Button", index 2, event "Click" and type Script give "Button2 :
				// Click()".
				string Ev = null;

				if (string.IsNullOrEmpty(Object.Value) == false)
					Ev += Object.ToString();

				if (Index > 0)
					Ev += Index;

				if (string.IsNullOrEmpty(Object.Value) == false)
				{
					if (string.IsNullOrEmpty(Event.Value) == false)
						Ev += " : ";
				}

				if (string.IsNullOrEmpty(Event.Value) == false)
					Ev += Event.ToString();

				if (MyType == "Script")
					Ev += "()";

				HelpRender.RenderCodeEvent(e.Graphics, Ev, 0, ref Y, MaxWidth);
			}

			HelpRender.RenderCode(e.Graphics, MyTextPlus, YesTab, 0, ref Y, MaxWidth);
		}
	}
}
