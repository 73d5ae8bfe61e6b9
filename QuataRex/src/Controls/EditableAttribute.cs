using System;
using System.Collections.Generic;
using System.Reflection;
using SolbeRia.Art;
namespace QuataRex.CustomValues
{
	/// <summary>
	/// Marks a property (or class) as editable in the property panels; PropertyEditor reads it by reflection.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Class | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
	public class EditableAttribute : Attribute
	{
		/// <summary>Language key ("~Name") of the help text.</summary>
		public string Help { get; set; }
		/// <summary>Smallest value a number editor allows.</summary>
		public int Min { get; set; } = int.MinValue;
		/// <summary>Largest value a number editor allows.</summary>
		public int Max { get; set; } = int.MaxValue;
		/// <summary>Shown but not changeable.</summary>
		public bool ReadOnly { get; set; }
		/// <summary>Text is edited over several lines.</summary>
		public bool MultiLine { get; set; }
		/// <summary>The value is shown as a percentage.</summary>
		public bool IsPercent { get; set; }
		/// <summary>Icon of a custom editor button.</summary>
		public Icons Icon { get; set; }
		/// <summary>Lowest major program version that shows the property.</summary>
		public int Version { get; set; }
		/// <summary>The property is edited by a custom editor.</summary>
		public bool Custom { get; set; }
		/// <summary>Colour editors allow transparency.</summary>
		public bool AllowAlpha { get; set; }
		/// <summary>A change of the property can change what the scripts see, so the panel is rebuilt.</summary>
		public bool ScriptDependant { get; set; }
		/// <summary>Boolean properties of the object that must be true ("!Name": false) for the property to show.</summary>
		public string[] Requires { get; set; }
		/// <summary>Pairs of property name and value ("!Value": any other value) that must match for the property to show.</summary>
		public string[] RequiresValue { get; set; }
		/// <summary>Choices of a string property; "#LibraryX" lists library items of that kind, "~Key" is a language key.</summary>
		public string[] Choice { get; set; }
		/// <summary>Enum values left out of the choice list.</summary>
		public string[] HideChoice { get; set; }
		/// <summary>Script variables ("Name:Type") an event script receives.</summary>
		public string[] Variables { get; set; }

		private static Dictionary<MemberInfo, EditableAttribute[]> MyOf = new Dictionary<MemberInfo, EditableAttribute[]>();

		public EditableAttribute()
		{
		}

		/// <summary>The attributes of a member, the same instances on each call, so a limit set on one (Max) is the one the editor reads.</summary>
		public static EditableAttribute[] Of(MemberInfo Member)
		{
			EditableAttribute[] Result;
			if (!MyOf.TryGetValue(Member, out Result))
				MyOf[Member] = Result = (EditableAttribute[])Member.GetCustomAttributes(typeof(EditableAttribute), true);
			return Result;
		}
	}
}
