using System;

namespace SolbeRia.Art
{
	/// <summary>
	/// Colour scheme of the interface. Named colours are points of the CurrentGUI ramp given for
	/// the light interfaces (0 black to 255 white) and mirrored for the dark ones, so their brushes
	/// and pens come from the caches of CurrentGUI.
	/// </summary>
	public static class ArtColors
	{
		private static GUIDetails MyGUI = new GUIDetails();
		private static Interfaces MyInterface = Interfaces.Light;
		private static ToolbarIcons MyToolbarIcons = ToolbarIcons.IconsBigText;

		/// <summary>
		/// Ramp points of CurrentGUI for labels and borders; they are not mirrored.
		/// </summary>
		public const int Label = 30;
		public const int LabelInactive = 120;
		public const int BrdDark = 100;
		public const int BrdLight = 200;

		public static event VEmpty OnInterfaceChanged;
		public static event VEmpty OnToolbarIconsChanged;

		public static GUIDetails CurrentGUI
		{
			get { return MyGUI; }
		}

		/// <summary>
		/// Reads the interface and the toolbar icon style from the settings.
		/// </summary>
		public static void Load()
		{
			try { MyInterface = (Interfaces)Enum.Parse(typeof(Interfaces), SoftwareSettings.GetString("Interface", Interfaces.Light.ToString()), true); }
			catch { MyInterface = Interfaces.Light; }
			try { MyToolbarIcons = (ToolbarIcons)Enum.Parse(typeof(ToolbarIcons), SoftwareSettings.GetString("ToolbarIcons", ToolbarIcons.IconsBigText.ToString()), true); }
			catch { MyToolbarIcons = ToolbarIcons.IconsBigText; }
		}

		public static Interfaces Interface
		{
			get { return MyInterface; }
			set
			{
				if (MyInterface == value) return;
				MyInterface = value;
				if (OnInterfaceChanged != null) OnInterfaceChanged();
			}
		}

		/// <summary>
		/// Sets Interface from a member name such as "Dark"; an unknown name changes nothing.
		/// </summary>
		public static void SetInterfaceFromName(string Name)
		{
			try { Interface = (Interfaces)Enum.Parse(typeof(Interfaces), Name, true); }
			catch (ArgumentException) { }
		}

		public static ToolbarIcons ToolbarIcons
		{
			get { return MyToolbarIcons; }
			set
			{
				if (MyToolbarIcons == value) return;
				MyToolbarIcons = value;
				if (OnToolbarIconsChanged != null) OnToolbarIconsChanged();
			}
		}

		/// <summary>
		/// Ramp point for the current interface: the light value as given, mirrored when dark.
		/// </summary>
		private static int M(int LightIndex)
		{
			return IsLight ? LightIndex : 255 - LightIndex;
		}

		/// <summary>
		/// Light and Day are the light interfaces; the others are dark.
		/// </summary>
		private static bool IsLight
		{
			get { return MyInterface == Interfaces.Light || MyInterface == Interfaces.Day; }
		}

		private static HCColor C(int LightIndex) { return MyGUI.GetColor(M(LightIndex)); }
		private static HCBrush B(int LightIndex) { return MyGUI.GetBrush(M(LightIndex)); }
		private static HCPen P(int LightIndex) { return MyGUI.GetPen(M(LightIndex)); }

		public static HCColor Window { get { return C(250); } }
		public static HCBrush WindowBrush { get { return B(250); } }
		public static HCColor Control { get { return C(235); } }
		public static HCBrush ControlBrush { get { return B(235); } }
		public static HCPen ControlPen { get { return P(190); } }
		public static HCBrush ControlDarkBrush { get { return B(170); } }
		public static HCPen ControlDarkPen { get { return P(150); } }
		public static HCBrush ControlLightLightBrush { get { return B(255); } }
		public static HCColor AppWorkspace { get { return C(190); } }
		public static HCBrush AppWorkspaceBrush { get { return B(190); } }
		public static HCBrush PanelBrush { get { return B(215); } }
		public static HCPen PanelPen { get { return P(190); } }
		public static HCBrush InfoBrush { get { return B(245); } }
		public static HCPen BorderPen { get { return P(180); } }
		public static HCPen ButtonFaceBorder { get { return P(200); } }
		public static HCBrush ScrollBackBrush { get { return B(225); } }
		public static HCBrush ScrollForeBrush { get { return B(160); } }

		public static HCBrush TextBrush { get { return B(30); } }
		public static HCPen TextPen { get { return P(30); } }
		public static HCBrush DisabledTextBrush { get { return B(150); } }

