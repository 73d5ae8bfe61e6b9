using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using SolbeRia.Languages;
using QuataRex.Scripting.Blocks;
using QuataRex.Scripting.Objects.Errors;

namespace QuataRex.Scripting.Objects {

	/// <summary>
	/// A function scripts can call: either a declared .NET method (built in) or script code with
	/// its parameters and body block. Script functions remember the run they were made in.
	/// </summary>
	public sealed class FunctionObject : ObjectBase {
		const int MaxDepth = 400;
		[ThreadStatic] static int MyDepth;

		MethodBase MyMember;
		Prototype MyParent;
		bool MyForeign;
		bool MyHasScriptId;
		bool MyFlexible;
		object MyOwner;
		bool MyIsConstructor;
		RunBlock MyCurrentRunBlock;
		RunBlock MyScope;
		Block MyBody;
		List<string> MyParameters = new List<string>();
		string MyName;
		string MyHelpfulName;
		int MyLineNumber;
		ScriptObject MyUserPrototype;
		FunctionObject MyTemplate;

		/// <summary>
		/// A built-in function calling a declared method. Parent is the prototype of the type it
		/// constructs, for constructors.
		/// </summary>
		public FunctionObject(MemberInfo NewMember, Prototype NewParent, Engine NewEngine, bool NewForeign, bool NewHasScriptId) : base(NewEngine) {
			MyMember = (MethodBase)NewMember;
			MyParent = NewParent;
			MyForeign = NewForeign;
			MyHasScriptId = NewHasScriptId;
			MyName = NewMember.Name;
			object[] Attributes = NewMember.GetCustomAttributes(typeof(Declared), true);
			if (Attributes.Length > 0) {
				Declared D = (Declared)Attributes[0];
				MyFlexible = D.Flexible;
				if (!string.IsNullOrEmpty(D.Name)) MyName = D.Name;
			}
		}

		/// <summary>
		/// A script function; its body is given by SetBody.
		/// </summary>
		public FunctionObject(Engine NewEngine, string NewHelpfulName, int NewLineNumber) : base(NewEngine) {
			MyHelpfulName = NewHelpfulName;
			MyLineNumber = NewLineNumber;
		}

		/// <summary>
		/// new Function("a", "b", "return a + b"): the last argument is the body.
		/// </summary>
		[Declared(DeclaredType = DeclaredTypes.Constructor)]
		public static ScriptObject Construct(Engine E, RunBlock RB, ScriptObject[] Args) {
			string Body = (Args.Length > 0) ? Evaluate.ToText(Args[Args.Length - 1]) : "";
			FunctionObject F = E.AddFunction(Body, "~Function", 1) ?? new FunctionObject(E, "~Function", 1);
			// Such functions see the global names only.
			F.MyScope = Outermost(RB);
			for (int I = 0; I < Args.Length - 1; I++) {
				foreach (string P in Evaluate.ToText(Args[I]).Split(',')) {
					if (P.Trim().Length > 0) F.MyParameters.Add(P.Trim());
				}
			}
			return F;
		}

		public object Owner {
			get { return MyOwner; }
			set { MyOwner = value; }
		}

		/// <summary>
		/// The run a script function without its own closure runs under (set by Engine.RunFunction).
		/// </summary>
		public RunBlock CurrentRunBlock {
			get { return MyCurrentRunBlock; }
			set { MyCurrentRunBlock = value; }
		}

		public bool IsConstructor {
			get { return MyIsConstructor; }
			set { MyIsConstructor = value; }
		}

		public bool InBuilt { get { return MyMember != null; } }
		public bool HasScriptId { get { return MyHasScriptId; } }
		public Prototype Prototype { get { return MyParent; } }
		public Type DeclaringType { get { return (MyMember != null) ? MyMember.DeclaringType : null; } }
		public Block Body { get { return MyBody; } }
		public List<string> Parameters { get { return MyParameters; } }

		public string Name {
			get { return MyName; }
			set { MyName = value; }
		}

		public override string className { get { return "Function"; } }
		public override bool native { get { return InBuilt; } }
		public override bool isEnumerable { get { return !InBuilt; } }

		public void SetBody(Block NewBody) {
			MyBody = NewBody;
		}

