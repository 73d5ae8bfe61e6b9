/*
 * Names the kinds of item a search result can refer to.
 */
namespace JalveVel.Controls
{
    #region SearchResultTypes enum
    enum SearchResultTypes
    { Scene, Layer, Timeline, Frame, ScriptFrame, Item, Help, Script, CSS, XML, HTML }
    #endregion
}
