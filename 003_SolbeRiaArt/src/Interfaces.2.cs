namespace SolbeRia.Art
{
    /// <summary>
    /// Dark is first and so is the value an unset field of this type holds.
    /// </summary>
    public enum Interfaces
    {
        Dark,
        Light
    }
}
