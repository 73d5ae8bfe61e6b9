/*
 * Gives an export frame range: all frames, or start to end.
 */
using SolbeRia.Languages;

namespace JalveVel.Exporters.Settings
{
    interface IExportStartEnd
    {
        bool AllFrames { set; get; }
        int StartFrame { set; get; }
        int EndFrame { set; get; }
    }
}
