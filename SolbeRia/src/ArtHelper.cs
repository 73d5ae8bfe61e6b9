/*
 * Maps degree angles onto a circle and derives, for an arc, a quadratic Bézier control point and
 * its offset from the arc's chord in percent. CalculateArcAdjust drives the chain: GetRadiusPoint
 * places the arc's start, end and middle, GetControlPoint solves for the control point, and
 * GetAdjust, using GetAngleRad, measures that point against the chord. A lookup table offers a
 * precomputed alternative, and ToMoney formats amounts.
 */
using System;

namespace SolbeRia.Art
{
    class ArtHelper
    {
        /// <summary>
        /// Holds 90 increasing values, read by whole-number sweep through FastArcAdjust.
        /// </summary>
        private static double[] SimpleArcAdjusts = {
            0, 0.4361274, 0.8727288, 1.309144, 1.745509, 2.182007, 2.618528, 3.05527, 3.492126,
            3.928962, 4.366139, 4.803347, 5.240783, 5.678425, 6.116251, 6.554372, 6.992673, 7.431307, 7.870177, 8.309376,
            8.748854, 9.188716, 9.628893, 10.06945, 10.51044, 10.95177, 11.39356, 11.83578, 12.27846, 12.72161, 13.16525,
            13.60939, 14.05408, 14.49932, 14.94508, 15.39145, 15.83846, 16.28604, 16.73426, 17.18315, 17.6327, 18.08295,
            18.5339, 18.98559, 19.43804, 19.89123, 20.34525, 20.80003, 21.25564, 21.71214, 22.16947, 22.62768, 23.08682,
            23.54687, 24.00787, 24.46984, 24.9328, 25.39677, 25.86176, 26.3278, 26.79492, 27.26314, 27.73247, 28.20291,
            28.67454, 29.14734, 29.62134, 30.09658, 30.57307, 31.05083, 31.52988, 32.01026, 32.49196, 32.97504, 33.45953,
            33.94542, 34.43276, 34.92156, 35.41186, 35.90366, 36.39703, 36.89195, 37.38847, 37.88662, 38.38639, 38.88787,
            39.39105, 39.89595, 40.40261, 40.91108
        };

        static double AToPI = 0.017453292519944444;

        /// <summary>
        /// F2 follows the current culture, so a comma-culture result such as "3,14" becomes "3.14".
        /// </summary>
        public static string ToMoney(double Value)
        {
            return String.Format("{0:F2}", Value).Replace(',', '.');
        }
        
        /// <summary>
        /// Math.Round rounds halves to even, so 2.5 reads index 2 and 3.5 reads index 4; sweeps
        /// that round outside the table throw IndexOutOfRangeException.
        /// </summary>
        public static double FastArcAdjust(double Sweep)
        {
            return SimpleArcAdjusts[(int)Math.Round(Sweep)];
        }
        public static double FastArcAdjust(int Sweep)
        {
            return (float)SimpleArcAdjusts[Sweep];
        }


        public static HCPointD CalculateArcAdjust(double Start, double Sweep)
        {
            // Points lie on the radius-50 circle centred at (50,50); placing S at half the sweep
            // lets the curve pass through the arc's middle.
            var A = GetRadiusPoint(Start);
            var B = GetRadiusPoint(Start + Sweep);
            var S = GetRadiusPoint(Start + (Sweep / 2));
            var C = GetControlPoint(A, S, B, Start, Sweep);
            
            Console.WriteLine("Points " + A + " " + C + " " + B);

            var Dv = GetAdjust(A, C, B);
            Console.WriteLine("Adjust " + Dv);

            return Dv;
        }

        public static HCPointD GetControlPoint(HCPointD C1, HCPointD Mid, HCPointD C3, double Start, double Sweep)
        {


            // A quadratic Bézier at t = 0.5 equals 0.25·C1 + 0.5·C2 + 0.25·C3, and setting that
            // equal to Mid and solving gives this C2.
            var C2 = new HCPointD {
                X = (float)(2 * (Mid.X - (0.25 * C1.X) - 0.25 * C3.X)),
                Y = (float)(2 * (Mid.Y - (0.25 * C1.Y) - 0.25 * C3.Y))
            };

            return C2;
        }

        /// <summary>
        /// Returns radians in (0, 2π], or 0 for coincident points; a direction straight along +X
        /// gives 2π.
        /// </summary>
        public static double GetAngleRad(double X1, double Y1, double X2, double Y2)
        {
            if (X1 == X2 && Y1 == Y2)
            {
                return 0;
            }

            double ang = Math.Atan((Y2 - Y1) / (X2 - X1));

            // Example: (0,0) to (-1,1) gives an arctangent of −π/4, and adding π gives 3π/4.
            if (X2 < X1)
            {
                ang = Math.PI + ang;
            }
            else if (Y2 <= Y1)
            {
                ang = Math.PI * 2 + ang;
            }
            return ang;
        }
        public static HCPointD GetAdjust(HCPointD A, HCPointD CP, HCPointD B)
        {
            double fActualDistance = Math.Sqrt(((A.X - B.X) * (A.X - B.X)) + ((A.Y - B.Y) * (A.Y - B.Y)));
            double fControlDistance = Math.Sqrt(((A.X - CP.X) * (A.X - CP.X)) + ((A.Y - CP.Y) * (A.Y - CP.Y)));

            double fAngle2 = GetAngleRad(A.X, A.Y, B.X, B.Y);
            double fAngle1 = GetAngleRad(A.X, A.Y, CP.X, CP.Y);
            double fAngle3 = fAngle2 - fAngle1;

            if (fAngle3 < -Math.PI)
            {
                fAngle3 = fAngle3 + Math.PI * 2;
            }
            else if (fAngle3 > Math.PI)
            {
                fAngle3 = fAngle3 - Math.PI * 2;
            }

            double x = (fControlDistance) * Math.Cos(fAngle3);
            double y = -(fControlDistance) * Math.Sin(fAngle3);

            // x and y place CP in a frame with A at the origin and the x-axis along A→B; px is the
            // offset from the chord's midpoint and py the perpendicular offset, both in percent of
            // chord length. Example: A=(0,0), B=(100,0), CP=(50,−20) gives px=0 and py=20.
            double px = 100 * (((x) - (fActualDistance) / 2) / (fActualDistance));
            double py = 100 * (-(y) / (fActualDistance));

            return new HCPointD((float)px, (float)py);

        }
        public static HCPointD GetRadiusPoint(double Angle)
        {
            // Adding 270 puts angle 0 at (50,0) and angle 90 at (100,50).
            Angle += 270;
            Angle *= AToPI;
            return new HCPointD
            {
                X = 50 + 50 * (float)Math.Cos(Angle),
                Y = 50 + 50 * (float)Math.Sin(Angle)
            };
        }
        public static HCPointD GetRadiusPoint(double Angle, double X, double Y, double R)
        {
            Angle += 270;
            Angle *= AToPI;
            return new HCPointD
            {
                X = (float)(X + R * Math.Cos(Angle)),
                Y = (float)(Y + R * Math.Sin(Angle))
            };
        }

    }
}
