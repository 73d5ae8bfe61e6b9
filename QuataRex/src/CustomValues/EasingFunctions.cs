/*
 * Each call maps a position, normally 0..1, to an eased value through a formula picked by a switch
 * on the curve type; no state is kept between calls. The two-argument overload gives the full
 * curve. The three-argument overload blends that curve with the straight line by a percentage
 * strength. The three bounce curves share the private OutBounce helper.
 */
using System;

namespace QuataRex.CustomValues
{
	/// <summary>
	/// Maps a position 0..1 through an easing curve; the same curves the HTML export writes as
	/// script.
	/// </summary>
	public static class EasingFunctions
	{
		/// <summary>
		/// Full-strength easing of Pos.
		/// </summary>
		public static double Calculate(EasingTypes Type, double Pos)
		{
			// Linear and Custom have no case, so they fall through to the final return and give
			// Pos unchanged.
			switch (Type)
			{
				case EasingTypes.EaseInQuad: return Pos * Pos;
				case EasingTypes.EaseOutQuad: return -Pos * (Pos - 2);
				case EasingTypes.EaseInOutQuad:
					// In-out curves double Pos so the first half runs the "in" shape at half
					// height, then shift Pos and mirror it to finish at 1; e.g. Pos .75 becomes
					// 1.5, then .5, giving -.5 * (.5 * -1.5 - 1) = .875.
					Pos /= .5;
					if (Pos < 1) { return .5 * Pos * Pos; }
					Pos--;
					return -.5 * (Pos * (Pos - 2) - 1);
				case EasingTypes.EaseInCubic: return Pos * Pos * Pos;
				case EasingTypes.EaseOutCubic: Pos -= 1; return Pos * Pos * Pos + 1;
				case EasingTypes.EaseInOutCubic:
					Pos /= .5;
					if (Pos < 1) { return .5 * Pos * Pos * Pos; }
					Pos -= 2;
					return .5 * (Pos * Pos * Pos + 2);
				case EasingTypes.EaseInQuart: return Pos * Pos * Pos * Pos;
				case EasingTypes.EaseOutQuart: Pos -= 1; return -(Pos * Pos * Pos * Pos - 1);
				case EasingTypes.EaseInOutQuart:
					Pos /= .5;
					if (Pos < 1) { return .5 * Pos * Pos * Pos * Pos; }
					Pos -= 2;
					return -.5 * (Pos * Pos * Pos * Pos - 2);
				case EasingTypes.EaseInQuint: return Pos * Pos * Pos * Pos * Pos;
				case EasingTypes.EaseOutQuint: Pos -= 1; return Pos * Pos * Pos * Pos * Pos + 1;
				case EasingTypes.EaseInOutQuint:
					Pos /= .5;
					if (Pos < 1) { return .5 * Pos * Pos * Pos * Pos * Pos; }
					Pos -= 2;
					return .5 * (Pos * Pos * Pos * Pos * Pos + 2);
				case EasingTypes.EaseInSine: return -Math.Cos(Pos * (Math.PI / 2)) + 1;
				case EasingTypes.EaseOutSine: return Math.Sin(Pos * (Math.PI / 2));
				case EasingTypes.EaseInOutSine: return -.5 * (Math.Cos(Math.PI * Pos) - 1);
				// The end is returned directly because the formula at Pos 0 gives 2^-10, about
				// .001, not 0.
				case EasingTypes.EaseInExpo: return Pos == 0 ? 0 : Math.Pow(2, 10 * (Pos - 1));
				case EasingTypes.EaseOutExpo: return Pos == 1 ? 1 : -Math.Pow(2, -10 * Pos) + 1;
				case EasingTypes.EaseInOutExpo:
					if (Pos == 0) { return 0; }
					if (Pos == 1) { return 1; }
					Pos /= .5;
					if (Pos < 1) { return .5 * Math.Pow(2, 10 * (Pos - 1)); }
					Pos--;
					return .5 * (-Math.Pow(2, -10 * Pos) + 2);
				case EasingTypes.EaseInCirc: return -(Math.Sqrt(1 - Pos * Pos) - 1);
				case EasingTypes.EaseOutCirc: Pos -= 1; return Math.Sqrt(1 - Pos * Pos);
				case EasingTypes.EaseInOutCirc:
					Pos /= .5;
					if (Pos < 1) { return -.5 * (Math.Sqrt(1 - Pos * Pos) - 1); }
					Pos -= 2;
					return .5 * (Math.Sqrt(1 - Pos * Pos) + 1);
				case EasingTypes.EaseInElastic:
				{
					// The ends are returned as given so the curve meets 0 and 1 exactly; S works
					// out to P / 4, a phase shift of .075.
					if (Pos == 0 || Pos == 1) { return Pos; }
					double P = .3;
					double S = P / (2 * Math.PI) * Math.Asin(1);
					Pos -= 1;
					return -(Math.Pow(2, 10 * Pos) * Math.Sin((Pos - S) * (2 * Math.PI) / P));
				}
				case EasingTypes.EaseOutElastic:
				{
					if (Pos == 0 || Pos == 1) { return Pos; }
					double P = .3;
					double S = P / (2 * Math.PI) * Math.Asin(1);
					return Math.Pow(2, -10 * Pos) * Math.Sin((Pos - S) * (2 * Math.PI) / P) + 1;
				}
				case EasingTypes.EaseInOutElastic:
				{
					if (Pos == 0) { return 0; }
					Pos /= .5;
					// After doubling, a Pos of 2 is the input 1, the end of the curve.
					if (Pos == 2) { return 1; }
					double P = .3 * 1.5;
					double S = P / (2 * Math.PI) * Math.Asin(1);
					Pos -= 1;
					if (Pos < 0) { return -.5 * (Math.Pow(2, 10 * Pos) * Math.Sin((Pos - S) * (2 * Math.PI) / P)); }
					return Math.Pow(2, -10 * Pos) * Math.Sin((Pos - S) * (2 * Math.PI) / P) * .5 + 1;
				}
				case EasingTypes.EaseInBack:
				{
					// S sets the overshoot: the curve dips below 0 before rising, e.g. Pos .5
					// gives .25 * (2.70158 * .5 - 1.70158), about -.088.
					double S = 1.70158;
					return Pos * Pos * ((S + 1) * Pos - S);
				}
				case EasingTypes.EaseOutBack:
				{
					double S = 1.70158;
					Pos -= 1;
					return Pos * Pos * ((S + 1) * Pos + S) + 1;
				}
				case EasingTypes.EaseInOutBack:
				{
					double S = 1.70158 * 1.525;
					Pos /= .5;
					if (Pos < 1) { return .5 * (Pos * Pos * ((S + 1) * Pos - S)); }
					Pos -= 2;
					return .5 * (Pos * Pos * ((S + 1) * Pos + S) + 2);
				}
				// The "in" bounce is the "out" bounce reversed in both time and value.
				case EasingTypes.EaseInBounce: return 1 - OutBounce(1 - Pos);
				case EasingTypes.EaseOutBounce: return OutBounce(Pos);
				case EasingTypes.EaseInOutBounce:
					if (Pos < .5) { return (1 - OutBounce(1 - Pos * 2)) * .5; }
					return OutBounce(Pos * 2 - 1) * .5 + .5;
			}
			return Pos;
		}

