namespace QuataRex.Controls
{
    /// <summary>
    /// Modes in which the player runs the movie. Player and PageViewer are the names the player
    /// form uses for Playing and WebPage.
    /// </summary>
    public enum PlayerState { Playing, PlayingTimeline, Debug, WebPage, Player = Playing, PageViewer = WebPage }
}
