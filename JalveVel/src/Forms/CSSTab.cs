/*
 * Edits an object's CSS-typed event properties through CodeTab. A CSSVariableList header's menu
 * lists the owner's other CSS events, and ToValue wraps edited text back into a CSS value.
 */
using System;
using QuataRex.CustomValues;
using QuataRex.Forms;
using SolbeRia;

namespace JalveVel.Forms
{
	/// <summary>Editor of the style sheet (CSS) properties of an object.</summary>
	class CSSTab : CodeTab
	{
		CSSVariableList MyVariableList;

		public CSSTab() : this(new CSSVariableList())
		{
		}

		/// <summary>
		/// The same list is the base class's header and the field, so the menu handler can be
		/// detached in Dispose.
		/// </summary>
		CSSTab(CSSVariableList Header) : base(Header, TextBoxParseTypes.CSS)
		{
			MyVariableList = Header;
			MyVariableList.OnShowOtherEventsMenu += ShowOtherEventsMenu;
			Tools.Track(Tools.PlatformCode + "CSS");
		}

		public override void Dispose()
		{
			MyVariableList.OnShowOtherEventsMenu -= ShowOtherEventsMenu;
			base.Dispose();
		}

		protected override Type ValueType
		{
			get { return typeof(CSS); }
		}

		protected override object ToValue(string Text)
		{
			return new CSS(Text);
		}
	}
}
