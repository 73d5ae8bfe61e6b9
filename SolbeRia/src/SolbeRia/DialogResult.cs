namespace SolbeRia
{
    /// <summary>
    /// Result of a dialog. The first values match System.Windows.Forms.DialogResult, so a cast
    /// between the two keeps the same answer.
    /// </summary>
    public enum DialogResult
    {
        None = 0,
        OK = 1,
        Cancel = 2,
        Ignore = 5,
        Yes = 6,
        No = 7,
        Picture = 8,
        Default = 9,
        Ok = OK,
        Accept = OK,
    }
}
