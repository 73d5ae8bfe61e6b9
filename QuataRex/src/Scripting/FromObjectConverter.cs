namespace QuataRex.Scripting {
	
	/// <summary>
	/// From object conveter interface.
	/// </summary>
	public interface FromObjectConverter {

		/// <summary>
		/// Update from an object.
		/// </summary>
		/// <param name="Obj">Input object.</param>
		void FromObject(object Obj);
	}
}
