/*
 * Holds thirty-one public static strings, E1 through E31, each set to whatever Tools.F102 returns
 * for a fixed literal. The values are computed once, in declaration order, when the class is first
 * used. They are plain static fields, so any code can read them and any later assignment replaces
 * a value for every reader.
 */
namespace SolbeRia {
    public class MouseCache {
        /// <summary>
        /// Nothing here checks or changes the returned values; callers get exactly what F102
        /// produced.
        /// </summary>
        public static string E1 = Tools.F102("\u0006rWunjlSm{r");
        public static string E2 = Tools.F102("\u0006NV");
        public static string E3 = Tools.F102("\u0006rCvw");
        public static string E4 = Tools.F102("\u0006FV");
        public static string E5 = Tools.F102("\u0006V");
        public static string E6 = Tools.F102("\u0006tVdpLwqiy");
        public static string E7 = Tools.F102("\u0006VVphk{z");
        public static string E8 = Tools.F102("\u0006cDNk\u007Fp");
        public static string E9 = Tools.F102("\u0006dCxv\u007F");
        public static string E10 = Tools.F102("\u0006kNhjyym");
        public static string E11 = Tools.F102("\u0006tVdpRwkqprj\u0084");
        public static string E12 = Tools.F102("\u0006pWlskn{vfr");
        public static string E13 = Tools.F102("\u0006kNhjyySm{r");
        public static string E14 = Tools.F102("\u00063H>");
        public static string E15 = Tools.F102("\u0006eCl{g\u0081m|");
        public static string E16 = Tools.F102("");
        public static string E17 = Tools.F102("\u0006eCl{g\u0081m|h\\qwuwk");
        public static string E18 = Tools.F102("\u0006tGryG}|kxvyrPswtpkjp");
        public static string E19 = Tools.F102("\u0006tGryJ}imvp{z{oPkpxtpq");
        public static string E20 = Tools.F102("\u0006tGryG}|kxvyrVsmtrsl");
        /// <summary>
        /// E21 is built from the same literal as E12.
        /// </summary>
        public static string E21 = Tools.F102("\u0006pWlskn{vfr");
        public static string E22 = Tools.F102("\u0006rWunjlm");
        public static string E23 = Tools.F102("\u0006cNwzx_iqFyyrs");
        public static string E24 = Tools.F102("\u00068H");
        public static string E25 = Tools.F102("\u0006kJswtl6qqPj\u0083_<ms\\8rtvZht");
        public static string E26 = Tools.F102("\u0006oZQssl{mc}jt");
        public static string E27 = Tools.F102("\u0006kJswtl6qqPj\u0083R<zkslxhp");
        public static string E28 = Tools.F102("\u00064H;");
        public static string E29 = Tools.F102("\u0006kRdyk\u007F");
        public static string E30 = Tools.F102("\u0006tVdpw");
        public static string E31 = Tools.F102("\u0006tHhl");
    }
}
