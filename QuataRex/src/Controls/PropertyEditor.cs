using System;
using System.Collections.Generic;
using System.Reflection;
using QuataRex.Animation;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace QuataRex.Controls
{
	/// <summary>
	/// Property panel: one row per public property of the object that carries an Editable
	/// attribute, with the Property* control that fits its type. Rows whose Requires or
	/// RequiresValue do not hold are hidden; edits are written back with undo and announced
	/// through GlobalChange.
	/// </summary>
	public class PropertyEditor : HCControl, IScrollControl
	{
		private class Row
		{
			public PropertyInfo Property;
			public EditableAttribute Attribute;
			public HCControl Control;
		}

		private object MyObject;
		private string MyId;
		private Library MyLibrary;
		private UndoHistory MyUndo;
		/// <summary>Row whose edit is under way: its further keystrokes add to the same undo step until the focus moves.</summary>
		private Row MyUndoRow;
		private bool MyAllowScript = true;
		private bool MyChanging;
		/// <summary>True while a row is shown its value, so the row's change event writes nothing back.</summary>
		private bool MyShowing;
		private PropertyCustomPreview MyPreview;
		private EditableAttribute MyClassAttribute;
		private List<Row> MyRows = new List<Row>();
		private Dictionary<HCControl, Row> MyRowOf = new Dictionary<HCControl, Row>();

		/// <summary>Asks for the choices of a "#..." choice list.</summary>
		public event StringArrayString OnCustomChoice;
		/// <summary>Asks for the custom editor of a value; returns the new value, or null to keep it.</summary>
		public event ObjectObject OnCustomEdit;
		/// <summary>Asks for an event (script, CSS, HTML, XML) to be edited in its own tab.</summary>
		public event VObjectStringStringParse OnScriptEdit;
		/// <summary>Raised before the object changes, so the scroll position can be saved.</summary>
		public event VEmpty OnSetScroll;
		/// <summary>Raised after the rows of a new object are made, so the scroll position can be restored.</summary>
		public event VEmpty OnGetScroll;

		/// <summary>Smallest width before the panel scrolls sideways.</summary>
		public static int MinimumWidth = 240;

		public PropertyEditor()
		{
			IsSolid = true;
			GlobalChange.OnValueChanged += GlobalChange_OnValueChanged;
			Tools.OnFocusChanged += () => MyUndoRow = null;
		}

		/// <summary>Whether event scripts and script-dependent properties are shown.</summary>
		public bool AllowScript
		{
			get { return MyAllowScript; }
			set { MyAllowScript = value; }
		}

		/// <summary>The object shown.</summary>
		public object GetObject()
		{
			return MyObject;
		}

		/// <summary>The id (library name) of the object shown.</summary>
		public string Id
		{
			get { return MyId; }
		}

		/// <summary>The history property changes are recorded in.</summary>
		public void SetUndoHistory(UndoHistory NewUndo)
		{
			MyUndo = NewUndo;
		}

		public void SetObject(object NewObject, string NewId)
		{
			SetObject(NewObject, NewId, MyLibrary);
		}

		/// <summary>Shows the properties of an object; the library lets the preview be dragged.</summary>
		public void SetObject(object NewObject, string NewId, Library NewLibrary)
		{
			if (OnSetScroll != null) OnSetScroll();
			MyObject = NewObject;
			MyId = NewId;
			MyLibrary = NewLibrary;
			Reload();
			if (OnGetScroll != null) OnGetScroll();
		}

		/// <summary>Makes the rows again for the current object.</summary>
		public void Reload()
		{
			Rendering = false;
			ClearRows();
			if (MyObject != null)
			{
				MakePreview();
				PropertyInfo[] Properties = MyObject.GetType().GetProperties();
				for (int i = 0; i < Properties.Length; i++)
				{
					EditableAttribute[] Attributes = EditableAttribute.Of(Properties[i]);
					if (Attributes.Length == 0 || !Properties[i].CanRead) continue;
					if (Attributes[0].Version > Tools.Version.Major && !Tools.IsDebugPC) continue;
					HCControl Control = MakeControl(Properties[i], Attributes[0]);
					if (Control == null) continue;
					Row NewRow = new Row();
					NewRow.Property = Properties[i];
					NewRow.Attribute = Attributes[0];
					NewRow.Control = Control;
					MyRows.Add(NewRow);
					MyRowOf.Add(Control, NewRow);
					ShowValue(NewRow);
					Controls.Add(Control);
				}
			}
			Arrange();
			Rendering = true;
			Invalidate();
		}

		private void ClearRows()
		{
			for (int i = 0; i < MyRows.Count; i++)
			{
				Controls.Remove(MyRows[i].Control);
				MyRows[i].Control.Dispose();
			}
			MyRows.Clear();
			MyRowOf.Clear();
			if (MyPreview != null)
			{
				Controls.Remove(MyPreview);
				MyPreview.Dispose();
				MyPreview = null;
			}
			MyClassAttribute = null;
		}

		/// <summary>A preview tile for objects that draw one; it is editable when the class attribute allows it.</summary>
		private void MakePreview()
		{
			EditableAttribute[] Attributes = (EditableAttribute[])MyObject.GetType().GetCustomAttributes(typeof(EditableAttribute), true);
			if (Attributes.Length > 0) MyClassAttribute = Attributes[0];
			if (!(MyObject is IPropertyPreview)) return;
			bool ReadOnly = MyClassAttribute == null || MyClassAttribute.ReadOnly || !CheckRequires(MyClassAttribute.Requires, MyClassAttribute.RequiresValue);
			MyPreview = new PropertyCustomPreview(ReadOnly);
			MyPreview.Value = MyObject;
			MyPreview.State = MyLibrary;
			MyPreview.Name = new LangText(MyId);
			if (MyClassAttribute != null && !string.IsNullOrEmpty(MyClassAttribute.Help)) MyPreview.Tip = new HCTooltip(new LangText(MyClassAttribute.Help));
			MyPreview.OnEdit += MyPreview_OnEdit;
			Controls.Add(MyPreview);
		}

		private bool MyPreview_OnEdit(object Value)
		{
			if (OnCustomEdit != null) OnCustomEdit(MyObject);
			return true;
		}

		/// <summary>The row control for a property, or null when its type has no editor.</summary>
		private HCControl MakeControl(PropertyInfo Property, EditableAttribute Attribute)
		{
			Type T = Property.PropertyType;
			LangText Help = new LangText(Attribute.Help);
			HCControl Control;
			if (Attribute.Custom)
			{
				PropertyCustom Custom = new PropertyCustom();
				Custom.Icon = new Drawable(Attribute.Icon);
				Custom.Help = Help;
				Custom.OnEdit += Custom_OnEdit;
				Control = Custom;
			}
			else if (T == typeof(Script) || T == typeof(CSS) || T == typeof(HTMLSource) || T == typeof(XMLSource))
			{
				PropertyScript Script = new PropertyScript();
				Script.Owner = MyObject;
				Script.OwnerName = MyId;
				Script.Variables = Attribute.Variables;
				Script.Multiline = true;
				Script.Help = Help;
				Script.OnEdit += Script_OnEdit;
				Control = Script;
			}
			else if (Attribute.Choice != null && Attribute.Choice.Length > 0 || T.IsEnum)
			{
				PropertyChoice Choice = new PropertyChoice();
				Choice.Help = Help;
				Choice.IsEnum = T.IsEnum;
				Choice.Choice = GetChoices(T, Attribute, Choice);
				Choice.OnChanged += Row_OnChanged;
				Control = Choice;
			}
			else if (T == typeof(bool))
			{
				PropertyBoolean Boolean = new PropertyBoolean();
				Boolean.Help = Help;
				Boolean.OnChanged += Row_OnChanged;
				Control = Boolean;
			}
			else if (T == typeof(int))
			{
				PropertyInteger Integer = new PropertyInteger();
				Integer.Help = Help;
				Integer.IsPercent = Attribute.IsPercent;
				Integer.OnChanged += Row_OnChanged;
				Control = Integer;
			}
			else if (T == typeof(double))
			{
				PropertyDouble Double = new PropertyDouble();
				Double.Help = Help;
				Double.OnChanged += Row_OnChanged;
				Control = Double;
			}
			else if (T == typeof(string))
			{
				PropertyString Text = new PropertyString();
				Text.Help = Help;
				Text.MultiLine = Attribute.MultiLine;
				Text.ReadOnly = Attribute.ReadOnly || !Property.CanWrite;
				Text.OwnerName = MyId;
				Text.PositionId = Property.Name;
				Text.OnChanged += Row_OnChanged;
				Control = Text;
			}
			else if (T == typeof(HCColor))
			{
				PropertyColor Color = new PropertyColor();
				Color.Help = Help;
				Color.AllowAlpha = Attribute.AllowAlpha;
				Color.OnChanged += Row_OnChanged;
				Control = Color;
			}
			else if (T == typeof(Percent))
			{
				PropertyPercent Percent = new PropertyPercent();
				Percent.Help = Help;
				Percent.OnChanged += Row_OnChanged;
				Control = Percent;
			}
			else if (T == typeof(Degrees))
			{
				PropertyDegrees Degrees = new PropertyDegrees();
				Degrees.Help = Help;
				Degrees.OnChanged += Row_OnChanged;
				Control = Degrees;
			}
			else if (T == typeof(Easing))
			{
				PropertyEasing Easing = new PropertyEasing();
				Easing.Help = Help;
				Easing.OnChanged += Row_OnChanged;
				Control = Easing;
			}
			else if (T == typeof(PixelSize))
			{
				PropertyPixelSize Size = new PropertyPixelSize();
				Size.Help = Help;
				Size.OnChanged += Row_OnChanged;
				Control = Size;
			}
			else if (T == typeof(ScriptId))
			{
				PropertyScriptId Id = new PropertyScriptId();
				Id.Help = Help;
				Id.ReadOnly = Attribute.ReadOnly || !Property.CanWrite;
				Id.OnChanged += ScriptId_OnChanged;
				Control = Id;
			}
			else if (T == typeof(Symbols))
			{
				PropertySymbol Symbol = new PropertySymbol();
				Symbol.Help = Help;
				Symbol.OnChanged += Row_OnChanged;
				Control = Symbol;
			}
			else if (T == typeof(WebFont))
			{
				PropertyWebFont Font = new PropertyWebFont();
				Font.Help = Help;
				Font.OnChanged += Row_OnChanged;
				Control = Font;
			}
			else if (T.IsClass)
			{
				PropertyCustom Custom = new PropertyCustom();
				Custom.Icon = new Drawable(Attribute.Icon);
				Custom.Help = Help;
				Custom.OnEdit += Custom_OnEdit;
				Control = Custom;
			}
			else
			{
				return null;
			}
			((IPropertyInput)Control).Name = new LangText("~" + Property.Name);
			if (Attribute.Min != int.MinValue) SetMember(Control, "Min", Attribute.Min);
			if (Attribute.Max != int.MaxValue) SetMember(Control, "Max", Attribute.Max);
			if ((Attribute.ReadOnly || !Property.CanWrite) && !(Control is PropertyString) && !(Control is PropertyScriptId)) Control.Enabled = false;
			return Control;
		}

		/// <summary>Sets a writable int field or property of a row (Min, Max) when the row has one.</summary>
		private static void SetMember(object Target, string Name, int Value)
		{
			FieldInfo Field = Target.GetType().GetField(Name);
			if (Field != null && Field.FieldType == typeof(int))
			{
				Field.SetValue(Target, Value);
				return;
			}
			PropertyInfo Property = Target.GetType().GetProperty(Name);
			if (Property != null && Property.CanWrite && Property.PropertyType == typeof(int)) Property.SetValue(Target, Value, null);
		}

		/// <summary>The choice list: the attribute's choices, a "#..." list from OnCustomChoice (or "#AVFormatList", the video formats in Tools.AVFormatList), or the enum's names less HideChoice, one a value: the name its ToString gives.</summary>
		private LangText[] GetChoices(Type T, EditableAttribute Attribute, PropertyChoice Choice)
		{
			List<LangText> Result = new List<LangText>();
			if (Attribute.Choice != null && Attribute.Choice.Length > 0)
			{
				if (Attribute.Choice[0].StartsWith("#"))
				{
					Choice.CustomChoice = Attribute.Choice[0];
					string[] Custom = OnCustomChoice != null ? OnCustomChoice(Attribute.Choice[0]) : null;
					if (Custom == null && Attribute.Choice[0] == "#AVFormatList") Custom = Tools.AVFormatList;
					if (Custom != null)
						for (int i = 0; i < Custom.Length; i++) Result.Add(new LangText(Custom[i]));
				}
				else
				{
					for (int i = 0; i < Attribute.Choice.Length; i++) Result.Add(new LangText(Attribute.Choice[i]));
				}
			}
			else
			{
				string[] Names = Enum.GetNames(T);
				for (int i = 0; i < Names.Length; i++)
					if ((Attribute.HideChoice == null || Array.IndexOf(Attribute.HideChoice, Names[i]) == -1) && Enum.Parse(T, Names[i]).ToString() == Names[i])
						Result.Add(new LangText("~" + Names[i]));
			}
			return Result.ToArray();
		}

		/// <summary>Puts the property's current value into its row.</summary>
		private void ShowValue(Row R)
		{
			object Value;
			try
			{
				Value = R.Property.GetValue(MyObject, null);
			}
			catch (TargetInvocationException)
			{
				return;
			}
			PropertyInfo ValueProperty = R.Control.GetType().GetProperty("Value");
			if (ValueProperty == null || !ValueProperty.CanWrite) return;
			if (R.Control is PropertyChoice)
			{
				Value = Value == null ? null : Value.ToString();
			}
			else if (Value == null && ValueProperty.PropertyType.IsValueType)
			{
				return;
			}
			MyShowing = true;
			ValueProperty.SetValue(R.Control, Value, null);
			MyShowing = false;
		}

		/// <summary>The value a row holds, in the type of its property.</summary>
		private object ReadValue(Row R)
		{
			object Value = R.Control.GetType().GetProperty("Value").GetValue(R.Control, null);
			Type T = R.Property.PropertyType;
			if (R.Control is PropertyChoice && T.IsEnum)
			{
				if (Value == null) return null;
				return Enum.Parse(T, (string)Value);
			}
			return Value;
		}

		/// <summary>Writes a new value to the property: undo step, value, unsaved flag and change notice.</summary>
		private bool Apply(Row R, object Value)
		{
			if (!R.Property.CanWrite || MyObject == null) return false;
			if (Value == null && R.Property.PropertyType.IsValueType) return false;
			if (MyUndo != null && R != MyUndoRow) MyUndo.ChangeProperty(MyObject, R.Property.Name);
			MyUndoRow = R;
			try
			{
				R.Property.SetValue(MyObject, Value, null);
			}
			catch (TargetInvocationException)
			{
				return false;
			}
			LocalChange.Saved = false;
			MyChanging = true;
			GlobalChange.ChangeValue(MyObject, R.Property.Name);
			MyChanging = false;
			if (R.Attribute.ScriptDependant) Reload();
			else Arrange();
			return true;
		}

		private void Row_OnChanged(object Sender)
		{
			Row R;
			if (MyShowing) return;
			if (Sender is HCControl && MyRowOf.TryGetValue((HCControl)Sender, out R)) Apply(R, ReadValue(R));
		}

		private bool ScriptId_OnChanged(object Sender)
		{
			Row R;
			if (!(Sender is HCControl) || !MyRowOf.TryGetValue((HCControl)Sender, out R)) return false;
			object Value = ReadValue(R);
			if (!Apply(R, Value)) return false;
			object Stored = R.Property.GetValue(MyObject, null);
			return Stored != null && Stored.ToString() == Value.ToString();
		}

		/// <summary>Opens the custom editor of a value; a different value it returns is written back.</summary>
		private bool Custom_OnEdit(object Sender)
		{
			Row R;
			if (!(Sender is HCControl) || !MyRowOf.TryGetValue((HCControl)Sender, out R) || OnCustomEdit == null) return false;
			object Old = R.Property.GetValue(MyObject, null);
			object Result = OnCustomEdit(Old);
			if (Result != null && Result != Old)
			{
				((PropertyCustom)R.Control).Value = Result;
				return Apply(R, Result);
			}
			return false;
		}

		private void Script_OnEdit(object NewOwner, string NewOwnerName, string NewEvent, TextBoxParseTypes ParseType)
		{
			if (OnScriptEdit != null) OnScriptEdit(NewOwner, NewOwnerName, NewEvent, ParseType);
		}

		/// <summary>
		/// Whether the row is shown: boolean properties in Requires ("!Name" for false), property
		/// and value pairs in RequiresValue ("!Value" for any other), and scripts only when allowed.
		/// </summary>
		private bool IsShown(Row R)
		{
			if (!MyAllowScript)
			{
				if (R.Attribute.ScriptDependant) return false;
				Type T = R.Property.PropertyType;
				if (T == typeof(Script)) return false;
			}
			return CheckRequires(R.Attribute.Requires, R.Attribute.RequiresValue);
		}

		private bool CheckRequires(string[] Requirements, string[] ValueRequirements)
		{
			if (Requirements != null)
				for (int i = 0; i < Requirements.Length; i++)
				{
					bool Not = Requirements[i].StartsWith("!");
					object Value = GetValue(Not ? Requirements[i].Substring(1) : Requirements[i]);
					bool IsTrue = Value is bool && (bool)Value;
					if (IsTrue == Not) return false;
				}
			if (ValueRequirements != null)
				for (int i = 0; i + 1 < ValueRequirements.Length; i += 2)
				{
					object Value = GetValue(ValueRequirements[i]);
					string Text = Value == null ? null : Value.ToString();
					string Wanted = ValueRequirements[i + 1];
					if (Wanted.StartsWith("!"))
					{
						if (Text == Wanted.Substring(1)) return false;
					}
					else if (Text != Wanted)
					{
						return false;
					}
				}
			return true;
		}

		private object GetValue(string Name)
		{
			PropertyInfo Property = MyObject.GetType().GetProperty(Name);
			if (Property == null) return null;
			return Property.GetValue(MyObject, null);
		}

		/// <summary>Shows the rows whose requirements hold, one under another, and fits the height to them.</summary>
		public void Arrange()
		{
			Rendering = false;
			int Gap = ArtTools.Gap;
			int Y = Gap;
			int RowWidth = Math.Max(0, Width - Gap * 2);
			if (MyPreview != null)
			{
				MyPreview.Bounds = new HCRectangle(Gap, Y, RowWidth, MyPreview.Height);
				Y += MyPreview.Height + Gap;
			}
			for (int i = 0; i < MyRows.Count; i++)
			{
				Row R = MyRows[i];
				bool Shown = MyObject != null && IsShown(R);
				R.Control.Visible = Shown;
				if (!Shown) continue;
				R.Control.Bounds = new HCRectangle(Gap, Y, RowWidth, R.Control.Height);
				Y += R.Control.Height + Gap;
			}
			Height = Y;
			Rendering = true;
			Invalidate();
		}

		/// <summary>Takes the width of the scroll view.</summary>
		public void Refresh(int NewParentWidth, int NewParentHeight)
		{
			Width = Math.Max(MinimumWidth, NewParentWidth);
		}

		protected override void OnResize()
		{
			int Gap = ArtTools.Gap;
			int RowWidth = Math.Max(0, Width - Gap * 2);
			if (MyPreview != null) MyPreview.Width = RowWidth;
			for (int i = 0; i < MyRows.Count; i++) MyRows[i].Control.Width = RowWidth;
		}

		/// <summary>A change made elsewhere to the object shown is brought into the rows.</summary>
		private void GlobalChange_OnValueChanged(object Value1, string Value2)
		{
			if (MyChanging || MyObject == null || Value1 != MyObject) return;
			Rendering = false;
			for (int i = 0; i < MyRows.Count; i++)
				if (!MyRows[i].Control.ContainsFocus()) ShowValue(MyRows[i]);
			Arrange();
			Rendering = true;
		}

		public override void Dispose()
		{
			GlobalChange.OnValueChanged -= GlobalChange_OnValueChanged;
			ClearRows();
			base.Dispose();
		}

		public override void OnRender(HCEvent e)
		{
			e.Graphics.FillFlatRectangle(ArtColors.PanelBrush, 0, 0, Width, Height);
			base.OnRender(e);
		}
	}
}
