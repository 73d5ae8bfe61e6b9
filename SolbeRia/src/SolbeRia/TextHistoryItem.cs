/*
 * Holds a piece of text with two integer positions, Start and End, and treats two items as equal
 * through == and != only when all three fields match.
 */
using System;

namespace SolbeRia
{
    /* Text History Item */
    public struct TextHistoryItem
    {
        public string Text;
        public int Start;
        public int End;
        public TextHistoryItem(string NewText, int NewStart, int NewEnd)
        {
            Text = NewText;
            Start = NewStart;
            End = NewEnd;
        }

        public override bool Equals(Object obj)
        {
         return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static bool operator ==(TextHistoryItem A, TextHistoryItem B)
        {
            // String == compares contents rather than references, so separate copies of the same
            // text still count as equal.
            return (A.Start == B.Start && A.End == B.End && A.Text == B.Text);
        }

        public static bool operator !=(TextHistoryItem A, TextHistoryItem B)
        {
            // This is the exact negation of ==, so any one differing field makes the items
            // unequal.
            return (A.Start != B.Start || A.End != B.End || A.Text != B.Text);
        }
    }
}
