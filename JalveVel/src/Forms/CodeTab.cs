using System;
using System.Collections.Generic;
using System.Reflection;
using QuataRex;
using QuataRex.Controls;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;

namespace JalveVel.Forms
{
	/// <summary>
	/// Base of the code editor tabs: edits one event property (script, CSS, XML or HTML text) of an
	/// object, keeps an undo history and cursor per object and event, and offers the object's other
	/// events of the same kind in the header's menu.
	/// </summary>
	abstract class CodeTab : MultiTabControl
	{
		protected HCTextBox MyValue = new HCTextBox();
		HCControl MyHeader;
		object MyOwner;
		string MyOwnerName;
		string MyEvent;
		string MySearchValue;
		Dictionary<object, Dictionary<string, TextHistory>> MyHistory = new Dictionary<object, Dictionary<string, TextHistory>>();
		Dictionary<object, Dictionary<string, int[]>> MyPositions = new Dictionary<object, Dictionary<string, int[]>>();

		protected CodeTab(HCControl Header, TextBoxParseTypes ParseType)
		{
			MyHeader = Header;
			Controls.Add(MyHeader);
			Controls.Add(MyValue);
			MyValue.Multiline = true;
			MyValue.ParseType = ParseType;
			MyValue.AllowTab = SoftwareSettings.GetBoolean("AllowTab", true);
			MyValue.TextChanged += MyValue_TextChanged;
			MyValue.LostFocus += MyValue_LostFocus;
			MyValue.ForceEmptyLine();
			AllowTabbing = !MyValue.AllowTab;
			GlobalChange.OnValueChanged += GlobalChange_OnValueChanged;
			ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
		}

		public override void Dispose()
		{
			MyValue.TextChanged -= MyValue_TextChanged;
			MyValue.LostFocus -= MyValue_LostFocus;
			GlobalChange.OnValueChanged -= GlobalChange_OnValueChanged;
			ArtTools.OnInterfaceSizeChanged -= Art_OnInterfaceSizeChanged;
			base.Dispose();
		}

		/// <summary>Type of the properties this editor edits.</summary>
		protected abstract Type ValueType { get; }

		/// <summary>Wraps edited text in the property's type.</summary>
		protected abstract object ToValue(string Text);

		/// <summary>The object whose event is edited.</summary>
		protected object Owner
		{
			get { return MyOwner; }
		}

		/// <summary>The event (property name) edited.</summary>
		protected string Event
		{
			get { return MyEvent; }
		}

		/// <summary>Called after another event was loaded.</summary>
		protected virtual void OnEventChanged()
		{
		}

		/// <summary>
		/// Edits event NewEvent of NewOwner; the text of the event edited so far is written back first.
		/// </summary>
		public void SetEvent(object NewOwner, string NewOwnerName, string NewEvent)
		{
			Store();
			MyEvent = null;
			MyOwner = NewOwner;
			MyOwnerName = NewOwnerName;
			LoadEvent(NewEvent);
		}

		/// <summary>Writes the text back into the event and keeps its cursor.</summary>
		void Store()
		{
			if (MyOwner == null || MyEvent == null) return;
			PropertyInfo Info = MyOwner.GetType().GetProperty(MyEvent);
			if (Info == null) return;
			if (ReadText() != MyValue.Text)
				Info.SetValue(MyOwner, ToValue(MyValue.Text), null);
			GetPositions()[MyEvent] = MyValue.CurrentPosition;
		}

		/// <summary>The event's text as the owner holds it.</summary>
		string ReadText()
		{
			PropertyInfo Info = MyOwner.GetType().GetProperty(MyEvent);
			object Value = Info == null ? null : Info.GetValue(MyOwner, null);
			return Value == null ? "" : (Value.ToString() ?? "");
		}

		void LoadEvent(string NewEvent)
		{
			MyEvent = NewEvent;
			// A fresh history is put on the box first, so loading the text is not an undo step of
			// the event edited before.
			MyValue.History = new TextHistory();
			MyValue.Text = ReadText();
			MyValue.History = GetHistory();
			int[] Position;
			if (GetPositions().TryGetValue(MyEvent, out Position))
				MyValue.CurrentPosition = Position;
			MyHeader.Text = string.IsNullOrEmpty(MyOwnerName) ? Lang.Parse("~" + MyEvent) : MyOwnerName + " : " + Lang.Parse("~" + MyEvent);
			MyHeader.Invalidate();
			OnEventChanged();
			MyValue.Focus();
		}

