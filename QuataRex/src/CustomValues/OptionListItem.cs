/*
 * Holds one option's text, value and initial selection for the property editor. Each setter stores
 * a changed value and reports it by property name to GlobalChange.ChangeValue, and Duplicate
 * copies all three fields without raising a change.
 */
namespace QuataRex.CustomValues
{
	/// <summary>
	/// One choice of a select box: the text shown, the value sent, and whether it starts selected.
	/// </summary>
	public class OptionListItem
	{
		private string MyOptionText;
		private string MyOptionValue;
		private bool MyOptionSelected;

		/// <summary>
		/// OptionSelected starts false; OptionList sets it afterwards when the saved element has
		/// selected set to true in any casing.
		/// </summary>
		public OptionListItem(string NewText, string NewValue)
		{
			MyOptionText = NewText;
			MyOptionValue = NewValue;
		}

		[Editable(Help = "~OptionTextHelp")]
		public string OptionText
		{
			get { return MyOptionText; }
			set
			{
				if (MyOptionText != value)
				{
					MyOptionText = value;
					SolbeRia.GlobalChange.ChangeValue(this, "OptionText");
				}
			}
		}

		[Editable(Help = "~OptionValueHelp")]
		public string OptionValue
		{
			get { return MyOptionValue; }
			set
			{
				if (MyOptionValue != value)
				{
					MyOptionValue = value;
					SolbeRia.GlobalChange.ChangeValue(this, "OptionValue");
				}
			}
		}

		[Editable(Help = "~OptionSelectedHelp")]
		public bool OptionSelected
		{
			get { return MyOptionSelected; }
			set
			{
				if (MyOptionSelected != value)
				{
					MyOptionSelected = value;
					SolbeRia.GlobalChange.ChangeValue(this, "OptionSelected");
				}
			}
		}

		public OptionListItem Duplicate()
		{
			OptionListItem Result = new OptionListItem(MyOptionText, MyOptionValue);
			// Sets the field directly rather than through OptionSelected, so building the copy
			// raises no change notification.
			Result.MyOptionSelected = MyOptionSelected;
			return Result;
		}
	}
}