		public static HCColor Input { get { return C(250); } }
		public static HCBrush InputBrush { get { return B(250); } }
		public static HCColor InputText { get { return C(40); } }
		public static HCBrush InputTextBrush { get { return B(40); } }
		public static HCPen InputTextPen { get { return P(40); } }
		public static HCColor InputEdge { get { return C(170); } }
		public static HCPen InputEdgePen { get { return P(170); } }
		public static HCColor InputFocusEdge { get { return MyGUI.InputFocusEdge; } }
		public static HCPen InputFocusEdgePen { get { return MyGUI.InputFocusEdgePen; } }
		public static HCColor InputOverEdge { get { return MyGUI.InputOverEdge; } }
		public static HCPen InputOverEdgePen { get { return MyGUI.InputOverEdgePen; } }

		public static HCColor Highlight { get { return MyGUI.Highlight; } }
		public static HCBrush HighlightBrush { get { return MyGUI.HighlightBrush; } }
		public static HCBrush HighlightTextBrush { get { return MyGUI.HighlightTextBrush; } }
		public static HCColor Over { get { return MyGUI.Over; } }
		public static HCBrush OverBrush { get { return MyGUI.OverBrush; } }
		public static HCBrush OverTextBrush { get { return MyGUI.OverTextBrush; } }
		public static HCBrush FocusBrush { get { return MyGUI.FocusBrush; } }
		public static HCPen FocusPen { get { return MyGUI.FocusPen; } }
		public static HCBrush PressBrush { get { return MyGUI.PressBrush; } }
		/// <summary>
		/// Text on the pressed colour, white in both interfaces.
		/// </summary>
		public static HCBrush PressTextBrush { get { return MyGUI.GetBrush(255); } }

		public static HCBrush ShadowBrush { get { return MyGUI.GetShadowBrush(128); } }
		public static HCPen ShadowPen { get { return MyGUI.GetShadowPen(128); } }
		public static HCBrush LightShadowBrush { get { return MyGUI.GetShadowBrush(220); } }
		public static HCPen LightShadowPen { get { return MyGUI.GetShadowPen(220); } }
		public static HCBrush DarkShadowBrush { get { return MyGUI.GetShadowBrush(0); } }
		public static HCPen LightGhostPen { get { return MyGUI.GetShadowPen(245); } }

		public static HCPen GrabPen { get { return MyGUI.GrabPen; } }
		public static HCPen GrabPen2 { get { return MyGUI.GrabPen2; } }
		public static HCPen GrabBackPen { get { return MyGUI.BackGrabPen; } }
		public static HCPen GrabHiddenPen { get { return MyGUI.HiddenGrabPen; } }
		public static HCBrush GrabBrush { get { return MyGUI.GrabBrush; } }

		/// <summary>
		/// Dialogs (forms owned by another window or shown modally) take the control colour,
		/// other forms the window colour.
		/// </summary>
		public static HCColor GetDialog(HCForm Form)
		{
			return IsDialog(Form) ? Control : Window;
		}

		public static HCBrush GetDialogBrush(HCForm Form)
		{
			return IsDialog(Form) ? ControlBrush : WindowBrush;
		}

		private static bool IsDialog(HCForm Form)
		{
			return Form != null && (Form.Modal || Form.ParentWindow != null);
		}

		/// <summary>
		/// Text colour of an item: disabled first, then pressed, then under the pointer.
		/// </summary>
		public static HCColor GetText(bool Over, bool Pressed, bool Disabled)
		{
			if (Disabled) return C(150);
			if (Pressed) return MyGUI.GetColor(255);
			if (Over) return MyGUI.OverText;
			return C(30);
		}

		public static HCBrush GetTextBrush(bool Over, bool Pressed, bool Disabled)
		{
			if (Disabled) return DisabledTextBrush;
			if (Pressed) return PressTextBrush;
			if (Over) return OverTextBrush;
			return TextBrush;
		}

		/// <summary>
		/// As GetTextBrush; a focused control reads as one under the pointer.
		/// </summary>
		public static HCBrush GetControlTextBrush(bool Over, bool Focused, bool Pressed, bool Disabled)
		{
			return GetTextBrush(Over || Focused, Pressed, Disabled);
		}

		/// <summary>
		/// Shortcut text is paler than the item text it stands beside.
		/// </summary>
		public static HCBrush GetShortcutTextBrush(bool Over, bool Pressed, bool Disabled)
		{
			if (Disabled || Pressed || Over) return GetTextBrush(Over, Pressed, Disabled);
			return B(110);
		}

		/// <summary>
		/// Icon style for the background of an item: the icons' own colours (Dark) on the light
		/// interface, inverted (Light) on the dark one and on the colour under the pointer.
		/// </summary>
		public static IconDrawStyle DrawStyle(bool Over = false)
		{
			if (Over || !IsLight) return IconDrawStyle.Light;
			return IconDrawStyle.Dark;
		}

		public static IconDrawStyle DisabledDrawStyle(bool Over = false)
		{
			if (Over || !IsLight) return IconDrawStyle.DisabledLight;
			return IconDrawStyle.DisabledDark;
		}
	}
}
