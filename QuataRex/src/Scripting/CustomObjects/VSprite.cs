using QuataRex.Animation;

namespace QuataRex.Scripting.CustomObjects {
	
	/// <summary>
	/// Notify the engine that a sprite has been created.
	/// </summary>
	/// <param name="ParentId">Id of teh owner.</param>
	/// <param name="S">The new sprite.</param>
	/// <param name="Scene">The scene it is on.</param>
	internal delegate void VSprite(string ParentId, Sprite S, int Scene);
}