		/// <summary>
		/// A copy of this script function that runs inside Scope, so it sees Scope's variables.
		/// </summary>
		public FunctionObject Bind(RunBlock Scope) {
			FunctionObject F = new FunctionObject(MyEngine, MyHelpfulName, MyLineNumber);
			F.MyBody = MyBody;
			F.MyParameters = MyParameters;
			F.MyName = MyName;
			F.MyScope = Scope;
			F.MyTemplate = (MyTemplate != null) ? MyTemplate : this;
			return F;
		}

		ScriptObject UserPrototype {
			get {
				if (MyUserPrototype == null) {
					ScriptObjectObject P = new ScriptObjectObject(MyEngine);
					P.setSubValue("constructor", null, this);
					MyUserPrototype = P;
				}
				return MyUserPrototype;
			}
		}

		internal override ScriptObject FindProperty(string Name) {
			if (Name == "prototype") return (MyIsConstructor && (MyParent != null)) ? MyParent : UserPrototype;
			ScriptObject Value = GetOwn(Name);
			if (Value != null) return Value;
			if (MyParent != null) {
				Value = MyParent.FindProperty(Name);
				if (Value != null) return Value;
			}
			return base.FindProperty(Name);
		}

		public override void setSubValue(string Name, RunBlock RB, ScriptObject NewValue) {
			if ((Name == "prototype") && !MyIsConstructor) MyUserPrototype = NewValue;
			else base.setSubValue(Name, RB, NewValue);
		}

		/// <summary>
		/// Calls the function from host code, with This as "this".
		/// </summary>
		public ScriptObject call(ScriptObject This, params ScriptObject[] Args) {
			return Invoke(MyCurrentRunBlock, This, Args);
		}

		/// <summary>
		/// function.call(this, arguments...) in scripts.
		/// </summary>
		[Declared(Name = "call")]
		public ScriptObject callFrom(RunBlock RB, ScriptObject This, ScriptObject[] Args) {
			return Invoke(RB, This, Args);
		}

		/// <summary>
		/// function.apply(this, array) in scripts.
		/// </summary>
		[Declared]
		public ScriptObject apply(RunBlock RB, ScriptObject This, ScriptObject Args) {
			ArrayObject A = Args as ArrayObject;
			return Invoke(RB, This, (A != null) ? A.Items.ToArray() : new ScriptObject[0]);
		}

		[Declared]
		public int length {
			get {
				if (MyMember == null) return MyParameters.Count;
				int Count = 0;
				foreach (ParameterInfo P in MyMember.GetParameters()) {
					if ((P.ParameterType != typeof(RunBlock)) && (P.ParameterType != typeof(Engine)) && (P.ParameterType != typeof(ScriptObject[]))) Count++;
				}
				return Count;
			}
		}

		static RunBlock Outermost(RunBlock RB) {
			while ((RB != null) && (RB.Parent != null)) RB = RB.Parent;
			return RB;
		}

		/// <summary>
		/// Calls the function. Caller is the run making the call (built-in methods may ask for it);
		/// This is the object it was called on, or null.
		/// </summary>
		public ScriptObject Invoke(RunBlock Caller, ScriptObject This, ScriptObject[] Args) {
			if (Args == null) Args = new ScriptObject[0];
			if (Caller == null) Caller = MyCurrentRunBlock;
			if (MyMember != null) return InvokeMember(Caller, This, Args);
			if (MyBody == null) return Undefined;
			MyDepth++;
			Evaluate.Enter();
			try {
				if (MyDepth > MaxDepth) throw new ErrorException(new ErrorObject(new LangText("~ErrorTooMuchRecursion," + MyName), MyEngine));
				RunBlock Parent = MyScope ?? MyCurrentRunBlock ?? Outermost(Caller);
				if ((This == null) || (This is UndefinedObject)) This = MyEngine.GetObject("this");
				RunBlock RB = new RunBlock(MyBody, Parent, This);
				RB.Set("arguments", new ArrayObject(Args, MyEngine));
				for (int I = 0; I < MyParameters.Count; I++) {
					RB.Set(MyParameters[I], ((I < Args.Length) && (Args[I] != null)) ? Args[I] : Undefined);
				}
				Evaluate.RunNewBlock(MyBody, RB);
				if ((RB.Flow.FlowType == Flow.FlowTypes.Return) && (RB.Flow.Value != null)) return RB.Flow.Value;
				return Undefined;
			}
			finally {
				Evaluate.Leave();
				MyDepth--;
			}
		}

