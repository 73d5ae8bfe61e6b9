namespace QuataRex.VectorDrawing {
	
	/// <summary>
	/// When selecting a line segment, where is the mouse.
	/// </summary>
	public enum LineGrabs {None, A, B, Line, Fill}
}
