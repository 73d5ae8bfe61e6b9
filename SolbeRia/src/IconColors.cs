/*
 * Holds a fixed icon palette as public static fields: six base colors, lighter and darker variants
 * made by ArtTools.Adjust with fixed steps, and a brush or pen for many of them. Static field
 * initializers run in declaration order, so each derived color, brush and pen must stay below the
 * field it reads, or it would read that field before it is set. The fields are not readonly, so
 * assigning one changes it for every user.
 */
namespace SolbeRia.Art
{
    public class IconColors
    {
        /// <summary>
        /// Base colors as (R, G, B); every variant below is derived from one of these six.
        /// </summary>
        public static HCColor Purple = new HCColor(135, 51, 183);
        public static HCColor Green = new HCColor(51, 183, 82);
        public static HCColor Blue = new HCColor(51, 122, 183);
        public static HCColor Red = new HCColor(183, 53, 73);
        public static HCColor Orange = new HCColor(183, 107, 51);
        public static HCColor Yellow = new HCColor(235, 183, 51);

        /// <summary>
        /// The Light set uses a step of 40. LightishBlue uses half that, 20, from Blue.
        /// </summary>
        public static HCColor LightPurple = ArtTools.Adjust(Purple, 40);
        public static HCColor LightGreen = ArtTools.Adjust(Green, 40);
        public static HCColor LightBlue = ArtTools.Adjust(Blue, 40);
        public static HCColor LightRed = ArtTools.Adjust(Red, 40);
        public static HCColor LightOrange = ArtTools.Adjust(Orange, 40);
        public static HCColor LightYellow = ArtTools.Adjust(Yellow, 40);
        public static HCColor LightishBlue = ArtTools.Adjust(Blue, 20);

        /// <summary>
        /// Dark uses -40 and VeryDark uses -80, except VeryDarkOrange and VeryDarkYellow, which use
        /// -120.
        /// </summary>
        public static HCColor DarkPurple = ArtTools.Adjust(Purple, -40);
        public static HCColor DarkGreen = ArtTools.Adjust(Green,-40);
        public static HCColor DarkBlue = ArtTools.Adjust(Blue, -40);
        public static HCColor DarkRed = ArtTools.Adjust(Red, -40);
        public static HCColor DarkOrange = ArtTools.Adjust(Orange, -40);
        public static HCColor DarkYellow = ArtTools.Adjust(Yellow, -40);

        public static HCColor VeryDarkPurple = ArtTools.Adjust(Purple, -80);
        public static HCColor VeryDarkGreen = ArtTools.Adjust(Green, -80);
        public static HCColor VeryDarkBlue = ArtTools.Adjust(Blue, -80);
        public static HCColor VeryDarkRed = ArtTools.Adjust(Red, -80);
        public static HCColor VeryDarkOrange = ArtTools.Adjust(Orange, -120);
        public static HCColor VeryDarkYellow = ArtTools.Adjust(Yellow, -120);

        /// <summary>
        /// Each brush and pen captures its color once, when the class is initialized; reassigning a
        /// color field later does not update them.
        /// </summary>
        public static HCBrush PurpleBrush = new HCBrush(Purple);
        public static HCBrush GreenBrush = new HCBrush(Green);
        public static HCBrush BlueBrush = new HCBrush(Blue);
        public static HCBrush RedBrush = new HCBrush(Red);
        public static HCBrush OrangeBrush = new HCBrush(Orange);
        public static HCBrush YellowBrush = new HCBrush(Yellow);

        public static HCPen PurplePen = new HCPen(Purple);
        public static HCPen GreenPen = new HCPen(Green);
        public static HCPen BluePen = new HCPen(Blue);
        public static HCPen RedPen = new HCPen(Red);
        public static HCPen OrangePen = new HCPen(Orange);
        public static HCPen YellowPen = new HCPen(Yellow);

        public static HCBrush DarkPurpleBrush = new HCBrush(DarkPurple);
        public static HCBrush DarkGreenBrush = new HCBrush(DarkGreen);
        public static HCBrush DarkBlueBrush = new HCBrush(DarkBlue);
        public static HCBrush DarkRedBrush = new HCBrush(DarkRed);
        public static HCBrush DarkOrangeBrush = new HCBrush(DarkOrange);
        public static HCBrush DarkYellowBrush = new HCBrush(DarkYellow);

        /// <summary>
        /// The VeryDark set has brushes but no matching pens, and LightishBlue has only a brush.
        /// </summary>
        public static HCBrush VeryDarkPurpleBrush = new HCBrush(VeryDarkPurple);
        public static HCBrush VeryDarkGreenBrush = new HCBrush(VeryDarkGreen);
        public static HCBrush VeryDarkBlueBrush = new HCBrush(VeryDarkBlue);
        public static HCBrush VeryDarkRedBrush = new HCBrush(VeryDarkRed);
        public static HCBrush VeryDarkOrangeBrush = new HCBrush(VeryDarkOrange);
        public static HCBrush VeryDarkYellowBrush = new HCBrush(VeryDarkYellow);

        public static HCPen DarkPurplePen = new HCPen(DarkPurple);
        public static HCPen DarkGreenPen = new HCPen(DarkGreen);
        public static HCPen DarkBluePen = new HCPen(DarkBlue);
        public static HCPen DarkRedPen = new HCPen(DarkRed);
        public static HCPen DarkOrangePen = new HCPen(DarkOrange);
        public static HCPen DarkYellowPen = new HCPen(DarkYellow);

        public static HCBrush LightPurpleBrush = new HCBrush(LightPurple);
        public static HCBrush LightGreenBrush = new HCBrush(LightGreen);
        public static HCBrush LightBlueBrush = new HCBrush(LightBlue);
        public static HCBrush LightRedBrush = new HCBrush(LightRed);
        public static HCBrush LightOrangeBrush = new HCBrush(LightOrange);
        public static HCBrush LightYellowBrush = new HCBrush(LightYellow);

        public static HCPen LightPurplePen = new HCPen(LightPurple);
        public static HCPen LightGreenPen = new HCPen(LightGreen);
        public static HCPen LightBluePen = new HCPen(LightBlue);
        public static HCPen LightRedPen = new HCPen(LightRed);
        public static HCPen LightOrangePen = new HCPen(LightOrange);
        public static HCPen LightYellowPen = new HCPen(LightYellow);

        public static HCBrush LightishBlueBrush = new HCBrush(LightishBlue);
    }
}
