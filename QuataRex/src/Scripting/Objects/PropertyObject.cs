using System;
using System.Reflection;

namespace QuataRex.Scripting.Objects {

	/// <summary>
	/// A declared .NET property shown to scripts. Reading or writing it goes to the Owner for a
	/// host (foreign) property, otherwise to the script value it is read from.
	/// </summary>
	public class PropertyObject : ObjectBase {
		PropertyInfo MyProperty;
		bool MyForeign;
		object MyOwner;

		public PropertyObject(MemberInfo NewMember, Engine NewEngine, bool NewForeign) : base(NewEngine) {
			MyProperty = (PropertyInfo)NewMember;
			MyForeign = NewForeign;
		}

		protected PropertyObject(Engine NewEngine) : base(NewEngine) {
		}

		public object Owner {
			get { return MyOwner; }
			set { MyOwner = value; }
		}

		public Type DeclaringType { get { return (MyProperty != null) ? MyProperty.DeclaringType : null; } }

		public override bool isEnumerable { get { return false; } }

		object Target(ScriptObject This) {
			if (MyForeign) return MyOwner;
			MethodInfo Accessor = MyProperty.GetGetMethod() ?? MyProperty.GetSetMethod();
			if ((Accessor != null) && Accessor.IsStatic) return null;
			if ((This != null) && MyProperty.DeclaringType.IsInstanceOfType(This)) return This;
			if ((MyOwner != null) && MyProperty.DeclaringType.IsInstanceOfType(MyOwner)) return MyOwner;
			return null;
		}

		/// <summary>
		/// The current value, as a script value.
		/// </summary>
		public virtual ScriptObject Get(ScriptObject This, RunBlock RB) {
			if (!MyProperty.CanRead) return MyEngine.global.undefined;
			object O = Target(This);
			MethodInfo Getter = MyProperty.GetGetMethod();
			if ((O == null) && !Getter.IsStatic) return MyEngine.global.undefined;
			try {
				return Evaluate.FromNative(MyProperty.GetValue(O, null), MyEngine);
			}
			catch (TargetInvocationException Ex) {
				throw Evaluate.Unwrap(Ex, MyEngine);
			}
		}

		/// <summary>
		/// Writes the property; a read-only property keeps its value.
		/// </summary>
		public virtual void Put(ScriptObject This, RunBlock RB, ScriptObject Value) {
			if (!MyProperty.CanWrite) return;
			object O = Target(This);
			if ((O == null) && !MyProperty.GetSetMethod().IsStatic) return;
			try {
				MyProperty.SetValue(O, Evaluate.ToNative(Value, MyProperty.PropertyType, MyEngine), null);
			}
			catch (TargetInvocationException Ex) {
				throw Evaluate.Unwrap(Ex, MyEngine);
			}
		}

		public override string ToString() {
			return "[property " + ((MyProperty != null) ? MyProperty.Name : "") + "]";
		}
	}
}
