/*
 * Keeps a script array as a list in which a null entry marks an empty place; reads, joins,
 * searches and callbacks treat that null as undefined. Property names in plain index form go to
 * the list and all others to the base object's properties. Most methods lock the list while
 * touching it; sort and the callback methods work on a copy, so the script code they call runs
 * outside the lock and cannot disturb the walk in progress.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuataRex.Scripting.Objects {

	/// <summary>
	/// A script array: a list of values reached by index, with the array methods.
	/// </summary>
	public sealed class ArrayObject : ObjectBase {
		List<ScriptObject> MyItems;

		public ArrayObject(Engine NewEngine) : base(NewEngine) {
			MyItems = new List<ScriptObject>();
		}

		public ArrayObject(IEnumerable<ScriptObject> NewItems, Engine NewEngine) : base(NewEngine) {
			MyItems = new List<ScriptObject>(NewItems);
		}

		/// <summary>
		/// Array(n) makes n empty places; any other arguments become the items.
		/// </summary>
		[Declared(DeclaredType = DeclaredTypes.Constructor)]
		public static ScriptObject Construct(Engine E, ScriptObject[] Args) {
			ArrayObject A = new ArrayObject(E);
			// A single number gives that many empty places, Array(3) being three holes; a single
			// string, or two or more arguments, become the items, so Array("3") holds one item.
			if ((Args.Length == 1) && (Args[0] is NumberObject)) A.Resize((int)Evaluate.ToUInt32(Args[0]));
			else A.MyItems.AddRange(Args);
			return A;
		}

		public override string className { get { return "Array"; } }

		public int Count { get { return MyItems.Count; } }

		public List<ScriptObject> Items { get { return MyItems; } }

		void Resize(int Size) {
			lock (MyItems) {
				// Shrinking drops items from the end; growing pads with null empty places.
				if (Size < MyItems.Count) MyItems.RemoveRange(Size, MyItems.Count - Size);
				while (MyItems.Count < Size) MyItems.Add(null);
			}
		}

		public override ScriptObject GetValue(int Index) {
			lock (MyItems) {
				if ((Index >= 0) && (Index < MyItems.Count)) return MyItems[Index] ?? Undefined;
			}
			return Undefined;
		}

		public override void SetValue(int Index, ScriptObject NewValue) {
			// A negative index cannot be a place, so it is kept as a named property such as "-1".
			if (Index < 0) {
				base.setSubValue(Index.ToString(), null, NewValue);
				return;
			}
			lock (MyItems) {
				// Writing past the end grows the list: index 5 on a two-item array makes length 6,
				// with places 2 to 4 empty.
				if (Index >= MyItems.Count) Resize(Index + 1);
				MyItems[Index] = NewValue;
			}
		}

		static bool IsIndex(string Name, out int Index) {
			Index = -1;
			// Only the plain form counts: "01" parses as 1 but does not print back the same, and
			// "-1" does not start with a digit, so both stay ordinary property names.
			return (Name.Length > 0) && char.IsDigit(Name[0]) && int.TryParse(Name, out Index) && (Index.ToString() == Name);
		}

		public override ScriptObject getSubValue(string Name, RunBlock RB) {
			int Index;
			if (IsIndex(Name, out Index)) return GetValue(Index);
			return base.getSubValue(Name, RB);
		}

		public override void setSubValue(string Name, RunBlock RB, ScriptObject NewValue) {
			int Index;
			if (IsIndex(Name, out Index)) SetValue(Index, NewValue);
			else base.setSubValue(Name, RB, NewValue);
		}

		public override bool hasProperty(string Name) {
			int Index;
			// An empty place inside the length still counts as present; deleting one below leaves
			// the length unchanged.
			if (IsIndex(Name, out Index)) return Index < MyItems.Count;
			return base.hasProperty(Name);
		}

		public override bool remove(string Name) {
			int Index;
			if (IsIndex(Name, out Index)) {
				lock (MyItems) {
					if (Index >= MyItems.Count) return false;
					MyItems[Index] = null;
					return true;
				}
			}
			return base.remove(Name);
		}

		public override List<string> Keys() {
			List<string> Result = new List<string>();
			lock (MyItems) {
				for (int I = 0; I < MyItems.Count; I++) {
					if (MyItems[I] != null) Result.Add(I.ToString());
				}
			}
			Result.AddRange(base.Keys());
			return Result;
		}

		public override string ToString() {
			return Join(",");
		}

		string Join(string Separator) {
			StringBuilder Sb = new StringBuilder();
			lock (MyItems) {
				for (int I = 0; I < MyItems.Count; I++) {
					if (I > 0) Sb.Append(Separator);
					ScriptObject V = MyItems[I];
					// Empty and undefined items print as nothing, so 1, a hole and 3 join as
					// "1,,3".
					if ((V != null) && !(V is UndefinedObject)) Sb.Append(Evaluate.ToText(V));
				}
			}
			return Sb.ToString();
		}

		int Position(ScriptObject Value, int Default) {
			if ((Value == null) || (Value is UndefinedObject)) return Default;
			double D = Evaluate.ToInteger(Value);
			// Negative positions count from the end, and all are clamped to 0..Count: on five
			// items -2 is 3, -9 is 0 and 9 is 5; undefined gives the default.
			if (D < 0) D = Math.Max(0, MyItems.Count + D);
			return (int)Math.Min(D, MyItems.Count);
		}

		[Declared]
		public ScriptObject length {
			get { return new NumberObject(MyItems.Count, MyEngine); }
			set { Resize((int)Evaluate.ToUInt32(value)); }
		}

		[Declared]
		public ScriptObject push(ScriptObject[] Values) {
			lock (MyItems) {
				MyItems.AddRange(Values);
				return new NumberObject(MyItems.Count, MyEngine);
			}
		}

		[Declared]
		public ScriptObject pop() {
			lock (MyItems) {
				if (MyItems.Count == 0) return Undefined;
				ScriptObject V = MyItems[MyItems.Count - 1];
				MyItems.RemoveAt(MyItems.Count - 1);
				return V ?? Undefined;
			}
		}

		[Declared]
		public ScriptObject shift() {
			lock (MyItems) {
				if (MyItems.Count == 0) return Undefined;
				ScriptObject V = MyItems[0];
				MyItems.RemoveAt(0);
				return V ?? Undefined;
			}
		}

		[Declared]
		public ScriptObject unshift(ScriptObject[] Values) {
			lock (MyItems) {
				MyItems.InsertRange(0, Values);
				return new NumberObject(MyItems.Count, MyEngine);
			}
		}

		[Declared]
		public ScriptObject join(ScriptObject Separator) {
			return new StringObject(Join(((Separator == null) || (Separator is UndefinedObject)) ? "," : Evaluate.ToText(Separator)), MyEngine);
		}

		[Declared]
		public ScriptObject reverse() {
			lock (MyItems) {
				MyItems.Reverse();
			}
			return this;
		}

		[Declared]
		public ScriptObject slice(ScriptObject Start, ScriptObject End) {
			lock (MyItems) {
				int S = Position(Start, 0);
				int E = Position(End, MyItems.Count);
				// slice(1, -1) on five items copies places 1 to 3; an end at or before the start
				// gives an empty array.
				return new ArrayObject((E > S) ? MyItems.GetRange(S, E - S) : new List<ScriptObject>(), MyEngine);
			}
		}

		[Declared]
		public ScriptObject splice(ScriptObject Start, ScriptObject Count, ScriptObject[] Values) {
			lock (MyItems) {
				int S = Position(Start, 0);
				// Without a count everything from the start on is removed; a count is clamped to
				// what remains. splice(1, 2, x) on a, b, c, d returns b, c and leaves a, x, d.
				int C = ((Count == null) || (Count is UndefinedObject)) ? MyItems.Count - S : (int)Math.Max(0, Math.Min(Evaluate.ToInteger(Count), MyItems.Count - S));
				ArrayObject Removed = new ArrayObject(MyItems.GetRange(S, C), MyEngine);
				MyItems.RemoveRange(S, C);
				MyItems.InsertRange(S, Values);
				return Removed;
			}
		}

		[Declared]
		public ScriptObject concat(ScriptObject[] Values) {
			ArrayObject Result;
			lock (MyItems) {
				Result = new ArrayObject(MyItems, MyEngine);
			}
			foreach (ScriptObject V in Values) {
				if (V is ArrayObject) Result.MyItems.AddRange(((ArrayObject)V).MyItems);
				else Result.MyItems.Add(V);
			}
			return Result;
		}

		[Declared]
		public ScriptObject indexOf(ScriptObject Value, ScriptObject Start) {
			lock (MyItems) {
				for (int I = Position(Start, 0); I < MyItems.Count; I++) {
					// Empty places compare as undefined, so indexOf(undefined) finds them.
					if (Evaluate.StrictEquals(MyItems[I] ?? Undefined, Value)) return new NumberObject(I, MyEngine);
				}
			}
			return new NumberObject(-1, MyEngine);
		}

		[Declared]
		public ScriptObject lastIndexOf(ScriptObject Value) {
			lock (MyItems) {
				for (int I = MyItems.Count - 1; I >= 0; I--) {
					if (Evaluate.StrictEquals(MyItems[I] ?? Undefined, Value)) return new NumberObject(I, MyEngine);
				}
			}
			return new NumberObject(-1, MyEngine);
		}

		/// <summary>
		/// Sorts in place, by the compare function when one is given, otherwise as text; empty
		/// places go last.
		/// </summary>
		[Declared]
		public ScriptObject sort(RunBlock RB, ScriptObject Compare) {
			FunctionObject F = Compare as FunctionObject;
			List<ScriptObject> Copy;
			lock (MyItems) {
				Copy = new List<ScriptObject>(MyItems);
			}
			Comparison<ScriptObject> C = delegate(ScriptObject A, ScriptObject B) {
				bool AU = (A == null) || (A is UndefinedObject);
				bool BU = (B == null) || (B is UndefinedObject);
				// Empty and undefined items sort after all others: true.CompareTo(false) is
				// positive, placing an undefined A after a defined B.
				if (AU || BU) return AU.CompareTo(BU);
				if (F != null) {
					double D = Evaluate.ToNumber(F.Invoke(RB, null, new ScriptObject[] {A, B}));
					return (D < 0) ? -1 : ((D > 0) ? 1 : 0);
				}
				// Without a compare function items compare by text code by code, so "10" sorts
				// before "9".
				return string.CompareOrdinal(Evaluate.ToText(A), Evaluate.ToText(B));
			};
			// A stable merge keeps equal items in order, whatever the compare function returns.
			ScriptObject[] Sorted = Copy.ToArray();
			MergeSort(Sorted, C);
			lock (MyItems) {
				MyItems.Clear();
				MyItems.AddRange(Sorted);
			}
			return this;
		}

		static void MergeSort(ScriptObject[] Items, Comparison<ScriptObject> C) {
			if (Items.Length < 2) return;
			ScriptObject[] Left = new ScriptObject[Items.Length / 2];
			ScriptObject[] Right = new ScriptObject[Items.Length - Left.Length];
			Array.Copy(Items, Left, Left.Length);
			Array.Copy(Items, Left.Length, Right, 0, Right.Length);
			MergeSort(Left, C);
			MergeSort(Right, C);
			// Right is taken only when strictly smaller than Left, so equal items keep their
			// left-first order.
			int L = 0, R = 0, I = 0;
			while ((L < Left.Length) && (R < Right.Length)) Items[I++] = (C(Right[R], Left[L]) < 0) ? Right[R++] : Left[L++];
			while (L < Left.Length) Items[I++] = Left[L++];
			while (R < Right.Length) Items[I++] = Right[R++];
		}

		List<ScriptObject> Snapshot() {
			lock (MyItems) {
				return new List<ScriptObject>(MyItems);
			}
		}

		[Declared]
		public ScriptObject forEach(RunBlock RB, ScriptObject Callback) {
			FunctionObject F = Callback as FunctionObject;
			if (F == null) return Undefined;
			List<ScriptObject> Items = Snapshot();
			// The callback gets the value, its index and this array; a missing callback does
			// nothing here, and map and filter return an empty array.
			for (int I = 0; I < Items.Count; I++) F.Invoke(RB, null, new ScriptObject[] {Items[I] ?? Undefined, new NumberObject(I, MyEngine), this});
			return Undefined;
		}

		[Declared]
		public ScriptObject map(RunBlock RB, ScriptObject Callback) {
			FunctionObject F = Callback as FunctionObject;
			ArrayObject Result = new ArrayObject(MyEngine);
			if (F == null) return Result;
			List<ScriptObject> Items = Snapshot();
			for (int I = 0; I < Items.Count; I++) Result.MyItems.Add(F.Invoke(RB, null, new ScriptObject[] {Items[I] ?? Undefined, new NumberObject(I, MyEngine), this}));
			return Result;
		}

		[Declared]
		public ScriptObject filter(RunBlock RB, ScriptObject Callback) {
			FunctionObject F = Callback as FunctionObject;
			ArrayObject Result = new ArrayObject(MyEngine);
			if (F == null) return Result;
			List<ScriptObject> Items = Snapshot();
			for (int I = 0; I < Items.Count; I++) {
				// Kept items are the originals, so a kept empty place stays empty in the result.
				if (Evaluate.ToBoolean(F.Invoke(RB, null, new ScriptObject[] {Items[I] ?? Undefined, new NumberObject(I, MyEngine), this}))) Result.MyItems.Add(Items[I]);
			}
			return Result;
		}
	}
}
