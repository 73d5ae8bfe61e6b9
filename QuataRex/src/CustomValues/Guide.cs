using SolbeRia;
using SolbeRia.Xml;

namespace QuataRex.CustomValues
{
	/// <summary>
	/// A ruler guide of a scene: a vertical guide at X = Value, or a horizontal one at Y = Value, in
	/// movie units.
	/// </summary>
	public class Guide
	{
		private bool MyVertical;
		private double MyValue;

		public Guide(bool NewVertical, double NewValue)
		{
			MyVertical = NewVertical;
			MyValue = NewValue;
		}

		public Guide(XmlNode N)
		{
			if (N["vertical"] != null) MyVertical = N["vertical"].Value.StringToLower() == "true";
			if (N["value"] != null) MyValue = Tools.ToDouble(N["value"].Value);
		}

		public bool Vertical
		{
			get { return MyVertical; }
			set { MyVertical = value; }
		}

		/// <summary>
		/// Moving a guide announces the change, so rulers follow it.
		/// </summary>
		public double Value
		{
			get { return MyValue; }
			set
			{
				if (MyValue != value)
				{
					MyValue = value;
					GlobalChange.ChangeValue(this, "Value");
				}
			}
		}

		public Guide Duplicate()
		{
			return new Guide(MyVertical, MyValue);
		}

		public string ToXml()
		{
			return "\t\t\t<Guide vertical=\"" + MyVertical + "\" value=\"" + Tools.ToDoubleOrInt(MyValue) + "\" />\r\n";
		}
	}
}
