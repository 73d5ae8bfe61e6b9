/*
 * Small value types that each wrap one string or double, so folder paths, CSS text, angles and
 * easing amounts are distinct types that still compare, hash and convert through that single inner
 * value. CurveDetails is the odd one out: GetCurve turns two end points and a signed bend
 * percentage into the centre, radius, start angle and sweep of a circular arc. Degrees keeps
 * angles in [0, 360) through its constructors and its + and − operators, but its Value setter
 * stores whatever it is given unchanged.
 */
namespace QuataRex.CustomValues
{
    using SolbeRia;
    using SolbeRia.Art;
    using System;


    public struct Folder
    {
        /// <summary>
        /// Wrapped text. A default Folder holds null here, and GetHashCode dereferences it, so
        /// hashing needs a value to have been set.
        /// </summary>
        private String MyValue;
        public Folder(String NewValue)
        {
            this.MyValue = NewValue;
        }

        public String Value
        {
            get
            {
                return this.MyValue;
            }
            set
            {
                this.MyValue = value;
            }
        }
        /// <summary>
        /// Equal Folders have equal strings, so delegating to the string hash keeps dictionary and
        /// set lookups consistent with Equals and ==.
        /// </summary>
        public override int GetHashCode()
        {
            return this.MyValue.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            if (obj is Folder)
            {
                // Uses string ==, an ordinal, case-sensitive comparison. An argument that is null
                // or not a Folder fails the type test and returns false.
                return ((Folder)obj).Value == this.MyValue;
            }
            else
            {
                return false;
            }
        }
        public static bool operator ==(Folder x, Folder y)
        {
            return (x.Value == y.Value);
        }
        public static bool operator !=(Folder x, Folder y)
        {
            return !(x.Value == y.Value);
        }
        /// <summary>
        /// The implicit conversion lets a Folder go anywhere a String is expected without calling
        /// .Value.
        /// </summary>
        public static implicit operator String(Folder x)
        {
            return x.Value;
        }
        public override string ToString()
        {
            return this.MyValue;
        }
    }
    public struct CSS
    {
        /// <summary>
        /// Same pattern as Folder: the CSS text, null in a default-constructed CSS value, which the
        /// hash and ToString then pass through or dereference.
        /// </summary>
        private String MyValue;
        public CSS(String NewValue)
        {
            this.MyValue = NewValue;
        }

        public String Value
        {
            get
            {
                return this.MyValue;
            }
            set
            {
                this.MyValue = value;
            }
        }
        public override int GetHashCode()
        {
            return this.MyValue.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            if (obj is CSS)
            {
                return ((CSS)obj).Value == this.MyValue;
            }
            else
            {
                return false;
            }
        }
        public static bool operator ==(CSS x, CSS y)
        {
            return (x.Value == y.Value);
        }
        public static bool operator !=(CSS x, CSS y)
        {
            return !(x.Value == y.Value);
        }
        public static implicit operator String(CSS x)
        {
            return x.Value;
        }
        public override string ToString()
        {
            return this.MyValue;
        }
    }

    public class CurveDetails
    {



        /// <summary>
        /// Filled by GetCurve. The Zoom variants CenterZoom and RadiusZoom are left untouched
        /// there.
        /// </summary>
        public HCPointD Center;
        public HCPointD CenterZoom;
        public Double StartAngle;
        public Double SweepAngle;
        public Double Radius;
        public Double RadiusZoom;


        /// <summary>
        /// AX,AY and BX,BY are the chord ends. Adjust is a percentage of π that becomes the arc's
        /// sweep, and its sign picks the side of the chord the centre lies on. Example: a chord of
        /// length 10 with Adjust 50 gives SP = π/2, a 90° sweep, the centre 5 from the chord
        /// midpoint and a radius of 5/sin(π/4) ≈ 7.07.
        /// </summary>
        public static CurveDetails GetCurve(Double AX, Double AY, Double BX, Double BY, Double Adjust)
        {
            CurveDetails MyCurveDetails = new CurveDetails();


            // The angle is used in radians with Math.Cos and Math.Sin below. D is the chord
            // length.
            Double LineAngle = SolbeRia.Tools.GetAngleRad(AX, AY, BX, BY);
            Double D = Math.Sqrt((BX - AX) * (BX - AX) + (BY - AY) * (BY - AY));

            Double SP = Math.PI * (Math.Abs(Adjust) / 100.0);
            Double c = Math.Tan(SP / 2);
            Double d = Math.Sin(SP / 2);
            Double MyCdist = 0;
            // With Adjust 0 both tan and sin are 0. The guards then leave the centre at the chord
            // midpoint and the radius at 0 instead of dividing by zero.
            if (c != 0)
            {
                MyCdist = D / 2 / c;
            }
            MyCurveDetails.Radius = 0;
            if (d != 0)
            {
                MyCurveDetails.Radius = D / 2 / d;
            }
            HCPointD MyHalfP = new HCPointD(((BX + AX) / 2), ((BY + AY) / 2));
            // e turns the chord direction by ±90° to point from the midpoint towards the centre:
            // counter-clockwise for a positive Adjust, clockwise for a negative one.
            Double e = Math.PI / 2;
            if (Adjust < 0)
            {
                e = -e;
            }
            MyCurveDetails.Center.X = (MyHalfP.X + MyCdist * Math.Cos(LineAngle + e));
            MyCurveDetails.Center.Y = (MyHalfP.Y + MyCdist * Math.Sin(LineAngle + e));
            // LineAngle − e points from the centre back to the chord midpoint. Starting SP/2
            // before it centres the sweep on that direction, so the arc spans the chord
            // symmetrically.
            Double RS = (LineAngle - e) - (SP / 2);
            MyCurveDetails.StartAngle = RS / Math.PI * 180;
            MyCurveDetails.SweepAngle = SP / Math.PI * 180;
            // For a negative Adjust the arc starts at the other end and runs backwards. It covers
            // the same span, traced in the opposite direction around the mirrored centre.
            if (Adjust < 0)
            {
                MyCurveDetails.StartAngle += MyCurveDetails.SweepAngle;
                MyCurveDetails.SweepAngle = -MyCurveDetails.SweepAngle;
            }



            return MyCurveDetails;


        }
    }
    public struct Degrees
    {
        private Double MyValue;