		TextHistory GetHistory()
		{
			Dictionary<string, TextHistory> Events;
			if (!MyHistory.TryGetValue(MyOwner, out Events))
			{
				Events = new Dictionary<string, TextHistory>();
				MyHistory.Add(MyOwner, Events);
			}
			TextHistory History;
			if (!Events.TryGetValue(MyEvent, out History))
			{
				History = new TextHistory();
				Events.Add(MyEvent, History);
			}
			return History;
		}

		Dictionary<string, int[]> GetPositions()
		{
			Dictionary<string, int[]> Events;
			if (!MyPositions.TryGetValue(MyOwner, out Events))
			{
				Events = new Dictionary<string, int[]>();
				MyPositions.Add(MyOwner, Events);
			}
			return Events;
		}

		/// <summary>The Editable attribute of the edited event, or null.</summary>
		protected EditableAttribute EventAttribute
		{
			get
			{
				if (MyOwner == null || MyEvent == null) return null;
				PropertyInfo Info = MyOwner.GetType().GetProperty(MyEvent);
				if (Info == null) return null;
				EditableAttribute[] Tags = (EditableAttribute[])Info.GetCustomAttributes(typeof(EditableAttribute), true);
				return Tags.Length > 0 ? Tags[0] : null;
			}
		}

		void MyValue_TextChanged(object Value)
		{
			if (MyEvent != null) LocalChange.Saved = false;
		}

		void MyValue_LostFocus(object Value)
		{
			Store();
		}

		/// <summary>
		/// Fills the header's menu with the owner's other editable events of this editor's kind, in
		/// name order; false when there are none.
		/// </summary>
		protected bool ShowOtherEventsMenu(object Value1, object Value2)
		{
			PopupMenu Menu = (PopupMenu)Value2;
			Menu.Clear();
			List<string> Events = new List<string>();
			if (MyOwner != null)
			{
				foreach (PropertyInfo Info in MyOwner.GetType().GetProperties())
				{
					if (Info.PropertyType != ValueType) continue;
					EditableAttribute[] Tags = (EditableAttribute[])Info.GetCustomAttributes(typeof(EditableAttribute), true);
					if (Tags.Length > 0 && (Tags[0].Version <= Tools.Version.Major || Tools.IsDebugPC) && CheckRequires(Tags[0].Requires, Tags[0].RequiresValue))
						Events.Add(Info.Name);
				}
			}
			Events.Sort(StringComparer.OrdinalIgnoreCase);
			foreach (string Name in Events)
				Menu.AddItem(new HCMenuItem(string.IsNullOrEmpty(MyOwnerName) ? Lang.Get(Name) : MyOwnerName + " : " + Lang.Get(Name), Name, Drawable.None, OnOtherEventsMenuPress));
			return Events.Count > 0;
		}

		void OnOtherEventsMenuPress(object Sender, string NewId)
		{
			if (NewId == MyEvent) return;
			Store();
			LoadEvent(NewId);
		}

		/// <summary>
		/// Requirements name boolean properties ("!Name": must be false); ValueRequirements holds
		/// pairs of property name and value ("!Value": must differ).
		/// </summary>
		bool CheckRequires(string[] Requirements, string[] ValueRequirements)
		{
			Type OwnerType = MyOwner.GetType();
			if (Requirements != null)
				foreach (string Requirement in Requirements)
				{
					bool Not = Requirement.StartsWith("!");
					PropertyInfo Info = OwnerType.GetProperty(Not ? Requirement.Substring(1) : Requirement);
					if (Info != null && (bool)Info.GetValue(MyOwner, null) == Not) return false;
				}
			if (ValueRequirements != null)
				for (int i = 0; i + 1 < ValueRequirements.Length; i += 2)
				{
					PropertyInfo Info = OwnerType.GetProperty(ValueRequirements[i]);
					if (Info == null) continue;
					object Value = Info.GetValue(MyOwner, null);
					string Text = Value == null ? null : Value.ToString();
					bool Not = ValueRequirements[i + 1].StartsWith("!");
					if ((Text == (Not ? ValueRequirements[i + 1].Substring(1) : ValueRequirements[i + 1])) == Not) return false;
				}
			return true;
		}

