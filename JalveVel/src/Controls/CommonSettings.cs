namespace JalveVel.Controls
{
    /// <summary>
    /// Limits shared by the timeline controls.
    /// </summary>
    internal static class CommonSettings
    {
        /// <summary>
        /// The last frame the timeline allows: one hour at 12 frames a second.
        /// </summary>
        public const int TimeLineMaxFrame = 12 * 60 * 60;
    }
}
