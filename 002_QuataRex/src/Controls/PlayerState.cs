namespace QuataRex.Controls
{
    /// <summary>
    /// Modes in which the player runs the movie.
    /// </summary>
    public enum PlayerState { Playing, PlayingTimeline, Debug, WebPage }
}