		/// <summary>
		/// Strength is a percentage: 40 blends 60% of the straight line with 40% of the curve.
		/// </summary>
		public static double Calculate(EasingTypes Type, double Pos, double Strength)
		{
			// Between 0 and 100 the two weights add up to 1; e.g. EaseInQuad at strength 40 and
			// Pos .5 gives .6 * .5 + .4 * .25 = .4.
			if (Strength >= 100)
			{
				return Calculate(Type, Pos);
			}
			if (Strength <= 0)
			{
				return Pos;
			}
			return (1 - .01 * Strength) * Pos + .01 * Strength * Calculate(Type, Pos);
		}

		private static double OutBounce(double Pos)
		{
			// Four parabola arcs with factor 7.5625 (2.75 squared), each later one centred on its
			// span and lifted nearer 1; at Pos 1 the last arc gives 7.5625 * (.125 / 2.75)^2 +
			// .984375 = 1.
			if (Pos < 1 / 2.75) { return 7.5625 * Pos * Pos; }
			if (Pos < 2 / 2.75) { Pos -= 1.5 / 2.75; return 7.5625 * Pos * Pos + .75; }
			if (Pos < 2.5 / 2.75) { Pos -= 2.25 / 2.75; return 7.5625 * Pos * Pos + .9375; }
			Pos -= 2.625 / 2.75;
			return 7.5625 * Pos * Pos + .984375;
		}
	}
}
