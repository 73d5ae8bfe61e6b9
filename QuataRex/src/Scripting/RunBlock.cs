using System;
using System.Collections.Generic;
using QuataRex.Scripting.Blocks;
using QuataRex.Scripting.Objects;

namespace QuataRex.Scripting {

	/// <summary>
	/// The running state of one block: the current values of its variables, the "this" of a
	/// function call, and how its statements ended. Values declared in the block are copied in
	/// the first time they are read, so names added to the block later are still found.
	/// </summary>
	public sealed class RunBlock : IDisposable {
		Block MyBlock;
		RunBlock MyParent;
		Dictionary<string, ScriptObject> MyValues = new Dictionary<string, ScriptObject>();
		Flow MyFlow;
		ScriptObject MyThis;
		bool MyHasThis;

		/// <summary>
		/// A nested block; it shares its parent's flow so a break inside it reaches the loop.
		/// </summary>
		public RunBlock(Block NewBlock, RunBlock NewParent) {
			MyBlock = NewBlock;
			MyParent = NewParent;
			MyFlow = (NewParent != null) ? NewParent.Flow : new Flow();
		}

		/// <summary>
		/// The body of a function call, with its own flow and "this".
		/// </summary>
		public RunBlock(Block NewBlock, RunBlock NewParent, ScriptObject NewThis) {
			MyBlock = NewBlock;
			MyParent = NewParent;
			MyFlow = new Flow();
			MyThis = NewThis;
			MyHasThis = true;
		}

		public Flow Flow { get { return MyFlow; } }
		public Block Block { get { return MyBlock; } }
		public RunBlock Parent { get { return MyParent; } }
		public Engine engine { get { return MyBlock.engine; } }

		/// <summary>
		/// The "this" of the innermost function call, or null outside any call.
		/// </summary>
		public ScriptObject This {
			get {
				for (RunBlock R = this; R != null; R = R.MyParent) {
					if (R.MyHasThis) return R.MyThis;
				}
				return null;
			}
		}

		bool TryOwn(string Name, out ScriptObject Value) {
			lock (MyValues) {
				if (MyValues.TryGetValue(Name, out Value)) return true;
				if ((MyBlock != null) && MyBlock.ContainsVariable(Name)) {
					Value = MyBlock.GetVariable(Name);
					// A function declared in the block closes over this run.
					FunctionObject F = Value as FunctionObject;
					if ((F != null) && !F.InBuilt) Value = F.Bind(this);
					MyValues[Name] = Value;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The value of a name, searching outwards; null when no block declares it.
		/// </summary>
		public ScriptObject Get(string Name) {
			RunBlock Last = this;
			for (RunBlock R = this; R != null; R = R.MyParent) {
				ScriptObject Value;
				if (R.TryOwn(Name, out Value)) return Value;
				Last = R;
			}
			// Outside any run (a function called on its own), the declared values still count.
			if ((Last.MyBlock != null) && (Last.MyBlock.ParentBlock != null) && (Last.MyBlock.ParentBlock.HasVariableName(Name, false) != HasVariableTypes.None)) {
				return Last.MyBlock.ParentBlock.GetFunction(Name);
			}
			return null;
		}

		/// <summary>
		/// True when this block itself already holds a value for the name.
		/// </summary>
		public bool HasValue(string Name) {
			lock (MyValues) {
				return MyValues.ContainsKey(Name);
			}
		}

		public bool Contains(string Name) {
			return Get(Name) != null;
		}

		/// <summary>
		/// Sets a name in this block itself.
		/// </summary>
		public void Set(string Name, ScriptObject Value) {
			lock (MyValues) {
				MyValues[Name] = Value;
			}
		}

		/// <summary>
		/// Assigns to the block that declares the name; an undeclared name becomes a global.
		/// A property linked to a name is written through.
		/// </summary>
		public void Assign(string Name, ScriptObject Value) {
			RunBlock Last = this;
			for (RunBlock R = this; R != null; R = R.MyParent) {
				ScriptObject Old;
				if (R.TryOwn(Name, out Old)) {
					PropertyObject P = Old as PropertyObject;
					if ((P != null) && !(Value is PropertyObject)) P.Put(null, this, Value);
					else R.Set(Name, Value);
					return;
				}
				Last = R;
			}
			Last.Set(Name, Value);
		}

		public void remove(string Name) {
			lock (MyValues) {
				MyValues.Remove(Name);
			}
		}

		public void Dispose() {
			lock (MyValues) {
				MyValues.Clear();
			}
		}
	}
}
