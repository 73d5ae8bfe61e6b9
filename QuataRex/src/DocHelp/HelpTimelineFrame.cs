/*
 * Holds read-only frame settings taken from XML attributes when present: visible and transition
 * default to true, selected and play to false, and time to 0.
 */
using System;
using SolbeRia;
using SolbeRia.Xml;

namespace QuataRex.DocHelp
{
	class HelpTimelineFrame
	{
		bool MySelected;
		bool MyPlay;
		int MyTime;
		bool MyVisible = true;
		bool MyTransition = true;

		public HelpTimelineFrame(XmlNode N)
		{
			// Convert.ToBoolean accepts only true or false, in any case, and throws
			// FormatException for anything else.
			if (N["selected"] != null)
			{
				MySelected = Convert.ToBoolean(N["selected"].Value);
			}
			if (N["transition"] != null)
			{
				MyTransition = Convert.ToBoolean(N["transition"].Value);
			}
			if (N["play"] != null)
			{
				MyPlay = Convert.ToBoolean(N["play"].Value);
			}
			if (N["visible"] != null)
			{
				MyVisible = Convert.ToBoolean(N["visible"].Value);
			}
			if (N["time"] != null)
			{
				MyTime = Tools.ToInt(N["time"].Value);
			}
		}

		public bool Play
		{
			get
			{
				return MyPlay;
			}
		}

		public bool Transition
		{
			get
			{
				return MyTransition;
			}
		}

		public bool Selected
		{
			get
			{
				return MySelected;
			}
		}

		public bool Visible
		{
			get
			{
				return MyVisible;
			}
		}

		public int Time
		{
			get
			{
				return MyTime;
			}
		}
	}
}
