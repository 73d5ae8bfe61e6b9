/*
 * Edits one text-valued property of an owner object at a time, reading and writing it by
 * reflection through the property name held in MyEvent. SetEvent, SetTXT and the header menu all
 * lead into SetNewEvent. It writes the editor text back to the previous property and stores its
 * caret position, then loads the new property's text, undo history and caret. Histories and caret
 * positions are cached per owner object and per property name, so switching back restores them.
 * Text is also written back when the editor loses focus, and external changes announced through
 * GlobalChange are pulled into the editor.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;
using QuataRex.Controls;
using System.Reflection;

namespace QuataRex.Forms
{
    public class TXTTab : MultiTabControl
    {
        #region Internal fields

        /// <summary>
        /// Undo histories, keyed first by owner object and then by property name; GetHistory
        /// creates entries on demand and only Clear removes them.
        /// </summary>
        Dictionary<object, Dictionary<string, TextHistory>> MyHistory =
            new Dictionary<object, Dictionary<string, TextHistory>>();

        /// <summary>
        /// Caret positions, keyed the same way as MyHistory; each entry is the array taken from the
        /// editor's CurrentPosition, or a zeroed three-element array when nothing was stored yet.
        /// </summary>
        Dictionary<object, Dictionary<string, int[]>> MyPositions =
            new Dictionary<object, Dictionary<string, int[]>>();

        #endregion

        #region Controls

        HCTextBox MyValue = new HCTextBox();
        TXTVariableList MyVariableList = new TXTVariableList();

        #endregion

        #region Private fields

        object MyOwner;
        string MyOwnerName;
        /// <summary>
        /// Name of the property on MyOwner that is currently shown; while it is null, focus loss
        /// and global changes write or reload nothing.
        /// </summary>
        string MyEvent;
        
        #endregion

        #region Public methods

        public TXTTab()
        {
            // The header's menu is rebuilt by this handler each time it is about to open.
            MyVariableList.OnShowOtherEventsMenu +=
                new BoolObjectObject(MyVariableList_OnShowOtherEventsMenu);
            Controls.Add(MyVariableList);

            Controls.Add(MyValue);
            MyValue.Multiline = true;
            MyValue.ParseType = TextBoxParseTypes.None;
            MyValue.AllowTab = SoftwareSettings.GetBoolean("AllowTab", true);
            MyValue.TextChanged += new VObject(MyValue_TextChanged);
            MyValue.LostFocus += new VObject(MyValue_LostFocus);
            // The Tab key either goes into the text or moves focus, not both: tabbing between
            // controls is on only when the editor does not accept tabs.
            AllowTabbing = !MyValue.AllowTab;
            GlobalChange.OnValueChanged +=
                new VObjectString(GlobalChange_OnValueChanged);
            MyValue.Focus();
            MyValue.ForceEmptyLine();

            Tools.Track(Tools.PlatformCode + "TXT");

            ArtTools.OnInterfaceSizeChanged +=
                new VEmpty(Art_OnInterfaceSizeChanged);
        }

        /// <summary>
        /// Detaches every handler attached in the constructor, including the type-level
        /// GlobalChange and ArtTools events, so the disposed tab no longer receives them.
        /// </summary>
        public override void Dispose()
        {
            MyVariableList.OnShowOtherEventsMenu -=
                new BoolObjectObject(MyVariableList_OnShowOtherEventsMenu);
            MyValue.TextChanged -= new VObject(MyValue_TextChanged);
            MyValue.LostFocus -= new VObject(MyValue_LostFocus);
            GlobalChange.OnValueChanged -=
                new VObjectString(GlobalChange_OnValueChanged);
            ArtTools.OnInterfaceSizeChanged -=
                new VEmpty(Art_OnInterfaceSizeChanged);
            base.Dispose();
        }

        /// <summary>
        /// Any edit marks the document as unsaved through the "Saved" global value.
        /// </summary>
        void MyValue_TextChanged(object Value)
        {
            GlobalChange.Set("Saved", false);
        }

        /// <summary>
        /// The outgoing property's text is written to the old owner before MyOwner is replaced,
        /// since SetNewEvent would otherwise write it to the new owner; MyEvent is then set to null
        /// so SetNewEvent does not write it a second time.
        /// </summary>
        public void SetEvent(object NewOwner, string NewOwnerName,
            string NewEvent)
        {
            if (MyOwner != null)
            {
                Type MyType = MyOwner.GetType();
                if (MyEvent != null)
                {
                    // The cached history stays in MyHistory; the editor gets a fresh one before
                    // its text is swapped.
                    MyValue.History = new TextHistory();

                    MyType.GetProperty(MyEvent).SetValue(MyOwner, MyValue.Text, null);
                    SetPosition(MyValue.CurrentPosition);
                    MyEvent = null;
                }
            }

            MyOwnerName = NewOwnerName;
            MyOwner = NewOwner;
            SetNewEvent(NewEvent);
        }

        /// <summary>
        /// Like SetEvent, but the current editor text is dropped instead of written back to the
        /// previous owner, and its caret position is not stored.
        /// </summary>
        protected void SetTXT(object NewOwner, string NewOwnerName, string NewEvent)
        {
            MyValue.History = new TextHistory();
            MyEvent = null;
            MyOwnerName = NewOwnerName;
            MyOwner = NewOwner;
            SetNewEvent(NewEvent);
        }

        public override void Rename(string OldName, string NewName)
        {
            // Only the header label changes, and only when the renamed item is the current owner;
            // an empty owner name never matches.
            if (!string.IsNullOrEmpty(MyOwnerName) && MyOwnerName == OldName)
            {
                MyOwnerName = NewName;
                MyVariableList.Text = MyOwnerName + " : " + Lang.Parse("~" + MyEvent);
            }
        }

        /// <summary>
        /// Keeps the owner's property current even when the user never switches to another
        /// property.
        /// </summary>
        void MyValue_LostFocus(object Value)
        {
            if (MyEvent != null)
            {
                MyOwner.GetType().GetProperty(MyEvent).SetValue(MyOwner, MyValue.Text, null);
            }
        }

        void OnOtherEventsMenuPress(object Sender, string NewId)
        {
            // Choosing the property already shown does nothing, so its text and caret are not
            // reloaded.
            if (NewId != MyEvent)
            {
                SetNewEvent(NewId);
            }
        }

        /// <summary>
        /// Expects MyOwner to be set and NewId to name a public property on it. The order matters:
        /// text and caret are saved under the old MyEvent before it changes, because GetHistory,
        /// GetPosition and SetPosition all key on the current MyOwner and MyEvent.
        /// </summary>
        private void SetNewEvent(string NewId)
        {
            Type MyType = MyOwner.GetType();

            if (MyEvent != null)
            {
                MyValue.History = new TextHistory();

                MyType.GetProperty(MyEvent).SetValue(MyOwner, MyValue.Text, null);
                SetPosition(MyValue.CurrentPosition);
            }

            MyEvent = NewId;

            PropertyInfo pInfo = MyType.GetProperty(MyEvent);
            MyValue.Text = pInfo.GetValue(MyOwner, null).ToString();
            MyValue.History = GetHistory();
            MyValue.CurrentPosition = GetPosition();

            MyValue.Focus();

            // The label is the property name passed through Lang.Parse with a "~" prefix, preceded
            // by the owner name and " : " when the owner has one.
            if (string.IsNullOrEmpty(MyOwnerName))
            {
                MyVariableList.Text = Lang.Parse("~" + MyEvent);
            }
            else
            {
                MyVariableList.Text = MyOwnerName + " : " + Lang.Parse("~" + MyEvent);
            }
        }

        /// <summary>
        /// Clears and refills the popup menu passed as Value2, then returns whether any entry was
        /// added; TXTVariableList hands that result back to the button.
        /// </summary>
        private bool MyVariableList_OnShowOtherEventsMenu(object Value1, object Value2)
        {
            PopupMenu MyMenu = (PopupMenu)Value2;
            MyMenu.Clear();

            List<string> ValidEvents = new List<string>();

            if (MyOwner != null)
            {
                PropertyInfo[] MyProperties = MyOwner.GetType().GetProperties();
                for (int i = 0; i < MyProperties.Length; i++)
                {
                    QuataRex.CustomValues.EditableAttribute[] TagInfo =
                        (QuataRex.CustomValues.EditableAttribute[])
                        MyProperties[i].GetCustomAttributes(
                        typeof(QuataRex.CustomValues.EditableAttribute), true);
                    if (TagInfo.Length > 0)
                    {
                        // A property qualifies when its first EditableAttribute has a version no
                        // higher than the running major version (or the machine is a debug PC),
                        // its type is QuataRex.CustomValues.TXT, and CheckRequires accepts the
                        // attribute's conditions.
                        if ((TagInfo[0].Version <= Tools.Version.Major
                             || Tools.IsDebugPC)
                            && MyProperties[i].PropertyType.ToString() == "QuataRex.CustomValues.TXT"
                            && CheckRequires(TagInfo[0].Requires, TagInfo[0].RequiresValue) == true)
                        {
                            ValidEvents.Add(MyProperties[i].Name);
                        }
                    }
                }
            }

            if (ValidEvents.Count > 0)
            {
                // Case-insensitive bubble sort that repeats passes until one makes no swap:
                // ["b","A","c"] becomes ["A","b","c"] on the first pass, and the second pass swaps
                // nothing and stops.
                bool Changed = false;
                do
                {
                    Changed = false;
                    for (int i = 0; i < ValidEvents.Count - 1; i++)
                    {
                        if (string.Compare(ValidEvents[i], ValidEvents[i + 1], true) > 0)
                        {
                            string tmp = ValidEvents[i];
                            ValidEvents[i] = ValidEvents[i + 1];
                            ValidEvents[i + 1] = tmp;
                            Changed = true;
                        }
                    }
                } while (Changed == true);

                // The menu text is the localized property name, optionally prefixed by the owner
                // name; the item id is the raw property name, which OnOtherEventsMenuPress
                // receives.
                for (int i = 0; i < ValidEvents.Count; i++)
                {
                    if (!string.IsNullOrEmpty(MyOwnerName))
                    {
                        MyMenu.AddItem(new HCMenuItem(MyOwnerName + " : " + Lang.Get(ValidEvents[i]),
                            ValidEvents[i], Drawable.None, OnOtherEventsMenuPress));
                    }
                    else
                    {
                        MyMenu.AddItem(new HCMenuItem(Lang.Get(ValidEvents[i]),
                            ValidEvents[i], Drawable.None, OnOtherEventsMenuPress));
                    }
                }
            }

            return ValidEvents.Count > 0;
        }

        /// <summary>
        /// Every condition must hold. Requirements lists boolean property names that must be true,
        /// or false when prefixed with "!". ValueRequirements is read as name/value pairs compared
        /// via ToString, where a "!" value means the property must differ: {"Mode","!Off"} passes
        /// unless Mode is "Off". Null or empty arrays impose nothing.
        /// </summary>
        private bool CheckRequires(string[] Requirements, string[] ValueRequirements)
        {
            PropertyInfo MemberInfo;
            if (Requirements != null && Requirements.Length > 0)
            {
                for (int i = 0; i < Requirements.Length; i++)
                {
                    if (Requirements[i].StartsWith("!"))
                    {
                        MemberInfo = MyOwner.GetType().GetProperty(Requirements[i].Substring(1));

                        if ((bool)MemberInfo.GetValue(MyOwner, null) == true)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        MemberInfo = MyOwner.GetType().GetProperty(Requirements[i]);

                        if ((bool)MemberInfo.GetValue(MyOwner, null) == false)
                        {
                            return false;
                        }
                    }
                }
            }

            if (ValueRequirements != null && ValueRequirements.Length > 0)
            {
                // Steps by two, with the property name at i and its expected value at i + 1, so
                // the array is read as an even-length list of pairs.
                for (int i = 0; i < ValueRequirements.Length; i += 2)
                {
                    MemberInfo = MyOwner.GetType().GetProperty(ValueRequirements[i]);

                    if (ValueRequirements[i + 1].StartsWith("!"))
                    {
                        if (MemberInfo.GetValue(MyOwner, null).ToString() == ValueRequirements[i + 1].Substring(1))
                        {
                            return false;
                        }
                    }
                    else if (MemberInfo.GetValue(MyOwner, null).ToString() != ValueRequirements[i + 1])
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Counts case-insensitive matches, overlapping ones included, because each search restarts
        /// one character after the last hit: "aaa" with query "aa" gives 2. The lowered query is
        /// kept for ShowSearch; an empty query returns 0 and keeps the previous one.
        /// </summary>
        public override int Search(string Query)
        {
            if (string.IsNullOrEmpty(Query)) return 0;
            int Location = 0;
            string waa = MyValue.Text.ToLower();
            Query = Query.ToLower();
            MySearchValue = Query;
            int Found = -1;
            List<int> FoundValues = new List<int>();
            do
            {
                Found = waa.IndexOf(Query, Location);
                if (Found > -1)
                {
                    FoundValues.Add(Found);
                    Location = Found + 1;
                }
            }
            while (Found > -1);
            return FoundValues.Count;
        }

        private string MySearchValue;

        /// <summary>
        /// Index is 1-based: matches are walked exactly as Search counts them and the Index-th is
        /// selected, so 0 or a value above the count selects nothing.
        /// </summary>
        public override void ShowSearch(int Index)
        {
            if (string.IsNullOrEmpty(MySearchValue)) return;
            int Location = 0;
            string waa = MyValue.Text.ToLower();
            int Found = -1;
            int Attempt = 0;
            do
            {
                Found = waa.IndexOf(MySearchValue, Location);
                if (Found > -1)
                {
                    Attempt++;
                    if (Attempt == Index)
                    {
                        MyValue.Focus();
                        MyValue.SelectionStart = Found;
                        MyValue.SelectionLength = MySearchValue.Length;
                        break;
                    }
                    else
                    {
                        Location = Found + 1;
                    }
                }
            }
            while (Found > -1);
        }
        

        #endregion

        #region Global changes

        private void GlobalChange_OnValueChanged(object Value1, string Value2)
        {
            // Reloads only for the displayed property of the current owner, and only when the
            // value differs, so identical values leave text and caret untouched.
            if (MyEvent != null && Value1 == MyOwner && Value2 == MyEvent)
            {
                string NewValue = (string)MyOwner.GetType().GetProperty(MyEvent).GetValue(MyOwner, null);
                if (NewValue != MyValue.Text)
                {
                    int MyCursorPos = MyValue.SelectionStart;
                    MyValue.Text = NewValue;
                    // The caret stays where it was, clamped to the new length: a caret at 10 with
                    // new text of 6 characters moves to 6.
                    if (MyCursorPos > MyValue.Text.Length)
                    {
                        MyCursorPos = MyValue.Text.Length;
                    }
                    MyValue.SelectionStart = MyCursorPos;
                }
            }
            else if (Value2 == "AllowTab")
            {
                // Rereads the setting and keeps tabbing between controls the opposite of the
                // editor accepting tabs, as in the constructor.
                MyValue.AllowTab = SoftwareSettings.GetBoolean("AllowTab", true);
                AllowTabbing = !MyValue.AllowTab;
            }
        }

        #endregion

        #region History handling

        /// <summary>
        /// Returns the history cached for MyOwner and MyEvent, or creates and stores an empty one
        /// on first use, so later calls return the same object and its edits accumulate.
        /// </summary>
        private TextHistory GetHistory()
        {
            Dictionary<string, TextHistory> MyHis;
            if (MyHistory.ContainsKey(MyOwner))
            {
                MyHis = MyHistory[MyOwner];
            }
            else
            {
                MyHis = new Dictionary<string, TextHistory>();
                MyHistory.Add(MyOwner, MyHis);
            }

            if (MyHis.ContainsKey(MyEvent))
            {
                return MyHis[MyEvent];
            }
            else
            {
                TextHistory Value = new TextHistory();
                MyHis.Add(MyEvent, Value);
                return Value;
            }
        }

        /// <summary>
        /// Drops all cached histories and unloads the property; MyPositions and MyOwner are left as
        /// they are.
        /// </summary>
        public override void Clear()
        {
            MyHistory.Clear();
            MyEvent = null;
        }

        /// <summary>
        /// Same lookup as GetHistory; a missing entry becomes a zeroed int[3] that is stored before
        /// it is returned.
        /// </summary>
        private int[] GetPosition()
        {
            Dictionary<string, int[]> MyPos;
            if (MyPositions.ContainsKey(MyOwner))
            {
                MyPos = MyPositions[MyOwner];
            }
            else
            {
                MyPos = new Dictionary<string, int[]>();
                MyPositions.Add(MyOwner, MyPos);
            }

            if (MyPos.ContainsKey(MyEvent))
            {
                return MyPos[MyEvent];
            }
            else
            {
                int[] Value = new int[3];
                MyPos.Add(MyEvent, Value);
                return Value;
            }
        }

        /// <summary>
        /// Stores the given array as it is, replacing any earlier entry for MyOwner and MyEvent.
        /// </summary>
        private void SetPosition(int[] NewPos)
        {
            Dictionary<string, int[]> MyPos;
            if (MyPositions.ContainsKey(MyOwner))
            {
                MyPos = MyPositions[MyOwner];
            }
            else
            {
                MyPos = new Dictionary<string, int[]>();
                MyPositions.Add(MyOwner, MyPos);
            }

            if (MyPos.ContainsKey(MyEvent))
            {
                MyPos[MyEvent] = NewPos;
            }
            else
            {
                MyPos.Add(MyEvent, NewPos);
            }        
        }

        #endregion

        private void Art_OnInterfaceSizeChanged()
        {
            OnResize();
        }

        /// <summary>
        /// Handles when a tool bar item have been selected.
        /// </summary>
        public override void OnToolBarSelect(object Value1, string NewId)
        {
            Rendering = false;
            // Only "Indent" and "Unindent" change the text; any other id only switches Rendering
            // off and on again.
            switch (NewId)
            {
                case ("Indent"):
                    MyValue.Indent();
                    break;
                case ("Unindent"):
                    MyValue.Unindent();
                    break;
            }
            Rendering = true;
        }

        /// <summary>
        /// The editor text, which may not yet have been written back to the owner's property.
        /// </summary>
        public string TXT
        {
            get
            {
                return MyValue.Text;
            }
        }

        #region Drawing

        /// <summary>
        /// The header takes one menu-item height at the top and the editor fills the rest; this
        /// also runs when the interface size changes, since that height depends on it.
        /// </summary>
        protected override void OnResize()
        {
            Rendering = false;
            MyVariableList.Bounds = new HCRectangle(0, 0, Width, ArtTools.MenuItemHeight);
            MyValue.Bounds = new HCRectangle(0, ArtTools.MenuItemHeight, Width, Height - ArtTools.MenuItemHeight);
            Rendering = true;
        }

        #endregion
    }
}
