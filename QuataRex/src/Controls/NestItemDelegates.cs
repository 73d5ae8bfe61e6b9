/*
 * Callback shapes that take a NestItem: one with a string returning bool, one with a string
 * returning string, a plain notice, and one with X and Y.
 */
namespace QuataRex.Controls
{
    public delegate bool BoolNestItemString(NestItem Item, string Value);

    public delegate string StringNestItemString(NestItem Item, string Value);

    public delegate void VNestItem(NestItem Item);

    public delegate void VNestItemXY(NestItem Item, int X, int Y);
}
