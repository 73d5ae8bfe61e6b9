using System;

namespace QuataRex.Scripting.Objects {
	/// <summary>
	/// Interface for all script objects. Undefined, Boolean, String, Number, Script
	/// </summary>
	public interface ScriptObject : IDisposable {

		/// <summary>
		/// The engine level of this object.
		/// </summary>
		Engine engine {get;}

		/// <summary>
		/// Convert this object into a string.
		/// </summary>
		/// <returns>The string conversion.</returns>
		ScriptObject toString();

		/// <summary>
		/// Convert this object into a locale string.
		/// </summary>
		/// <returns>The locale conversion</returns>
		ScriptObject toLocaleString();

		/// <summary>
		/// Convert this to a native value.
		/// </summary>
		/// <returns>The native result.</returns>
		ScriptObject valueOf();

		/// <summary>
		/// Checks if this object has a specific property value.
		/// </summary>
		/// <param name="Name">PropertyName to check</param>
		/// <returns>True, or an error object.</returns>
		ScriptObject hasOwnProperty(ScriptObject Name);

		/// <summary>
		/// Checks if this object has a specific property value.
		/// </summary>
		/// <param name="Name">PropertyName to check</param>
		/// <returns>True, or an error object.</returns>
		bool hasProperty(string Name);

		/// <summary>
		/// Is this object defined.
		/// </summary>
		bool defined {get;set;}

		/// <summary>
		/// Checks if this object is a prototype of a given conversion.
		/// </summary>
		/// <param name="Val">Type the older.</param>
		/// <returns></returns>
		ScriptObject isPrototypeOf(ScriptObject Val);

		/// <summary>
		/// Indicate if this is an error item.
		/// </summary>
		bool isError{get;}

		/// <summary>
		/// Checks if this object has a specific property value.
		/// </summary>
		/// <param name="Name">PropertyName to check</param>
		/// <returns>True, or an error object.</returns>
		ScriptObject propertyIsEnumerable(ScriptObject Name);

		/// <summary>
		/// Access an indexed value.
		/// </summary>
		/// <param name="Index">Index to access.</param>
		/// <returns>The value, or undefined.</returns>
		ScriptObject GetValue(int Index);

		/// <summary>
		/// Set a value within an array.
		/// </summary>
		/// <param name="Index">Index to use, added as needed.</param>
		/// <param name="NewValue">New value to set.</param>
		void SetValue(int Index, ScriptObject NewValue);

		/// <summary>
		/// Return the native value of the object.
		/// </summary>
		/// <returns>Native value.</returns>
		object GetValue();

		/// <summary>
		/// Set the native value.
		/// </summary>
		/// <param name="NewValue">The new value.</param>
		void SetValue(object NewValue);

		/// <summary>
		/// Return the prototype of this object.
		/// </summary>
		ScriptObject prototype {get;}

		/// <summary>
		/// Return the constructor of this object.
		/// </summary>
		ScriptObject constructor {get;}

		/// <summary>
		/// Indicate if this item is enumerable, can show up in for .. in
		/// </summary>
		bool isEnumerable {get;}

		/// <summary>
		/// Return the name of the class, convert to a string.
		/// </summary>
		string className {get;}

		/// <summary>
		/// Called to Operate a single Element Operator element.
		/// </summary>
		/// <param name="E">The element operator to perform.</param>
		/// <param name="A">Value to operate on.</param>
		/// <returns>The result.</returns>
		ScriptObject Operate(ElementTypes E, ScriptObject A);

		/// <summary>
		/// Called to Operate a no Element Operator element.
		/// </summary>
		/// <param name="E">The element operator to perform.</param>
		/// <returns>The result.</returns>
		ScriptObject Operate(ElementTypes E);

		/// <summary>
		/// Initialise the object. New operator called.
		/// </summary>
		/// <param name="RB">Engine level.</param>
		void initialise(RunBlock RB);

		/// <summary>
		/// Called to get a sub value of an object without 
		/// creating the sub values.
		/// </summary>
		/// <param name="Name">The name to lookup. Without ''.</param>
		/// <param name="RB">Engine level.</param>
		/// <returns>The value or Undefined</returns>
		ScriptObject getSubValue(string Name, RunBlock RB);

		/// <summary>
		/// Called to set a sub value of an object.
		/// </summary>
		/// <param name="Name">The name to lookup. Without ''.</param>
		/// <param name="RB">Engine level.</param>
		/// <param name="NewValue">Value to set.</param>
		void setSubValue(string Name, RunBlock RB, ScriptObject NewValue);		
	
		/// <summary>
		/// Remove the given sub element from the array.
		/// </summary>
		/// <param name="Name">The sub element to remove.</param>
		/// <returns>True if removed.</returns>
		bool remove(string Name);
	
		/// <summary>
		/// Indicat if native or not.
		/// </summary>
		bool native {get;}
	}
}
