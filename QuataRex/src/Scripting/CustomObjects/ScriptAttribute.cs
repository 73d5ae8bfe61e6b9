/*
 * A named string value for scripts with read-only name and value properties. Set is the only way
 * to change the value after construction, and ScriptAttributes uses it to update an attribute in
 * place.
 */
using QuataRex.Scripting.Objects;

namespace QuataRex.Scripting.CustomObjects
{
	class ScriptAttribute : IDeclaredName
	{
		string MyName;
		string MyValue;

		public ScriptAttribute()
		{

		}

		public ScriptAttribute(string NewName, string NewValue)
		{
			MyName = NewName;
			MyValue = NewValue;
		}

		#region Properties
		[Declared(Foreign=true)]
		public string name
		{
			get { return MyName; }
		}
		[Declared(Foreign = true)]
		public string value
		{
			get { return MyValue; }
		}
		#endregion


		public void Set(string NewValue)
		{
			MyValue = NewValue;
		}

		#region IDeclaredName Members

		public string Name
		{
			get { return "XMLAttribute"; }
		}

		#endregion
	}
}