		ScriptObject InvokeMember(RunBlock Caller, ScriptObject This, ScriptObject[] Args) {
			object Target = null;
			if (!MyMember.IsStatic && !(MyMember is ConstructorInfo)) {
				if (MyForeign) Target = MyOwner;
				else if ((This != null) && MyMember.DeclaringType.IsInstanceOfType(This)) Target = This;
				else if ((MyOwner != null) && MyMember.DeclaringType.IsInstanceOfType(MyOwner)) Target = MyOwner;
				if (Target == null) throw new ErrorException(new ErrorObject(new LangText("~ErrorNotFunction," + MyName), MyEngine));
			}
			ParameterInfo[] Ps = MyMember.GetParameters();
			object[] Values = new object[Ps.Length];
			if (MyForeign && !MyFlexible && (Args.Length < length)) {
				throw new ErrorException(new ErrorObject(new LangText("~ErrorArgumentCount," + MyName + "," + length), MyEngine));
			}
			int A = 0;
			for (int I = 0; I < Ps.Length; I++) {
				Type T = Ps[I].ParameterType;
				if (T == typeof(RunBlock)) Values[I] = Caller;
				else if (T == typeof(Engine)) Values[I] = MyEngine;
				else if ((T == typeof(ScriptObject[])) && (I == Ps.Length - 1)) {
					ScriptObject[] Rest = new ScriptObject[Math.Max(0, Args.Length - A)];
					Array.Copy(Args, A, Rest, 0, Rest.Length);
					Values[I] = Rest;
					A = Args.Length;
				}
				else if (A < Args.Length) Values[I] = Evaluate.ToNative(Args[A++] ?? Undefined, T, MyEngine);
				else Values[I] = Evaluate.ToNative(Undefined, T, MyEngine);
			}
			object Result;
			try {
				if (MyMember is ConstructorInfo) Result = ((ConstructorInfo)MyMember).Invoke(Values);
				else Result = MyMember.Invoke(Target, Values);
			}
			catch (TargetInvocationException Ex) {
				throw Evaluate.Unwrap(Ex, MyEngine);
			}
			if ((MyMember is MethodInfo) && (((MethodInfo)MyMember).ReturnType == typeof(void))) return Undefined;
			return Evaluate.FromNative(Result, MyEngine);
		}

		/// <summary>
		/// The new operator: built-in constructors make their own value; a script function runs
		/// with a fresh object as "this", whose prototype is the function's prototype property.
		/// </summary>
		public ScriptObject New(RunBlock Caller, ScriptObject[] Args) {
			if (MyMember != null) {
				if (!MyIsConstructor) throw new ErrorException(new ErrorObject(new LangText("~ErrorNotConstructor," + MyName), MyEngine));
				ScriptObject Made = Invoke(Caller, null, Args);
				Made.initialise(Caller);
				return Made;
			}
			ScriptObjectObject O = new ScriptObjectObject(MyEngine);
			O.SetPrototype(UserPrototype);
			O.constructor = this;
			ScriptObject Result = Invoke(Caller, O, Args);
			O.initialise(Caller);
			if ((Result is ObjectBase) && !Evaluate.IsPrimitive(Result)) return Result;
			return O;
		}

		public override void FixBrackets() {
			if ((MyBody != null) && (MyTemplate == null)) MyBody.FixBrackets();
			base.FixBrackets();
		}

		public override string ToString() {
			if (MyMember != null) return "function " + MyName + "() { [native code] }";
			StringBuilder Sb = new StringBuilder();
			Sb.Append("function ");
			if (!string.IsNullOrEmpty(MyName)) Sb.Append(MyName);
			Sb.Append("(").Append(string.Join(",", MyParameters.ToArray())).Append(")\r\n{\r\n");
			if (MyBody != null) Sb.Append(MyBody.ToString(1));
			Sb.Append("}");
			return Sb.ToString();
		}
	}
}