		/// <summary>Replaces the selection with Text and puts the caret Back characters before its end.</summary>
		protected void InsertText(string Text, int Back)
		{
			int Start = MyValue.SelectionStart;
			int[] Position = MyValue.CurrentPosition;
			MyValue.Text = MyValue.Text.Remove(Start, MyValue.SelectionLength).Insert(Start, Text);
			MyValue.CurrentPosition = new int[] { Start + Text.Length - Back, 0, Position[2] };
			MyValue.Focus();
		}

		/// <summary>Counts the matches of Query in the text, ignoring case; overlapping ones count.</summary>
		public override int Search(string Query)
		{
			base.Search(Query);
			if (string.IsNullOrEmpty(Query)) return 0;
			MySearchValue = Query.ToLower();
			string Text = MyValue.Text.ToLower();
			int Count = 0;
			for (int Found = Text.IndexOf(MySearchValue); Found > -1; Found = Text.IndexOf(MySearchValue, Found + 1))
				Count++;
			return Count;
		}

		/// <summary>Selects match Index (1-based) of the last search.</summary>
		public override void ShowSearch(int Index)
		{
			if (string.IsNullOrEmpty(MySearchValue)) return;
			string Text = MyValue.Text.ToLower();
			int Count = 0;
			for (int Found = Text.IndexOf(MySearchValue); Found > -1; Found = Text.IndexOf(MySearchValue, Found + 1))
				if (++Count == Index)
				{
					MyValue.Focus();
					MyValue.SelectionStart = Found;
					MyValue.SelectionLength = MySearchValue.Length;
					return;
				}
		}

		/// <summary>Writes back the text and forgets the histories before the tab closes.</summary>
		public override void Clear()
		{
			Store();
			base.Clear();
			MyHistory.Clear();
			MyPositions.Clear();
			MyEvent = null;
		}

		public override void Rename(string OldName, string NewName)
		{
			if (string.IsNullOrEmpty(MyOwnerName) || MyOwnerName != OldName) return;
			MyOwnerName = NewName;
			if (MyEvent != null) MyHeader.Text = MyOwnerName + " : " + Lang.Parse("~" + MyEvent);
			MyHeader.Invalidate();
		}

		public override void OnToolBarSelect(object Value1, string NewId)
		{
			Rendering = false;
			switch (NewId)
			{
				case "Indent":
					MyValue.Indent();
					break;
				case "Unindent":
					MyValue.Unindent();
					break;
				case "SelectAll":
					MyValue.SelectAll();
					break;
			}
			Rendering = true;
		}

		/// <summary>Takes in changes made to the edited event elsewhere, keeping the caret.</summary>
		void GlobalChange_OnValueChanged(object Value1, string Value2)
		{
			if (MyEvent != null && Value1 == MyOwner && Value2 == MyEvent)
			{
				string NewValue = ReadText();
				if (NewValue == MyValue.Text) return;
				int[] Position = MyValue.CurrentPosition;
				MyValue.Text = NewValue;
				MyValue.CurrentPosition = Position;
			}
			else if (Value2 == "AllowTab")
			{
				MyValue.AllowTab = SoftwareSettings.GetBoolean("AllowTab", true);
				AllowTabbing = !MyValue.AllowTab;
			}
		}

		void Art_OnInterfaceSizeChanged()
		{
			OnResize();
		}

		protected override void OnResize()
		{
			Rendering = false;
			MyHeader.Bounds = new HCRectangle(0, 0, Width, ArtTools.MenuItemHeight);
			MyValue.Bounds = new HCRectangle(0, ArtTools.MenuItemHeight, Width, Height - ArtTools.MenuItemHeight);
			Rendering = true;
		}
	}
}
