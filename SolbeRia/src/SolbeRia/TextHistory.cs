using System;
using System.Collections.Generic;

namespace SolbeRia
{
    /// <summary>
    /// Undo history for text edits. HistoryIndex is stored as given and is never checked against
    /// Count here, so callers keep it in range.
    /// </summary>
    public class TextHistory
    {
        List<TextHistoryItem> MyHistory = new List<TextHistoryItem>();

        int MyHistoryIndex;
        public int HistoryIndex
        {
            get { return MyHistoryIndex; }
            set { MyHistoryIndex = value; }
        }

        public int Count
        {
            get { return MyHistory.Count; }
        }

        public TextHistoryItem this[int Index]
        {
            get { return MyHistory[Index]; }
            set { MyHistory[Index] = value; }
        }

        public void Add(TextHistoryItem NewHistory)
        {
            MyHistory.Add(NewHistory);
        }

        public void Clear()
        {
            MyHistory.Clear();
        }

        public void RemoveAt(int Index)
        {
            MyHistory.RemoveAt(Index);
        }
    }
}
