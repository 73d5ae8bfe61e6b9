/*
 * Converts between RGB and 0..255 HSL bytes and draws a disc where each pixel's angle from the
 * centre sets the hue and its distance sets the saturation, all at the current lightness.
 * MakeImage caches the disc and rebuilds it only when the diameter or the lightness changes.
 * OnRender draws that picture plus a marker for the current hue and saturation. Mouse presses and
 * drags go through Pick, which reads hue and saturation from the pointer and raises
 * OnColorChanged; setting the properties does not raise it.
 */
using System;
using SolbeRia;
using SolbeRia.Art;

namespace QuataRex.Controls
{
	/// <summary>
	/// Hue and saturation wheel at the current lightness: hue is the angle, saturation the distance
	/// from the centre. Hue, Saturation and Lightness are 0..255; clicking or dragging picks a colour.
	/// </summary>
	public class ColorWheel : HCControl
	{
		private byte MyHue;
		private byte MySaturation;
		/// <summary>
		/// Starts at 128, so the first wheel shows near full-strength hues at the rim, not an
		/// all-black or all-white disc.
		/// </summary>
		private byte MyLightness = 128;
		/// <summary>
		/// Written only by the Color setter and read only by the Color getter; wheel picks keep it.
		/// </summary>
		private int MyAlpha = 255;
		private HCImage MyImage;
		/// <summary>
		/// The size and lightness MakeImage last built for; -1 makes the first render build the
		/// picture.
		/// </summary>
		private int MyImageSize = -1;
		private byte MyImageLightness;
		/// <summary>
		/// Set on mouse down and cleared on mouse up; drags pick only while it is set.
		/// </summary>
		private bool MyDragging;

		public event VObject OnColorChanged;

		public ColorWheel()
		{
			Cursor = HCCursor.Hand;
		}

		public byte Hue
		{
			get { return MyHue; }
			set { MyHue = value; Invalidate(); }
		}

		public byte Saturation
		{
			get { return MySaturation; }
			set { MySaturation = value; Invalidate(); }
		}

		public byte Lightness
		{
			get { return MyLightness; }
			set { MyLightness = value; Invalidate(); }
		}

		/// <summary>The colour at the current hue, saturation and lightness; the alpha is kept from the last colour set.</summary>
		public HCColor Color
		{
			get { return FromHSL(MyAlpha, MyHue, MySaturation, MyLightness); }
			set
			{
				MyAlpha = value.A;
				// Standard RGB to HSL on 0..1 values, e.g. pure red (255,0,0): Max 1, Min 0, L
				// 0.5, D 1, S = D/(Max+Min) = 1, H 0, giving hue 0, saturation 255, lightness 128.
				double R = value.R / 255.0, G = value.G / 255.0, B = value.B / 255.0;
				double Max = Math.Max(R, Math.Max(G, B));
				double Min = Math.Min(R, Math.Min(G, B));
				double L = (Max + Min) / 2;
				double H = 0, S = 0;
				double D = Max - Min;
				if (D > 0)
				{
					S = L > 0.5 ? D / (2 - Max - Min) : D / (Max + Min);
					// Adding 6 when G < B keeps H non-negative, e.g. magenta (255,0,255):
					// (0-1)/1+6 = 5, then 5/6 of the circle.
					if (Max == R) H = (G - B) / D + (G < B ? 6 : 0);
					else if (Max == G) H = (B - R) / D + 2;
					else H = (R - G) / D + 4;
					H /= 6;
				}
				MyHue = ToByte(H);
				MySaturation = ToByte(S);
				MyLightness = ToByte(L);
				Invalidate();
			}
		}

		private static byte ToByte(double Value)
		{
			// Scales 0..1 to 0..255 with rounding; the clamp keeps results slightly past either
			// end from wrapping in the byte cast.
			return (byte)Math.Max(0, Math.Min(255, Math.Round(Value * 255)));
		}

		/// <summary>Colour from hue, saturation and lightness in 0..255.</summary>
		public static HCColor FromHSL(int Alpha, int Hue, int Saturation, int Lightness)
		{
			double H = Hue / 255.0, S = Saturation / 255.0, L = Lightness / 255.0;
			// With no saturation all three channels equal the lightness, a grey.
			if (S == 0) return new HCColor(Alpha, ToByte(L), ToByte(L), ToByte(L));
			double Q = L < 0.5 ? L * (1 + S) : L + S - L * S;
			double P = 2 * L - Q;
			// Red samples the hue a third of a turn ahead and blue a third behind; HueToRGB wraps
			// those shifted values back into 0..1.
			return new HCColor(Alpha, ToByte(HueToRGB(P, Q, H + 1.0 / 3)), ToByte(HueToRGB(P, Q, H)), ToByte(HueToRGB(P, Q, H - 1.0 / 3)));
		}

