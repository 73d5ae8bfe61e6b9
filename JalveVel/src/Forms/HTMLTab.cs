/*
 * A code tab that parses its text as HTML and stores it as an HTMLSource. The public constructor
 * creates the CSS variable list and hands the same instance to the base and to MyVariableList. The
 * menu handler subscribed on that list is removed again in Dispose.
 */
using System;
using QuataRex.CustomValues;
using QuataRex.Forms;
using SolbeRia;

namespace JalveVel.Forms
{
	/// <summary>Editor of the HTML properties of an object.</summary>
	class HTMLTab : CodeTab
	{
		CSSVariableList MyVariableList;

		public HTMLTab() : this(new CSSVariableList())
		{
		}

		HTMLTab(CSSVariableList Header) : base(Header, TextBoxParseTypes.HTML)
		{
			MyVariableList = Header;
			MyVariableList.OnShowOtherEventsMenu += ShowOtherEventsMenu;
			Tools.Track(Tools.PlatformCode + "HTML");
		}

		public override void Dispose()
		{
			MyVariableList.OnShowOtherEventsMenu -= ShowOtherEventsMenu;
			base.Dispose();
		}

		protected override Type ValueType
		{
			get { return typeof(HTMLSource); }
		}

		protected override object ToValue(string Text)
		{
			return new HTMLSource(Text);
		}
	}
}
