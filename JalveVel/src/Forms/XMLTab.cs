/*
 * Edits an object's XML text in a code tab set to parse XML and turns the text into XMLSource
 * values; the CSSVariableList it shares with the base tab routes its other-events menu request to
 * ShowOtherEventsMenu.
 */
using System;
using QuataRex.CustomValues;
using QuataRex.Forms;
using SolbeRia;

namespace JalveVel.Forms
{
	/// <summary>Editor of the XML properties of an object.</summary>
	class XMLTab : CodeTab
	{
		CSSVariableList MyVariableList;

		public XMLTab() : this(new CSSVariableList())
		{
		}

		XMLTab(CSSVariableList Header) : base(Header, TextBoxParseTypes.XML)
		{
			MyVariableList = Header;
			MyVariableList.OnShowOtherEventsMenu += ShowOtherEventsMenu;
			Tools.Track(Tools.PlatformCode + "XML");
		}

		public override void Dispose()
		{
			// Unhooks the handler added in the constructor, so the list no longer calls back into
			// a disposed tab.
			MyVariableList.OnShowOtherEventsMenu -= ShowOtherEventsMenu;
			base.Dispose();
		}

		protected override Type ValueType
		{
			get { return typeof(XMLSource); }
		}

		protected override object ToValue(string Text)
		{
			return new XMLSource(Text);
		}
	}
}
