/*
 * Media playback states, numbered explicitly from None at zero up to Running.
 */
namespace QuataRex.AudioVideo
{
    internal enum MediaStatus
    {
        None = 0,
        Stopped = 1,
        Paused = 2,
        Running = 3
    }
}
