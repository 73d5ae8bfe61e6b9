using System;
using System.Text.RegularExpressions;
using QuataRex.CustomValues;
using QuataRex.Forms;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Menus;

namespace JalveVel.Forms
{
	/// <summary>
	/// Editor of the script events of an object. The header shows the variables the event
	/// receives and lists the functions the script declares; the script options of the toolbar
	/// insert code.
	/// </summary>
	class ScriptTab : CodeTab
	{
		ScriptVariableList MyVariableList;

		/// <summary>Script options that are canvas properties rather than calls.</summary>
		static readonly string[] CanvasProperties = { "fillStyle", "strokeStyle", "lineWidth", "font" };

		/// <summary>Global script words inserted as they are.</summary>
		static readonly string[] Words = { "Nan", "Infinity", "undefined", "Null" };

		public ScriptTab() : this(new ScriptVariableList())
		{
		}

		ScriptTab(ScriptVariableList Header) : base(Header, TextBoxParseTypes.Script)
		{
			MyVariableList = Header;
			MyVariableList.OnShowOtherEventsMenu += ShowOtherEventsMenu;
			MyVariableList.OnShowMenu += MyVariableList_OnShowMenu;
			Tools.Track(Tools.PlatformCode + "Script");
		}

		public override void Dispose()
		{
			MyVariableList.OnShowOtherEventsMenu -= ShowOtherEventsMenu;
			MyVariableList.OnShowMenu -= MyVariableList_OnShowMenu;
			base.Dispose();
		}

		protected override Type ValueType
		{
			get { return typeof(Script); }
		}

		protected override object ToValue(string Text)
		{
			return new Script(Text);
		}

		/// <summary>Shows the variables ("Name:Type") the new event receives.</summary>
		protected override void OnEventChanged()
		{
			EditableAttribute Tag = EventAttribute;
			MyVariableList.Variables = Tag == null ? null : Tag.Variables;
			MyVariableList.Invalidate();
		}

		/// <summary>Lists the functions declared in the script; choosing one selects its declaration.</summary>
		bool MyVariableList_OnShowMenu(object Value1, object Value2)
		{
			PopupMenu Menu = (PopupMenu)Value2;
			Menu.Clear();
			foreach (Match M in Regex.Matches(MyValue.Text, @"\bfunction\s+([A-Za-z_$][\w$]*)\s*\("))
				Menu.AddItem(new HCMenuItem(M.Groups[1].Value + "()", M.Index.ToString(), Drawable.None, OnFunctionPress));
			return Menu.Count > 0;
		}

		void OnFunctionPress(object Sender, string NewId)
		{
			int Start = Tools.ToInt(NewId);
			Match M = Regex.Match(MyValue.Text.Substring(Start), @"^function\s+[A-Za-z_$][\w$]*");
			MyValue.Focus();
			MyValue.SelectionStart = Start;
			MyValue.SelectionLength = M.Success ? M.Length : 0;
		}

		/// <summary>Puts "//" before each selected line, or takes it away.</summary>
		void Comment(bool Add)
		{
			string Text = MyValue.Text;
			int First = MyValue.SelectionStart;
			First = First == 0 ? 0 : Text.LastIndexOf('\n', First - 1) + 1;
			int Last = Text.IndexOf('\n', MyValue.SelectionStart + MyValue.SelectionLength);
			if (Last < 0) Last = Text.Length;
			string[] Lines = Text.Substring(First, Last - First).Split('\n');
			for (int i = 0; i < Lines.Length; i++)
			{
				if (Add)
					Lines[i] = "//" + Lines[i];
				else
				{
					int Pos = 0;
					while (Pos < Lines[i].Length && (Lines[i][Pos] == ' ' || Lines[i][Pos] == '\t')) Pos++;
					if (Lines[i].Substring(Pos).StartsWith("//")) Lines[i] = Lines[i].Remove(Pos, 2);
				}
			}
			string Block = string.Join("\n", Lines);
			int[] Position = MyValue.CurrentPosition;
			MyValue.Text = Text.Substring(0, First) + Block + Text.Substring(Last);
			MyValue.CurrentPosition = new int[] { First, Block.Length, Position[2] };
			MyValue.Focus();
		}

		/// <summary>
		/// Indent and comment commands, and the script options: "~Name" inserts a call of a script
		/// function, other options are code inserted as they are.
		/// </summary>
		public override void OnToolBarSelect(object Value1, string NewId)
		{
			switch (NewId)
			{
				case "Comment":
					Comment(true);
					return;
				case "Uncomment":
					Comment(false);
					return;
			}
			if (NewId.StartsWith("~") && Enum.IsDefined(typeof(Scripts), NewId.Substring(1)))
			{
				string Name = NewId.Substring(1);
				if (Array.IndexOf(CanvasProperties, Name) > -1)
					InsertText(Name, 0);
				else
					InsertText(Name + "()", 1);
			}
			else if (NewId.IndexOf('(') > -1 || NewId.IndexOf('.') > -1 || Array.IndexOf(Words, NewId) > -1)
				InsertText(NewId, 0);
			else
				base.OnToolBarSelect(Value1, NewId);
		}
	}
}