        /// <summary>
        /// Wraps the angle into [0, 360) by adding or subtracting whole turns: −30 becomes 330 and
        /// 725 becomes 5. 360 itself becomes 0. NaN passes both loop tests untouched.
        /// </summary>
        public Degrees(Double NewValue)
        {
            this.MyValue = NewValue;
            while (this.MyValue < 0)
            {
                this.MyValue += 360;
            }
            while (this.MyValue >= 360)
            {
                this.MyValue -= 360;
            }
        }

        public Degrees(String NewValue)
        {
            this.MyValue = SolbeRia.Tools.ToDouble(NewValue);
            while (this.MyValue < 0)
            {
                this.MyValue += 360;
            }
            while (this.MyValue >= 360)
            {
                this.MyValue -= 360;
            }
        }

        public Double Value
        {
            get
            {
                return this.MyValue;
            }
            // Unlike the constructors, the setter does not wrap the value, so Value can be set
            // outside [0, 360).
            set
            {
                this.MyValue = value;
            }
        }
        public override int GetHashCode()
        {
            return this.MyValue.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            if (obj is Degrees)
            {
                return ((Degrees)obj).Value == this.MyValue;
            }
            else
            {
                return false;
            }
        }
        public static bool operator ==(Degrees x, Degrees y)
        {
            return (x.Value == y.Value);
        }
        public static bool operator !=(Degrees x, Degrees y)
        {
            return !(x.Value == y.Value);
        }
        public static implicit operator Double(Degrees x)
        {
            return x.Value;
        }


        /// <summary>
        /// Each + and − overload builds a new Degrees, so the result wraps: 350 + 20 gives 10 and
        /// 10 − 20 gives 350.
        /// </summary>
        public static Degrees operator +(Degrees x, Double y)
        {
            return new Degrees(x.Value + y);
        }
        public static Degrees operator +(Degrees x, Int32 y)
        {
            return new Degrees(x.Value + y);
        }

        public static Degrees operator -(Degrees x, Double y)
        {
            return new Degrees(x.Value - y);
        }
        public static Degrees operator -(Degrees x, Int32 y)
        {
            return new Degrees(x.Value - y);
        }


        public override string ToString()
        {
            return SolbeRia.Tools.ToMoney(this.MyValue);
        }
        /// <summary>
        /// Drops up to two trailing zeros and then a bare trailing dot from the ToMoney text before
        /// adding the degree sign. If ToMoney gives "90.00" the result is "90°", and "12.50" gives
        /// "12.5°".
        /// </summary>
        public String ToDisplayString()
        {
            String MyReturn = SolbeRia.Tools.ToMoney(this.MyValue);
            if (MyReturn.EndsWith("0"))
            {
                MyReturn = MyReturn.Substring(0, MyReturn.Length - 1);
                if (MyReturn.EndsWith("0"))
                {
                    MyReturn = MyReturn.Substring(0, MyReturn.Length - 1);
                    if (MyReturn.EndsWith("."))
                    {
                        MyReturn = MyReturn.Substring(0, MyReturn.Length - 1);
                    }
                }
            }
            return MyReturn + "°";
        }

    }

    public struct Easing
    {
        private Double MyValue;

        public Easing(Double NewValue)
        {
            this.MyValue = NewValue;
        }

        public Double Value
        {
            get
            {
                return this.MyValue;
            }
            set
            {
                this.MyValue = value;
            }
        }
        public override int GetHashCode()
        {
            return this.MyValue.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            if (obj is Easing)
            {
                return ((Easing)obj).Value == this.MyValue;
            }
            else
            {
                return false;
            }
        }
        public static bool operator ==(Easing x, Easing y)
        {
            return (x.Value == y.Value);
        }
        public static bool operator !=(Easing x, Easing y)
        {
            return !(x.Value == y.Value);
        }
        public static implicit operator Double(Easing x)
        {
            return x.Value;
        }
        /// <summary>
        /// Uses Double.ToString with no format, so the text follows the current culture.
        /// </summary>
        public override string ToString()
        {
            return this.MyValue.ToString();
        }
    }

}
