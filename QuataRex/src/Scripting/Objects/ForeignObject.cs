/*
 * Wraps a host .NET object so scripts can reach its public properties and methods that carry
 * Declared, by script name, and falls back to the base object for every other name. A static cache
 * maps each runtime type to its declared members and is built on the first lookup. Each wrapper
 * also keeps one FunctionObject per method name, whose Owner is the wrapped object. Property reads
 * convert through Evaluate.FromNative, writes through Evaluate.ToNative to the property type, and
 * exceptions thrown inside the host member are passed through Evaluate.Unwrap.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace QuataRex.Scripting.Objects {

	/// <summary>
	/// Wraps a host (.NET) object for scripts. Its members marked Declared are reached by name;
	/// scripts may add properties of their own as well.
	/// </summary>
	public sealed class ForeignObject : ObjectBase {
		/// <summary>
		/// Static, so it is shared by every wrapper; it is only touched inside the lock in Members.
		/// </summary>
		static Dictionary<Type, Dictionary<string, MemberInfo>> MyTypes = new Dictionary<Type, Dictionary<string, MemberInfo>>();
		object MyObject;
		/// <summary>
		/// Per wrapper, so reading the same method name twice returns the same FunctionObject.
		/// </summary>
		Dictionary<string, FunctionObject> MyFunctions = new Dictionary<string, FunctionObject>();

		public ForeignObject(object NewObject, Engine NewEngine) : base(NewEngine) {
			MyObject = NewObject;
		}

		public object Object { get { return MyObject; } }

		/// <summary>
		/// The declared members of a type by script name, read once per type.
		/// </summary>
		static Dictionary<string, MemberInfo> Members(Type T) {
			lock (MyTypes) {
				Dictionary<string, MemberInfo> Result;
				if (MyTypes.TryGetValue(T, out Result)) return Result;
				Result = new Dictionary<string, MemberInfo>();
				foreach (MemberInfo M in T.GetMembers(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public)) {
					// Only properties and methods count; fields, events and constructors are
					// skipped even when marked Declared.
					if ((M.MemberType != MemberTypes.Property) && (M.MemberType != MemberTypes.Method)) continue;
					object[] Attributes = M.GetCustomAttributes(typeof(Declared), true);
					if (Attributes.Length == 0) continue;
					string Name = ((Declared)Attributes[0]).Name;
					if (string.IsNullOrEmpty(Name)) Name = M.Name;
					// When two members share a script name, such as overloads of one method, the
					// first one GetMembers returns wins, and reflection does not fix that order.
					if (!Result.ContainsKey(Name)) Result.Add(Name, M);
				}
				MyTypes.Add(T, Result);
				return Result;
			}
		}

		MemberInfo Member(string Name) {
			// A wrapper around null has no host members, so every lookup falls through to the base
			// object.
			if (MyObject == null) return null;
			MemberInfo M;
			return Members(MyObject.GetType()).TryGetValue(Name, out M) ? M : null;
		}

		public override string className {
			get {
				if (MyObject is IDeclaredName) return ((IDeclaredName)MyObject).Name;
				return (MyObject != null) ? MyObject.GetType().Name : "Object";
			}
		}

		/// <summary>
		/// Host objects share the plain object members (toString, hasOwnProperty...).
		/// </summary>
		public override ScriptObject prototype {
			get {
				// Returns null until the engine is initialised, so the plain object members are
				// only reachable afterwards.
				if ((MyEngine == null) || !MyEngine.Initialised) return null;
				FunctionObject F = MyEngine.GetObject("Object") as FunctionObject;
				return (F != null) ? F.Prototype : null;
			}
		}

		internal override ScriptObject FindProperty(string Name) {
			MemberInfo M = Member(Name);
			// Methods become FunctionObjects marked foreign, so InvokeMember calls them on the
			// wrapped object (the Owner) rather than on the script's this.
			if (M is MethodInfo) {
				lock (MyFunctions) {
					FunctionObject F;
					if (!MyFunctions.TryGetValue(Name, out F)) {
						Declared D = (Declared)M.GetCustomAttributes(typeof(Declared), true)[0];
						F = new FunctionObject(M, null, MyEngine, true, D.HasScriptId);
						F.Owner = MyObject;
						MyFunctions.Add(Name, F);
					}
					return F;
				}
			}
			return base.FindProperty(Name);
		}

		public override ScriptObject getSubValue(string Name, RunBlock RB) {
			PropertyInfo P = Member(Name) as PropertyInfo;
			// A property that cannot be read falls through to the base object's own script
			// properties.
			if ((P != null) && P.CanRead) {
				try {
					return Evaluate.FromNative(P.GetValue(MyObject, null), MyEngine);
				}
				catch (TargetInvocationException Ex) {
					throw Evaluate.Unwrap(Ex, MyEngine);
				}
			}
			return base.getSubValue(Name, RB);
		}

		public override void setSubValue(string Name, RunBlock RB, ScriptObject NewValue) {
			PropertyInfo P = Member(Name) as PropertyInfo;
			if (P != null) {
				// Assigning to a read-only declared property does nothing, and the value is not
				// stored as a script property either.
				if (!P.CanWrite) return;
				try {
					P.SetValue(MyObject, Evaluate.ToNative(NewValue, P.PropertyType, MyEngine), null);
				}
				catch (TargetInvocationException Ex) {
					throw Evaluate.Unwrap(Ex, MyEngine);
				}
				return;
			}
			base.setSubValue(Name, RB, NewValue);
		}

		public override bool hasProperty(string Name) {
			// Declared members count as present even though they are not stored among the object's
			// script properties.
			return (Member(Name) != null) || base.hasProperty(Name);
		}

		public override object GetValue() {
			return MyObject;
		}

		public override string ToString() {
			return (MyObject != null) ? MyObject.ToString() : "null";
		}
	}
}
