using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SolbeRia.Art
{
	/// <summary>
	/// Interface sizes, fonts and the drawing helpers of the controls. Every size follows
	/// InterfaceSize (10 by default), kept in the setting "InterfaceSize".
	/// </summary>
	public static class ArtTools
	{
		private static int MyInterfaceSize = SoftwareSettings.GetInteger("InterfaceSize", 10);
		private static Dictionary<double, HCFont> MyFonts = new Dictionary<double, HCFont>();
		private static Dictionary<double, HCFont> MyBoldFonts = new Dictionary<double, HCFont>();

		/// <summary>
		/// Occurs when the interface size or the toolbar position changes, so controls lay
		/// themselves out again.
		/// </summary>
		public static event VEmpty OnInterfaceSizeChanged;

		public const string FontName = "Arial";

		#region Sizes
		public static int InterfaceSize
		{
			get { return MyInterfaceSize; }
			set
			{
				if (value == MyInterfaceSize) return;
				MyInterfaceSize = value;
				SoftwareSettings.SetInteger("InterfaceSize", value);
				ResizeInterface();
			}
		}

		/// <summary>
		/// Tells all controls to lay themselves out again.
		/// </summary>
		public static void ResizeInterface()
		{
			if (OnInterfaceSizeChanged != null) OnInterfaceSizeChanged();
		}

		/// <summary>
		/// Where the toolbar stands: "Top", "Left", "Right" or "Bottom".
		/// </summary>
		public static string ToolbarPosition
		{
			get { return SoftwareSettings.GetString("ToolbarPosition", "Top"); }
			set { SoftwareSettings.SetString("ToolbarPosition", value); }
		}

		/// <summary>
		/// "TimelineUnitsFrames" shows frames on the timeline, any other value seconds.
		/// </summary>
		public static string TimelineUnits
		{
			get { return SoftwareSettings.GetString("TimelineUnits", "TimelineUnitsFrames"); }
			set
			{
				SoftwareSettings.SetString("TimelineUnits", value);
				SoftwareSettings.Save();
			}
		}

		public static bool ShowNestIcons
		{
			get { return SoftwareSettings.GetBoolean("ShowNestIcons", true); }
		}

		/// <summary>
		/// Pixel height of the interface text, 12 at the default size.
		/// </summary>
		public static float TextHeight { get { return MyInterfaceSize * 1.2f; } }
		public static int Gap { get { return MyInterfaceSize / 2; } }
		public static int DialogGap { get { return MyInterfaceSize; } }
		public static int ShadowOffset { get { return Math.Max(2, MyInterfaceSize / 4); } }
		public static int SplitWidth { get { return MyInterfaceSize / 2 + 1; } }
		public static int RulerWidth { get { return MyInterfaceSize * 2; } }
		public static int PanelTitleHeight { get { return MyInterfaceSize * 2 + 4; } }
		public static int PropertySmallHeight { get { return MyInterfaceSize * 2; } }
		public static int PropertyMediumHeight { get { return MyInterfaceSize * 2 + 4; } }
		public static int PropertyTitleHeight { get { return MyInterfaceSize * 2 + 8; } }
		public static int NestItemHeight { get { return MyInterfaceSize * 2 + 2; } }
		public static int NestFolderHeight { get { return MyInterfaceSize * 2 + 6; } }
		public static int TimelineItemHeight { get { return MyInterfaceSize * 2 + 2; } }
		public static int TimelineSmallItemHeight { get { return MyInterfaceSize + 6; } }
		public static int MenuItemHeight { get { return MyInterfaceSize * 2 + 4; } }
		public static int ComboItemHeight { get { return MyInterfaceSize * 2 + 2; } }
		public static int DialogButtonHeight { get { return MyInterfaceSize * 3; } }
		public static int DialogButtonWidth { get { return MyInterfaceSize * 10; } }
		public static int ColorPotWidth { get { return MyInterfaceSize * 2 + 4; } }
		/// <summary>
		/// Large tool button, without and with its text.
		/// </summary>
		public static int ToolButtonL { get { return MyInterfaceSize * 5; } }
		public static int ToolButtonLWT { get { return MyInterfaceSize * 7; } }
		public static int ToolButtonS { get { return MyInterfaceSize * 3; } }

		/// <summary>
		/// Pen that marks where a dragged item will drop.
		/// </summary>
		public static readonly HCPen DropPen = new HCPen(IconColors.Red, 2);
		#endregion

		#region Fonts and formats
		/// <summary>
		/// Regular interface font of a pixel size; fonts are made once per size and shared.
		/// </summary>
		public static HCFont GetFont(double Size)
		{
			return GetFont(MyFonts, Size, FontStyle.Regular);
		}

		public static HCFont GetFontBold(double Size)
		{
			return GetFont(MyBoldFonts, Size, FontStyle.Bold);
		}

		private static HCFont GetFont(Dictionary<double, HCFont> Fonts, double Size, FontStyle Style)
		{
			Size = Math.Max(1, Math.Round(Size, 1));
			HCFont Font;
			if (!Fonts.TryGetValue(Size, out Font))
			{
				Font = new HCFont(FontName, Size, Style, GraphicsUnit.Pixel);
				Fonts.Add(Size, Font);
			}
			return Font;
		}

		/// <summary>
		/// Typographic format that keeps trailing spaces, for measuring and drawing text at a
		/// point; SCFormat centres and SRFormat right-aligns it, NoFormat is the plain default.
		/// </summary>
		public static readonly StringFormat SFormat = MakeFormat(StringAlignment.Near);
		public static readonly StringFormat SCFormat = MakeFormat(StringAlignment.Center);
		public static readonly StringFormat SRFormat = MakeFormat(StringAlignment.Far);
		public static readonly StringFormat NoFormat = new StringFormat();

		private static StringFormat MakeFormat(StringAlignment Align)
		{
			StringFormat Format = new StringFormat(StringFormat.GenericTypographic);
			Format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			Format.Alignment = Align;
			return Format;
		}
		#endregion

		#region Colours
		/// <summary>
		/// Adds Amount to each colour channel (a negative amount darkens), keeping the alpha.
		/// </summary>
		public static HCColor Adjust(HCColor Color, int Amount)
		{
			return new HCColor(Color.A, Clamp(Color.R + Amount), Clamp(Color.G + Amount), Clamp(Color.B + Amount));
		}

		/// <summary>
		/// Colour halfway between two colours, alpha included.
		/// </summary>
		public static HCColor MixColors(HCColor A, HCColor B)
		{
			return new HCColor((A.A + B.A) / 2, (A.R + B.R) / 2, (A.G + B.G) / 2, (A.B + B.B) / 2);
		}

		private static int Clamp(int Value)
		{
			return Math.Max(0, Math.Min(255, Value));
		}

		/// <summary>
		/// Radial brush from Inner at the centre to Outer at the edge; the centre is moved from the
		/// middle of the box by CenterX and CenterY percent of its size (-50 to 50).
		/// </summary>
		public static HCBrush CreateRadialGradient(HCRectangle Box, HCColor Inner, HCColor Outer, double CenterX, double CenterY)
		{
			HCPoint Center = new HCPoint(Box.Left + (int)Math.Round(Box.Width * (0.5 + CenterX / 100)), Box.Top + (int)Math.Round(Box.Height * (0.5 + CenterY / 100)));
			return new HCBrush(Box, Center, Inner, Outer);
		}
		#endregion

		#region Shapes
		/// <summary>
		/// Rectangle with all four corners rounded by Radius.
		/// </summary>
		public static HCPath GetRoundRectanglePath(HCRectangle Box, int Radius)
		{
			return GetRoundRectanglePath(Box, Radius, Radius, Radius, Radius);
		}

		/// <summary>
		/// Rectangle with each corner rounded by its own radius; a radius is kept within half the
		/// smaller side.
		/// </summary>
		public static HCPath GetRoundRectanglePath(HCRectangle Box, int TopLeft, int TopRight, int BottomLeft, int BottomRight)
		{
			HCPath Path = new HCPath();
			AddRoundRectangle(Path, Box, TopLeft, TopRight, BottomLeft, BottomRight);
			return Path;
		}

		private static void AddRoundRectangle(HCPath Path, HCRectangle Box, int TopLeft, int TopRight, int BottomLeft, int BottomRight)
		{
			double Max = Math.Min(Box.Width, Box.Height) / 2.0;
			double TL = Math.Max(0, Math.Min(Max, TopLeft));
			double TR = Math.Max(0, Math.Min(Max, TopRight));
			double BL = Math.Max(0, Math.Min(Max, BottomLeft));
			double BR = Math.Max(0, Math.Min(Max, BottomRight));
			double L = Box.Left, T = Box.Top, R = Box.Right, B = Box.Bottom;
			Path.StartFigure();
			if (TL > 0) Path.AddArc(L, T, TL * 2, TL * 2, 180, 90);
			Path.AddLine(L + TL, T, R - TR, T);
			if (TR > 0) Path.AddArc(R - TR * 2, T, TR * 2, TR * 2, 270, 90);
			Path.AddLine(R, T + TR, R, B - BR);
			if (BR > 0) Path.AddArc(R - BR * 2, B - BR * 2, BR * 2, BR * 2, 0, 90);
			Path.AddLine(R - BR, B, L + BL, B);
			if (BL > 0) Path.AddArc(L, B - BL * 2, BL * 2, BL * 2, 90, 90);
			Path.AddLine(L, B - BL, L, T + TL);
			Path.CloseFigure();
		}

		private static HCPath GetRoundRectanglePath(HCRectangle Box, double Ratio)
		{
			return GetRoundRectanglePath(Box, (int)Math.Round(Math.Min(Box.Width, Box.Height) * Ratio));
		}

		/// <summary>
		/// Fills a rectangle whose corner radius is Ratio of its smaller side; 0.5 gives a pill.
		/// </summary>
		public static void FillRoundRectangle(HCGraphics Canvas, HCBrush Brush, HCRectangle Box, double Ratio)
		{
			Canvas.FillPath(Brush, GetRoundRectanglePath(Box, Ratio));
		}

		/// <summary>
		/// Soft edge: fills a rounded rectangle with Inner inside and fades to Outer over the
		/// corner radius at its border, as a shadow behind a popup.
		/// </summary>
		public static void FillRoundRectangle(HCGraphics Canvas, HCColor Inner, HCColor Outer, HCRectangle Box, double Ratio)
		{
			if (Box.Width < 2 || Box.Height < 2) return;
			double Radius = Math.Max(1, Math.Min(Box.Width, Box.Height) * Ratio);
			using (GraphicsPath Path = GetRoundRectanglePath(Box, (int)Math.Round(Radius)).GetPath())
			using (PathGradientBrush Brush = new PathGradientBrush(Path))
			{
				Brush.CenterColor = Inner.ToWinColor();
				Brush.SurroundColors = new Color[] { Outer.ToWinColor() };
				Brush.FocusScales = new PointF((float)Math.Max(0, 1 - 2 * Radius / Box.Width), (float)Math.Max(0, 1 - 2 * Radius / Box.Height));
				Canvas.ToWinGraphics().FillPath(Brush, Path);
			}
		}

		public static void DrawRoundRectangle(HCGraphics Canvas, HCPen Pen, HCRectangle Box, double Ratio)
		{
			Canvas.DrawPath(Pen, GetRoundRectanglePath(Box, Ratio));
		}

		public static void FillPill(HCGraphics Canvas, HCBrush Brush, HCRectangle Box)
		{
			FillRoundRectangle(Canvas, Brush, Box, 0.5);
		}

		public static void DrawPill(HCGraphics Canvas, HCPen Pen, HCRectangle Box)
		{
			DrawRoundRectangle(Canvas, Pen, Box, 0.5);
		}

		/// <summary>
		/// Inner shadow of a sunken rectangle along its top and left edges, ShadowOffset deep.
		/// </summary>
		public static void FillCutout(HCGraphics Canvas, HCBrush Brush, HCRectangle Box)
		{
			FillCutout(Canvas, Brush, Box, ShadowOffset, ShadowOffset);
		}

		public static void FillCutout(HCGraphics Canvas, HCBrush Brush, HCRectangle Box, int OffsetX, int OffsetY)
		{
			HCPath Outer = new HCPath();
			Outer.AddRectangle(Box);
			HCPath Inner = new HCPath();
			Inner.AddRectangle(Box);
			Inner.AddRectangle(new HCRectangle(Box.Left + OffsetX, Box.Top + OffsetY, Box.Width, Box.Height));
			FillInside(Canvas, Brush, Outer, Inner);
		}

		public static void FillEllipseCutout(HCGraphics Canvas, HCBrush Brush, HCRectangle Box, int OffsetX, int OffsetY)
		{
			HCPath Outer = new HCPath();
			Outer.AddEllipse(Box);
			HCPath Inner = new HCPath();
			Inner.AddEllipse(Box);
			Inner.AddEllipse(new HCRectangle(Box.Left + OffsetX, Box.Top + OffsetY, Box.Width, Box.Height));
			FillInside(Canvas, Brush, Outer, Inner);
		}

		public static void FillPillCutout(HCGraphics Canvas, HCBrush Brush, HCRectangle Box, int OffsetX, int OffsetY)
		{
			int Radius = Math.Min(Box.Width, Box.Height) / 2;
			HCPath Inner = new HCPath();
			AddRoundRectangle(Inner, Box, Radius, Radius, Radius, Radius);
			AddRoundRectangle(Inner, new HCRectangle(Box.Left + OffsetX, Box.Top + OffsetY, Box.Width, Box.Height), Radius, Radius, Radius, Radius);
			FillInside(Canvas, Brush, GetRoundRectanglePath(Box, Radius), Inner);
		}

		/// <summary>
		/// Fills the part of the shape Outer where the two figures of Shapes do not overlap.
		/// </summary>
		private static void FillInside(HCGraphics Canvas, HCBrush Brush, HCPath Outer, HCPath Shapes)
		{
			Canvas.SaveState();
			Canvas.ClipPath(Outer, GraphicsClipTypes.Intersect);
			Canvas.FillPath(Brush, Shapes);
			Canvas.RestoreState();
		}

		/// <summary>
		/// Fills the background with a colour, leaving out the solid controls that paint over it.
		/// </summary>
		public static void Clear(HCGraphics Canvas, HCColor Color, HCControlList Controls)
		{
			Canvas.SaveState();
			if (Controls != null)
			{
				for (int i = 0; i < Controls.Count; i++)
				{
					HCControl Control = Controls[i];
					if (Control != null && Control.Visible && Control.IsSolid) Canvas.ClipRectangle(Control.Bounds, GraphicsClipTypes.Exclude);
				}
			}
			HCBrush Brush = new HCBrush(Color);
			Canvas.FillClip(Brush);
			Brush.Dispose();
			Canvas.RestoreState();
		}
		#endregion

		#region Curves
		/// <summary>
		/// Control point of a curve from A to B. AdjustX moves it along the line from its middle and
		/// AdjustY across it, both in percent of the line's length.
		/// </summary>
		public static HCPointD GetCPoint(HCPointD A, HCPointD B, double AdjustX, double AdjustY)
		{
			double DX = B.X - A.X, DY = B.Y - A.Y;
			double Length = Math.Sqrt(DX * DX + DY * DY);
			double X = Length / 2 + AdjustX * Length / 100;
			double Y = -AdjustY * Length / 100;
			double Angle = Tools.GetAngleRad(A.X, A.Y, B.X, B.Y);
			return new HCPointD(A.X + X * Math.Cos(Angle) - Y * Math.Sin(Angle), A.Y + X * Math.Sin(Angle) + Y * Math.Cos(Angle));
		}

		/// <summary>
		/// Point at T (0 to 1) of the quadratic curve from A to B with control point C.
		/// </summary>
		public static HCPointD GetQPoint(double T, HCPointD A, HCPointD C, HCPointD B)
		{
			double U = 1 - T;
			return new HCPointD(U * U * A.X + 2 * U * T * C.X + T * T * B.X, U * U * A.Y + 2 * U * T * C.Y + T * T * B.Y);
		}

		/// <summary>
		/// Number of straight pieces for a curve between two points: one per 5 pixels, 4 to 100.
		/// </summary>
		public static int GetCurveSteps(HCPointD A, HCPointD B)
		{
			double DX = B.X - A.X, DY = B.Y - A.Y;
			return Math.Max(4, Math.Min(100, (int)(Math.Sqrt(DX * DX + DY * DY) / 5)));
		}
		#endregion

		#region Text
		private static void DrawText(HCGraphics Canvas, string Text, HCFont Font, HCBrush Brush, HCRectangle Box, StringAlignment Align, StringAlignment LineAlign, bool Ellipsis, bool Wrap)
		{
			if (string.IsNullOrEmpty(Text) || Box.Width <= 0 || Box.Height <= 0) return;
			using (StringFormat Format = new StringFormat(StringFormat.GenericTypographic))
			{
				Format.Alignment = Align;
				Format.LineAlignment = LineAlign;
				Format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
				if (!Wrap) Format.FormatFlags |= StringFormatFlags.NoWrap;
				if (CyratroSettings.LanguageRTL) Format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
				Format.Trimming = Ellipsis ? StringTrimming.EllipsisCharacter : StringTrimming.Character;
				Canvas.DrawString(Text, Font, Brush, Box, Format);
			}
		}

		public static void DrawTextInCenter(HCGraphics Canvas, string Text, double Size, HCBrush Brush, HCRectangle Box)
		{
			DrawText(Canvas, Text, GetFont(Size), Brush, Box, StringAlignment.Center, StringAlignment.Center, false, false);
		}

		/// <summary>
		/// Text at the start of the line (the right with a right-to-left language), centred
		/// vertically.
		/// </summary>
		public static void DrawTextInCenterLeft(HCGraphics Canvas, string Text, double Size, HCBrush Brush, HCRectangle Box)
		{
			DrawText(Canvas, Text, GetFont(Size), Brush, Box, StringAlignment.Near, StringAlignment.Center, false, false);
		}

		public static void DrawBoldTextInCenter(HCGraphics Canvas, string Text, double Size, HCBrush Brush, HCRectangle Box)
		{
			DrawText(Canvas, Text, GetFontBold(Size), Brush, Box, StringAlignment.Center, StringAlignment.Center, false, false);
		}

		public static void DrawBoldTextInCenterLeft(HCGraphics Canvas, string Text, double Size, HCBrush Brush, HCRectangle Box)
		{
			DrawText(Canvas, Text, GetFontBold(Size), Brush, Box, StringAlignment.Near, StringAlignment.Center, false, false);
		}

		/// <summary>
		/// As DrawTextInCenter, ending text that does not fit with an ellipsis.
		/// </summary>
		public static void DrawEllipseTextInCenter(HCGraphics Canvas, string Text, double Size, HCBrush Brush, HCRectangle Box)
		{
			DrawText(Canvas, Text, GetFont(Size), Brush, Box, StringAlignment.Center, StringAlignment.Center, true, false);
		}

		public static void DrawEllipseTextInCenterLeft(HCGraphics Canvas, string Text, double Size, HCBrush Brush, HCRectangle Box)
		{
			DrawText(Canvas, Text, GetFont(Size), Brush, Box, StringAlignment.Near, StringAlignment.Center, true, false);
		}

		/// <summary>
		/// Text from the top-left corner, wrapped within the box.
		/// </summary>
		public static void DrawTextLeft(HCGraphics Canvas, string Text, double Size, HCBrush Brush, HCRectangle Box)
		{
			DrawText(Canvas, Text, GetFont(Size), Brush, Box, StringAlignment.Near, StringAlignment.Near, false, true);
		}

		public static void DrawPropertyName(HCGraphics Canvas, SolbeRia.Languages.LangText Text, bool Enabled, HCRectangle Box)
		{
			DrawEllipseTextInCenterLeft(Canvas, Text, TextHeight, ArtColors.GetTextBrush(false, false, !Enabled), Box);
		}

		/// <summary>
		/// Name in bold followed by the script id in a fainter colour, in one line.
		/// </summary>
		public static void DrawScriptId(HCGraphics Canvas, string Name, string ScriptId, double Size, HCBrush Brush, HCRectangle Box)
		{
			string First = Name ?? "";
			int Used = 0;
			if (First.Length > 0)
			{
				Used = (int)Math.Ceiling(Canvas.MeasureString(First + " ", GetFontBold(Size), 10000, SFormat).Width);
				DrawText(Canvas, First, GetFontBold(Size), Brush, Box, StringAlignment.Near, StringAlignment.Center, true, false);
			}
			if (!string.IsNullOrEmpty(ScriptId) && Used < Box.Width)
			{
				HCBrush Faint = new HCBrush(new HCColor(Brush.Color.A * 3 / 5, Brush.Color));
				DrawText(Canvas, ScriptId, GetFont(Size), Faint, new HCRectangle(Box.Left + Used, Box.Top, Box.Width - Used, Box.Height), StringAlignment.Near, StringAlignment.Center, true, false);
				Faint.Dispose();
			}
		}

		/// <summary>
		/// Draws text from a point within a width. Wrap breaks it into lines; RightToLeft sets the
		/// reading order.
		/// </summary>
		public static void RenderText(HCGraphics Canvas, string Text, HCFont Font, HCBrush Brush, int X, int Y, int Width, HAligns Align, bool Wrap, bool RightToLeft)
		{
			if (string.IsNullOrEmpty(Text) || Width <= 0) return;
			using (StringFormat Format = RenderFormat(Align, Wrap, RightToLeft))
			{
				HCSizeD Size = Canvas.MeasureString(Text, Font, Width, Format);
				Canvas.DrawString(Text, Font, Brush, new HCRectangle(X, Y, Width, (int)Math.Ceiling(Size.Height) + 1), Format);
			}
		}

		/// <summary>
		/// Size RenderText takes for wrapped text within a width.
		/// </summary>
		public static HCSizeD MeasureRenderText(HCGraphics Canvas, string Text, HCFont Font, int Width)
		{
			if (string.IsNullOrEmpty(Text)) return new HCSizeD(0, 0);
			using (StringFormat Format = RenderFormat(HAligns.Left, true, false))
			{
				return Canvas.MeasureString(Text, Font, Width, Format);
			}
		}

		private static StringFormat RenderFormat(HAligns Align, bool Wrap, bool RightToLeft)
		{
			StringFormat Format = new StringFormat(StringFormat.GenericTypographic);
			Format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			if (!Wrap) Format.FormatFlags |= StringFormatFlags.NoWrap;
			if (RightToLeft) Format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
			// With right-to-left reading Near is the right edge, so the side is turned round.
			bool Right = Align == HAligns.Right;
			if (RightToLeft && Align != HAligns.Center) Right = !Right;
			Format.Alignment = Align == HAligns.Center ? StringAlignment.Center : (Right ? StringAlignment.Far : StringAlignment.Near);
			return Format;
		}

		/// <summary>
		/// Size of bold text wrapped within a width, rounded up to whole pixels.
		/// </summary>
		public static HCSize MeasureBoldTextBox(HCGraphics Canvas, string Text, double Size, int Width)
		{
			if (string.IsNullOrEmpty(Text)) return new HCSize(0, 0);
			HCSizeD S = Canvas.MeasureString(Text, GetFontBold(Size), Width, SFormat);
			return new HCSize((int)Math.Ceiling(S.Width), (int)Math.Ceiling(S.Height));
		}

		/// <summary>
		/// Banner with an error message across the top of an area, starting at X and Y.
		/// </summary>
		public static void DrawError(HCGraphics Canvas, string Text, int X, int Y, int Width)
		{
			DrawBanner(Canvas, Text, IconColors.RedBrush, new HCRectangle(X, Y, Width - X, 0));
		}

		/// <summary>
		/// Banner with information across the top of an area.
		/// </summary>
		public static void DrawInfo(HCGraphics Canvas, string Text, int Width)
		{
			DrawBanner(Canvas, Text, IconColors.BlueBrush, new HCRectangle(0, 0, Width, 0));
		}

		private static void DrawBanner(HCGraphics Canvas, string Text, HCBrush Back, HCRectangle Line)
		{
			if (string.IsNullOrEmpty(Text) || Line.Width <= Gap * 2) return;
			HCFont Font = GetFont(TextHeight);
			int Height = (int)Math.Ceiling(MeasureRenderText(Canvas, Text, Font, Line.Width - Gap * 2).Height) + Gap * 2;
			Canvas.FillFlatRectangle(Back, new HCRectangle(Line.Left, Line.Top, Line.Width, Height));
			RenderText(Canvas, Text, Font, HCBrush.White, Line.Left + Gap, Line.Top + Gap, Line.Width - Gap * 2, HAligns.Left, true, CyratroSettings.LanguageRTL);
		}
		#endregion

		#region Buttons
		private static bool IsPressed(PushButtonState State)
		{
			switch (State)
			{
				case PushButtonState.Pressed:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Face of a button in a state; a flat button has no face when at rest.
		/// </summary>
		private static HCBrush FaceBrush(PushButtonState State, bool Flat)
		{
			if (IsPressed(State)) return ArtColors.PressBrush;
			switch (State)
			{
				case PushButtonState.Over:
				case PushButtonState.ControlOver:
					return ArtColors.OverBrush;
				case PushButtonState.Focus:
				case PushButtonState.ControlFocus:
					return ArtColors.FocusBrush;
				case PushButtonState.Highlight:
					return ArtColors.HighlightBrush;
				case PushButtonState.Disabled:
					return Flat ? null : ArtColors.CurrentGUI.GetDisabledBrush(200);
			}
			return Flat ? null : ArtColors.ControlBrush;
		}

		private static HCPen EdgePen(PushButtonState State)
		{
			HCBrush Face = FaceBrush(State, false);
			if (Face == ArtColors.OverBrush) return ArtColors.CurrentGUI.ButtonOverBorder;
			if (Face == ArtColors.FocusBrush || Face == ArtColors.HighlightBrush) return ArtColors.CurrentGUI.ButtonFocusBorder;
			return ArtColors.ButtonFaceBorder;
		}

		/// <summary>
		/// Rounded button with a shadow ShadowOffset below and to the right; pressed, it sinks
		/// onto its shadow.
		/// </summary>
		public static void DrawButton(HCGraphics Canvas, HCRectangle Box, PushButtonState State)
		{
			int S = ShadowOffset;
			HCRectangle Face = new HCRectangle(Box.Left, Box.Top, Box.Width - S, Box.Height - S);
			if (Face.Width <= 0 || Face.Height <= 0) return;
			int Radius = Math.Max(2, Math.Min(Face.Width, Face.Height) / 6);
			if (IsPressed(State))
			{
				Face = new HCRectangle(Box.Left + S, Box.Top + S, Face.Width, Face.Height);
			}
			else
			{
				Canvas.FillPath(ArtColors.LightShadowBrush, GetRoundRectanglePath(new HCRectangle(Box.Left + S, Box.Top + S, Face.Width, Face.Height), Radius));
			}
			HCPath Path = GetRoundRectanglePath(Face, Radius);
			Canvas.FillPath(FaceBrush(State, false), Path);
			Canvas.DrawPath(EdgePen(State), Path);
		}

		/// <summary>
		/// Button without edge or shadow; at rest nothing is drawn.
		/// </summary>
		public static void DrawFlatButton(HCGraphics Canvas, HCRectangle Box, PushButtonState State)
		{
			HCBrush Face = FaceBrush(State, true);
			if (Face != null) Canvas.FillFlatRectangle(Face, Box);
		}

		/// <summary>
		/// Square-cornered button with an edge.
		/// </summary>
		public static void DrawRecButton(HCGraphics Canvas, HCRectangle Box, PushButtonState State)
		{
			Canvas.FillRectangle(FaceBrush(State, false), Box);
			Canvas.DrawRectangle(EdgePen(State), Box);
		}

		public static void DrawCircleButton(HCGraphics Canvas, HCRectangle Box, PushButtonState State)
		{
			Canvas.FillEllipse(FaceBrush(State, false), Box);
			Canvas.DrawEllipse(EdgePen(State), Box);
		}

		/// <summary>
		/// Tick mark filling the box, drawn only when Value is true.
		/// </summary>
		public static void DrawCheck(HCGraphics Canvas, bool Value, HCRectangle Box, HCBrush Brush)
		{
			if (!Value) return;
			double L = Box.Left, T = Box.Top, W = Box.Width, H = Box.Height;
			HCPath Tick = new HCPath();
			Tick.StartFigure();
			Tick.AddLine(L + W * 0.08, T + H * 0.52, L + W * 0.22, T + H * 0.38);
			Tick.AddLine(L + W * 0.22, T + H * 0.38, L + W * 0.40, T + H * 0.56);
			Tick.AddLine(L + W * 0.40, T + H * 0.56, L + W * 0.78, T + H * 0.16);
			Tick.AddLine(L + W * 0.78, T + H * 0.16, L + W * 0.92, T + H * 0.30);
			Tick.AddLine(L + W * 0.92, T + H * 0.30, L + W * 0.40, T + H * 0.84);
			Tick.CloseFigure();
			Canvas.FillPath(Brush, Tick);
		}

		/// <summary>
		/// Tick in the text colour of an item, white-on-colour when Over.
		/// </summary>
		public static void DrawCheck(HCGraphics Canvas, bool Value, HCRectangle Box, bool Over)
		{
			DrawCheck(Canvas, Value, Box, ArtColors.GetTextBrush(Over, false, false));
		}

		/// <summary>
		/// Small round badge marking an item: a tick, an error, a key, new, pro, or a count of 0
		/// or 1. None and Nothing draw nothing.
		/// </summary>
		public static void DrawAddition(HCGraphics Canvas, Additions Addition, HCRectangle Box)
		{
			HCBrush Back;
			string Mark;
			switch (Addition)
			{
				case Additions.Check:
					Canvas.FillEllipse(IconColors.GreenBrush, Box);
					DrawCheck(Canvas, true, new HCRectangle(Box.Left + Box.Width / 5, Box.Top + Box.Height / 5, Box.Width * 3 / 5, Box.Height * 3 / 5), HCBrush.White);
					return;
				case Additions.ContainsNew:
					Canvas.FillEllipse(IconColors.OrangeBrush, new HCRectangle(Box.Left + Box.Width / 4, Box.Top + Box.Height / 4, Box.Width / 2, Box.Height / 2));
					return;
				case Additions.Error: Back = IconColors.RedBrush; Mark = "!"; break;
				case Additions.Key: Back = IconColors.YellowBrush; Mark = "K"; break;
				case Additions.New: Back = IconColors.OrangeBrush; Mark = "N"; break;
				case Additions.Pro: Back = IconColors.PurpleBrush; Mark = "P"; break;
				case Additions.Zero: Back = ArtColors.ControlDarkBrush; Mark = "0"; break;
				case Additions.One: Back = IconColors.BlueBrush; Mark = "1"; break;
				default: return;
			}
			Canvas.FillEllipse(Back, Box);
			DrawBoldTextInCenter(Canvas, Mark, Box.Height * 0.7f, HCBrush.White, Box);
		}
		#endregion

		#region Images and video
		/// <summary>
		/// Play mark in the middle of a video's box; Backdrop puts a dark disc behind it.
		/// </summary>
		public static void DrawVideoPlay(HCGraphics Canvas, HCRectangle Box, bool Backdrop)
		{
			int Size = Math.Min(Box.Width, Box.Height) / 3;
			if (Size < 4) return;
			int CX = Box.Left + Box.Width / 2, CY = Box.Top + Box.Height / 2;
			if (Backdrop) Canvas.FillEllipse(ArtColors.DarkShadowBrush, new HCRectangle(CX - Size, CY - Size, Size * 2, Size * 2));
			HCPath Play = new HCPath();
			Play.StartFigure();
			Play.AddLine(CX - Size * 0.4, CY - Size * 0.6, CX + Size * 0.6, CY);
			Play.AddLine(CX + Size * 0.6, CY, CX - Size * 0.4, CY + Size * 0.6);
			Play.CloseFigure();
			Canvas.FillPath(HCBrush.White, Play);
		}

		/// <summary>
		/// Dark box with a play mark, standing for a video that has no picture yet.
		/// </summary>
		public static void DrawBlankVideo(HCGraphics Canvas, HCRectangle Box)
		{
			Canvas.FillFlatRectangle(HCBrush.VeryDarkGray, Box);
			DrawVideoPlay(Canvas, Box, true);
		}

		/// <summary>
		/// Draws an image in the middle of a box, scaled down to fit when it is larger.
		/// </summary>
		public static void DrawImageInCentre(HCGraphics Canvas, HCImage Image, HCRectangle Box)
		{
			if (Image == null) return;
			Canvas.DrawImage(Image, CentreBox(Image, Box));
		}

		public static void DrawImageCentredDisabled(HCGraphics Canvas, HCImage Image, HCRectangle Box, float Opacity)
		{
			if (Image == null) return;
			Canvas.DrawImage(Image, CentreBox(Image, Box), 0, 0, Image.Width, Image.Height, Opacity);
		}

		/// <summary>
		/// Draws an image faded to Opacity (0 to 1) over the whole box.
		/// </summary>
		public static void DrawImageDisabled(HCGraphics Canvas, HCImage Image, HCRectangle Box, float Opacity = 0.3f)
		{
			if (Image == null) return;
			Canvas.DrawImage(Image, Box, 0, 0, Image.Width, Image.Height, Opacity);
		}

		private static HCRectangle CentreBox(HCImage Image, HCRectangle Box)
		{
			double Scale = Math.Min(1, Math.Min((double)Box.Width / Math.Max(1, Image.Width), (double)Box.Height / Math.Max(1, Image.Height)));
			int W = (int)Math.Round(Image.Width * Scale), H = (int)Math.Round(Image.Height * Scale);
			return new HCRectangle(Box.Left + (Box.Width - W) / 2, Box.Top + (Box.Height - H) / 2, W, H);
		}

		/// <summary>
		/// Draws a background image. MovieBox is the movie shown at its zoom, Width and Height the
		/// movie's own size, so the image keeps the movie's zoom. While editing the image fills
		/// MovieBox, otherwise all of Bounds. The scale's name tells the placement: Fit keeps the
		/// whole image in view, Fill covers the area, Stretch fills it exactly, Tile, Tiled and
		/// Repeat repeat it, and Top, Bottom, Left and Right pick the side it keeps to.
		/// </summary>
		public static void DrawBackImageScale(HCGraphics Canvas, HCImage Image, HCRectangle MovieBox, int Width, int Height, HCRectangle Bounds, BackImageScale Scale, bool Edit)
		{
			if (Image == null || Scale == BackImageScale.None || Scale == BackImageScale.Transparent) return;
			HCRectangle Area = Edit ? MovieBox : Bounds;
			if (Area.Width <= 0 || Area.Height <= 0) return;
			double Zoom = Width > 0 ? (double)MovieBox.Width / Width : 1;
			double IW = Image.Width * Zoom, IH = Image.Height * Zoom;
			if (IW < 1 || IH < 1) return;
			string Name = Scale.ToString().ToLowerInvariant();
			Canvas.SaveState();
			Canvas.ClipRectangle(Area, GraphicsClipTypes.Intersect);
			if (Name.StartsWith("tile") || Name.StartsWith("repeat"))
			{
				bool AlongX = Name != "repeaty" && Name != "tilevertical";
				bool AlongY = Name != "repeatx" && Name != "tilehorizontal";
				for (double Y = Area.Top; Y < Area.Bottom; Y += IH)
				{
					for (double X = Area.Left; X < Area.Right; X += IW)
					{
						Canvas.DrawImage(Image, X, Y, IW, IH);
						if (!AlongX) break;
					}
					if (!AlongY) break;
				}
			}
			else if (Name == "stretch")
			{
				Canvas.DrawImage(Image, Area);
			}
			else
			{
				if (Name.StartsWith("fit") || Name.StartsWith("fill") || Name == "autofill")
				{
					double Fit = Math.Min(Area.Width / IW, Area.Height / IH);
					double Fill = Math.Max(Area.Width / IW, Area.Height / IH);
					double Factor = Name.StartsWith("fit") ? Fit : Fill;
					IW *= Factor;
					IH *= Factor;
				}
				double Across = Name.Contains("left") ? 0 : (Name.Contains("right") ? 1 : 0.5);
				double Down = Name.Contains("top") ? 0 : (Name.Contains("bottom") ? 1 : 0.5);
				Canvas.DrawImage(Image, Area.Left + (Area.Width - IW) * Across, Area.Top + (Area.Height - IH) * Down, IW, IH);
			}
			Canvas.RestoreState();
		}
		#endregion
	}
}
