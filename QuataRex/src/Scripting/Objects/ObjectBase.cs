using System;
using System.Collections.Generic;
using QuataRex.Scripting.Objects.Errors;
using SolbeRia.Languages;

namespace QuataRex.Scripting.Objects {

	/// <summary>
	/// The common behaviour of script values: named properties kept in the order they were added,
	/// a prototype chain for lookups, and the operators, which follow the script language rules.
	/// </summary>
	public abstract class ObjectBase : ScriptObject {
		protected Engine MyEngine;
		Dictionary<string, ScriptObject> MyProperties;
		List<string> MyKeys;
		ScriptObject MyProto;
		ScriptObject MyConstructor;
		bool MyDefined = true;

		protected ObjectBase(Engine NewEngine) {
			MyEngine = NewEngine;
		}

		public Engine engine { get { return MyEngine; } }

		public virtual string className { get { return "Object"; } }

		/// <summary>
		/// The object lookups fall back to: the one given by a script constructor, otherwise the
		/// prototype registered for the class name.
		/// </summary>
		public virtual ScriptObject prototype {
			get {
				if (MyProto != null) return MyProto;
				if ((MyEngine == null) || !MyEngine.Initialised) return null;
				FunctionObject F = MyEngine.GetObject(className) as FunctionObject;
				return (F != null) ? F.Prototype : null;
			}
		}

		internal void SetPrototype(ScriptObject NewPrototype) {
			MyProto = NewPrototype;
		}

		public virtual ScriptObject constructor {
			get {
				if (MyConstructor != null) return MyConstructor;
				Prototype P = prototype as Prototype;
				return (P != null) ? P.constructor : null;
			}
			set { MyConstructor = value; }
		}

		public bool defined {
			get { return MyDefined; }
			set { MyDefined = value; }
		}

		public virtual bool isError { get { return false; } }
		public virtual bool isEnumerable { get { return true; } }
		public virtual bool native { get { return true; } }

		protected ScriptObject GetOwn(string Name) {
			if (MyProperties == null) return null;
			lock (MyProperties) {
				ScriptObject Value;
				return MyProperties.TryGetValue(Name, out Value) ? (Value ?? Undefined) : null;
			}
		}

		protected void SetOwn(string Name, ScriptObject Value) {
			if (MyProperties == null) {
				MyProperties = new Dictionary<string, ScriptObject>();
				MyKeys = new List<string>();
			}
			lock (MyProperties) {
				if (!MyProperties.ContainsKey(Name)) MyKeys.Add(Name);
				MyProperties[Name] = Value;
			}
		}

		protected ScriptObject Undefined { get { return MyEngine.global.undefined; } }

		/// <summary>
		/// The stored value for a name, own first and then along the prototype chain, without
		/// reading any property accessor found. Null when nothing has the name.
		/// </summary>
		internal virtual ScriptObject FindProperty(string Name) {
			ScriptObject Value = GetOwn(Name);
			if (Value != null) return Value;
			ObjectBase P = prototype as ObjectBase;
			if ((P != null) && (P != this)) return P.FindProperty(Name);
			return null;
		}

		public virtual ScriptObject getSubValue(string Name, RunBlock RB) {
			ScriptObject Value = FindProperty(Name);
			if (Value == null) return Undefined;
			PropertyObject P = Value as PropertyObject;
			if (P != null) return P.Get(this, RB);
			return Value;
		}

		public virtual void setSubValue(string Name, RunBlock RB, ScriptObject NewValue) {
			if (!(NewValue is PropertyObject)) {
				PropertyObject P = FindProperty(Name) as PropertyObject;
				if (P != null) {
					P.Put(this, RB, NewValue);
					return;
				}
			}
			SetOwn(Name, NewValue);
		}

		public virtual bool hasProperty(string Name) {
			return FindProperty(Name) != null;
		}

		public virtual bool remove(string Name) {
			if (MyProperties == null) return false;
			lock (MyProperties) {
				MyKeys.Remove(Name);
				return MyProperties.Remove(Name);
			}
		}

		/// <summary>
		/// The names a for..in loop visits: own properties whose values are enumerable.
		/// </summary>
		public virtual List<string> Keys() {
			List<string> Result = new List<string>();
			if (MyProperties == null) return Result;
			lock (MyProperties) {
				foreach (string Key in MyKeys) {
					ScriptObject Value = MyProperties[Key];
					if ((Value == null) || Value.isEnumerable) Result.Add(Key);
				}
			}
			return Result;
		}

		public virtual ScriptObject GetValue(int Index) {
			return getSubValue(Index.ToString(), null);
		}

		public virtual void SetValue(int Index, ScriptObject NewValue) {
			setSubValue(Index.ToString(), null, NewValue);
		}

		public virtual object GetValue() {
			return this;
		}

		/// <summary>
		/// Only simple values hold a native value that can be replaced.
		/// </summary>
		public virtual void SetValue(object NewValue) {
			throw new ErrorException(new ErrorObject(new LangText("~ErrorReadOnly," + className), MyEngine));
		}

		public override string ToString() {
			return "[object " + className + "]";
		}

		[Declared]
		public virtual ScriptObject toString() {
			return new StringObject(ToString(), MyEngine);
		}

		[Declared]
		public virtual ScriptObject toLocaleString() {
			return toString();
		}

		[Declared]
		public virtual ScriptObject valueOf() {
			return this;
		}

		[Declared]
		public ScriptObject hasOwnProperty(ScriptObject Name) {
			return new BooleanObject(GetOwn(Evaluate.ToText(Name)) != null, MyEngine);
		}

		[Declared]
		public ScriptObject isPrototypeOf(ScriptObject Val) {
			for (ScriptObject P = (Val != null) ? Val.prototype : null; P != null; P = P.prototype) {
				if (P == this) return new BooleanObject(true, MyEngine);
				if (P == P.prototype) break;
			}
			return new BooleanObject(false, MyEngine);
		}

		[Declared]
		public ScriptObject propertyIsEnumerable(ScriptObject Name) {
			ScriptObject Value = GetOwn(Evaluate.ToText(Name));
			return new BooleanObject((Value != null) && Value.isEnumerable, MyEngine);
		}

		public virtual ScriptObject Operate(ElementTypes E, ScriptObject A) {
			return Evaluate.Binary(E, this, A);
		}

		public virtual ScriptObject Operate(ElementTypes E) {
			return Evaluate.Unary(E, this);
		}

		/// <summary>
		/// Called after the new operator made the object.
		/// </summary>
		public virtual void initialise(RunBlock RB) {
			MyDefined = true;
		}

		/// <summary>
		/// Finishes the parsed code the object holds: its own function-valued properties.
		/// </summary>
		public virtual void FixBrackets() {
			if (MyProperties == null) return;
			List<ScriptObject> Values;
			lock (MyProperties) {
				Values = new List<ScriptObject>(MyProperties.Values);
			}
			foreach (ScriptObject Value in Values) {
				FunctionObject F = Value as FunctionObject;
				if ((F != null) && (F != this)) F.FixBrackets();
			}
		}

		public virtual void Dispose() {
			if (MyProperties == null) return;
			lock (MyProperties) {
				MyProperties.Clear();
				MyKeys.Clear();
			}
		}
	}
}
