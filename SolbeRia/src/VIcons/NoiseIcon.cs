/*
 * Builds the Noise icon from a dark PhotoFrame, the yellow and green Photo parts, and nine Circle
 * entries that each pass their own HCRectangle.
 */
using System;

namespace SolbeRia.Art.VIcons
{
    class NoiseIcon : AVIcon
    {


        public override Icons Name { get { return Icons.Noise; } }
        /// <summary>
        /// Count is 12 here: three photo entries plus nine circles.
        /// </summary>
        public override int Count { get { return MyElements.Length; } }
        /// <summary>
        /// The circles come in three groups. The first three pass first values 20, 45 and 70 with a
        /// second value of 20. The middle two pass 32 and 58 with 45. The last three pass 20, 45
        /// and 70 with 70. Every rectangle ends in 10, 10. Colors run LightYellow, Grey and Grey,
        /// then Grey and LightGreen, then three LightGreen.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(
                Symbols.PhotoFrame,
                DrawColors.Dark),

            new IconElement(
                Symbols.Photo,0,
                DrawColors.Yellow),
            new IconElement(
                Symbols.Photo,1,
                DrawColors.Green),

            new IconElement(
                Symbols.Circle,
                DrawColors.LightYellow,
                new HCRectangle(20, 20, 10, 10)),

            new IconElement(
                Symbols.Circle,
                DrawColors.Grey,
                new HCRectangle(45, 20, 10, 10)),
            new IconElement(
                Symbols.Circle,
                DrawColors.Grey,
                new HCRectangle(70, 20, 10, 10)),

            new IconElement(
                Symbols.Circle,
                DrawColors.Grey,
                new HCRectangle(32, 45, 10, 10)),

            new IconElement(
                Symbols.Circle,
                DrawColors.LightGreen,
                new HCRectangle(58, 45, 10, 10)),

            new IconElement(
                Symbols.Circle,
                DrawColors.LightGreen,
                new HCRectangle(20, 70, 10, 10)),
            new IconElement(
                Symbols.Circle,
                DrawColors.LightGreen,
                new HCRectangle(45, 70, 10, 10)),
            new IconElement(
                Symbols.Circle,
                DrawColors.LightGreen,
                new HCRectangle(70, 70, 10, 10)),

        };
        /// <summary>
        /// Index 3 is the first circle; indexes 0 to 2 are the frame and photo parts.
        /// </summary>
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