		private static double HueToRGB(double P, double Q, double T)
		{
			if (T < 0) T += 1;
			if (T > 1) T -= 1;
			// A piecewise ramp: it climbs from P to Q over the first sixth, holds Q until one
			// half, falls back to P by two thirds, and stays at P after that.
			if (T < 1.0 / 6) return P + (Q - P) * 6 * T;
			if (T < 0.5) return Q;
			if (T < 2.0 / 3) return P + (Q - P) * (2.0 / 3 - T) * 6;
			return P;
		}

		private int Diameter
		{
			// One less than the shorter side but never below 1, so the bitmap always has a
			// positive size.
			get { return Math.Max(1, Math.Min(Width, Height) - 1); }
		}

		/// <summary>Builds the wheel picture for the current size and lightness.</summary>
		private void MakeImage()
		{
			int Size = Diameter;
			// Cache hit: the size and lightness match the last build.
			if (MyImage != null && MyImageSize == Size && MyImageLightness == MyLightness) return;
			if (MyImage != null) MyImage.Dispose();
			MyImage = new HCImage(Size, Size);
			System.Drawing.Bitmap Bitmap = MyImage.ToNative();
			double Radius = Size / 2.0;
			for (int Y = 0; Y < Size; Y++)
				for (int X = 0; X < Size; X++)
				{
					// Measures from pixel centres, so the disc is symmetric about its middle.
					double DX = X + 0.5 - Radius, DY = Y + 0.5 - Radius;
					double Distance = Math.Sqrt(DX * DX + DY * DY);
					if (Distance > Radius) continue;
					// DY is negated because screen Y grows downward, so the hue rises
					// counter-clockwise from the right: a pixel straight above the centre gives
					// atan2(+,0) = π/2, i.e. 0.25, about hue 64.
					double Angle = Math.Atan2(-DY, DX) / (2 * Math.PI);
					if (Angle < 0) Angle += 1;
					// Saturation grows linearly from grey at the centre to full at the rim.
					HCColor C = FromHSL(255, ToByte(Angle), ToByte(Distance / Radius), MyLightness);
					Bitmap.SetPixel(X, Y, System.Drawing.Color.FromArgb(C.A, C.R, C.G, C.B));
				}
			MyImageSize = Size;
			MyImageLightness = MyLightness;
		}

		private void Pick(int X, int Y)
		{
			double Radius = Diameter / 2.0;
			double DX = X - Radius, DY = Y - Radius;
			// Capped at the radius, so a drag outside the disc still picks the rim's full
			// saturation.
			double Distance = Math.Min(Radius, Math.Sqrt(DX * DX + DY * DY));
			double Angle = Math.Atan2(-DY, DX) / (2 * Math.PI);
			if (Angle < 0) Angle += 1;
			MyHue = ToByte(Angle);
			MySaturation = ToByte(Radius > 0 ? Distance / Radius : 0);
			Invalidate();
			if (OnColorChanged != null) OnColorChanged(this);
		}

		public override void OnMouseDown(HCMouseEvent e)
		{
			MyDragging = true;
			Pick(e.X, e.Y);
		}

		public override void OnMouseDrag(HCMouseEvent e)
		{
			if (MyDragging) Pick(e.X, e.Y);
			base.OnMouseDrag(e);
		}

		public override void OnMouseUp(HCMouseEvent e)
		{
			MyDragging = false;
		}

		public override void Dispose()
		{
			if (MyImage != null) MyImage.Dispose();
			MyImage = null;
			base.Dispose();
		}

		public override void OnRender(HCEvent e)
		{
			MakeImage();
			int Size = Diameter;
			e.Graphics.DrawImage(MyImage, new HCRectangle(0, 0, Size, Size));
			e.Graphics.DrawEllipse(ArtColors.BorderPen, new HCRectangle(0, 0, Size, Size));
			double Radius = Size / 2.0;
			// Inverse of Pick's mapping; the sine is subtracted to match the flipped Y there.
			double Angle = MyHue / 255.0 * 2 * Math.PI;
			double Distance = MySaturation / 255.0 * Radius;
			int MX = (int)Math.Round(Radius + Math.Cos(Angle) * Distance);
			int MY = (int)Math.Round(Radius - Math.Sin(Angle) * Distance);
			// At least 6 pixels, growing as 1/25 of the wheel.
			int Mark = Math.Max(6, Size / 25);
			// Black on light wheels and white on dark ones, so the marker stays visible.
			e.Graphics.DrawEllipse(MyLightness > 128 ? HCPen.Black : HCPen.White, new HCRectangle(MX - Mark / 2, MY - Mark / 2, Mark, Mark));
			base.OnRender(e);
		}
	}
}
