/*
 * Hosts a script interpreter. It builds a root scope holding the built-in constructors, Math,
 * `this` and the members of the global object. The host can then parse script text into that
 * scope, expose .NET objects to scripts, run the root block on the calling thread or a new one,
 * and call single script functions. Host objects are exposed through reflection: only members
 * carrying the Declared attribute become script names, with properties wrapped as PropertyObject
 * and methods as FunctionObject. Initialise must run before AddScript, AddObject or RunFunction
 * can do anything, and Clear stops all script threads and disposes the scope. Errors from
 * registering, parsing and running are reported through ScriptError rather than thrown.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Collections.Generic;
using System.IO;
using QuataRex.Scripting.Blocks;
using QuataRex.Scripting.Objects;
using QuataRex.Scripting.Objects.Errors;
using SolbeRia;

namespace QuataRex.Scripting
{
    public sealed class Engine
    {
        /// <summary>
        /// Raised by OnScriptError for each reported error. When no handler is attached, errors are
        /// only written through Tools.WriteLine.
        /// </summary>
        public event ScriptErrorEventHandler ScriptError;
        public event ScriptAlertEventHandler ScriptAlert;
        public event ScriptConfirmEventHandler ScriptConfirm;
        public event ScriptPromptEventHandler ScriptPrompt;
        /// <summary>
        /// Top scope. AddScript parses into it, and AddFunction bodies use it as their parent
        /// block. It is null before Initialise and after Clear.
        /// </summary>
        private Block Root;
        /// <summary>
        /// Runtime values for Root. RunScript evaluates into it, RunFunction hands it to functions
        /// as their run block, and Initialised tests it for null.
        /// </summary>
        private RunBlock RootRunBlock;
        /// <summary>
        /// Keyed by each global object's runtime type. Because AddGlobal uses Dictionary.Add, a
        /// second object of the same type throws; AddGlobal's handler catches that and reports it.
        /// </summary>
        private Dictionary<Type, object> MyGlobalObjects = new Dictionary<Type, object>();
        /// <summary>
        /// Maps each host object to its single ForeignObject wrapper, so exposing the same object
        /// twice reuses one wrapper. Keys compare by the object's own Equals and GetHashCode.
        /// </summary>
        private Dictionary<object, ForeignObject> MyForeignObjects = new Dictionary<object, ForeignObject>();
        private bool MyBreakOnParse = true;
        private bool MyAllowScriptId = true;
        public bool AllowScriptId { get { return MyAllowScriptId; } set { MyAllowScriptId = value; } }
        private Objects.Global MyGlobal;
        private object MyOwner;
        private bool MyRunning = false;
        public bool Running { get { return MyRunning; } }
        private bool MyBackground = false;
        public bool Background { get { return MyBackground; } }
        /// <summary>
        /// Threads currently inside RunFunction, guarded by lock(this), so that Stop can abort
        /// them. Only the keys are used.
        /// </summary>
        private Dictionary<Thread, bool> RunFunctionThreads = new Dictionary<Thread, bool>();
        /// <summary>
        /// Thread executing RunScript. It is set when the run starts and cleared in RunScript's
        /// finally block or by Stop.
        /// </summary>
        private Thread RunThread;
        public bool BreakOnParse { get { return MyBreakOnParse; } set { MyBreakOnParse = value; } }

        /// <summary>
        /// Creates the global object and forwards its alert, confirm and prompt events to this
        /// engine's events. The root scope is built later, by Initialise.
        /// </summary>
        public Engine(object NewOwner)
        {
            MyOwner = NewOwner;
            MyGlobal = new Objects.Global(this);
            MyGlobal.ScriptAlert += new ScriptAlertEventHandler(MyGlobal_ScriptAlert);
            MyGlobal.ScriptConfirm += new ScriptConfirmEventHandler(MyGlobal_ScriptConfirm);
            MyGlobal.ScriptPrompt += new ScriptPromptEventHandler(MyGlobal_ScriptPrompt);
        }

        public object Owner
        {
            get { return MyOwner; }
        }

        public Objects.Global global
        {
            get { return MyGlobal; }
        }

        /// <summary>
        /// Builds a new Root and the RunBlock that holds its runtime values. Calling this again
        /// replaces both.
        /// </summary>
        public void Initialise()
        {
            Root = InitialiseRoot();
            Root.Label = "Root";
            RootRunBlock = new RunBlock(Root, null);
        }

        public void OnScriptAlert(string Message)
        {
            if (ScriptAlert != null)
            {
                ScriptAlert(Message);
            }
        }

        /// <summary>
        /// Public entry point used by every catch block in this class.
        /// </summary>
        public void OnScriptError(ScriptErrorEventArgs Error)
        {
            Tools.WriteLine("OnScriptError");
            if (ScriptError != null)
            {
                ScriptError(this, Error);
            }
        }

        /// <summary>
        /// Aborts the thread running RunScript first, then every thread registered by RunFunction.
        /// The calling thread is skipped each time, so a Stop issued from inside a running script
        /// or function does not abort itself. Exceptions thrown by Thread.Abort itself are logged
        /// and do not stop the loop.
        /// </summary>
        public void Stop()
        {
            Tools.WriteLine("--- Stop -----");

            if ((RunThread != null) && (RunThread.IsAlive) && (RunThread != Thread.CurrentThread))
            {
                try
                {
                    // The field is copied to a local and nulled before aborting, so RunScript's
                    // finally block and any later Stop call see no run thread.
                    Thread NewThread = RunThread;
                    RunThread = null;
                    NewThread.Abort();
                }
                catch (Exception MyException)
                {
                    Tools.WriteLine(MyException.Message);
                }
            }

            lock (this)
            {
                foreach (Thread NewThread in RunFunctionThreads.Keys)
                {
                    if ((NewThread != null) && (NewThread.IsAlive) && (NewThread != Thread.CurrentThread))
                    {
                        try
                        {
                            NewThread.Abort();
                        }
                        catch (Exception MyException)
                        {
                            Tools.WriteLine(MyException.Message);
                        }
                    }
                }
                // Forgets every registered thread, including a calling thread that was skipped
                // above.
                RunFunctionThreads.Clear();
            }
        }
        /// <summary>
        /// Stop runs first, so no script thread is still executing Root when it is disposed.
        /// Afterwards Initialised is false and AddScript returns false until Initialise runs again.
        /// Because both maps are emptied, re-adding an object or global type registers it afresh.
        /// </summary>
        public void Clear()
        {
            Tools.WriteLine("Clear Engine");

            Stop();

            if (Root != null)
            {
                Root.Dispose();
                Root = null;
            }

            if (RootRunBlock != null)
            {
                RootRunBlock.Dispose();
                RootRunBlock = null;
            }

            MyForeignObjects.Clear();
            MyGlobalObjects.Clear();

            Tools.WriteLine("Engine Cleared");
        }

        public bool Initialised
        {
            get { return RootRunBlock != null; }
        }

        /// <summary>
        /// Builds a parentless block at line -1. It adds, in order, the global object's declared
        /// members, a constructor function for each built-in type, the Math object and a `this`
        /// variable.
        /// </summary>
        private Block InitialiseRoot()
        {
            Block YBlock = new Block(null, this, null, -1);

            // Besides binding the members, this also registers the Global instance, so
            // GetGlobalObject(typeof(Objects.Global)) returns it.
            AddGlobal(YBlock, global);

            AddType(YBlock, "Function", typeof(FunctionObject));
            AddType(YBlock, "Object", typeof(ScriptObjectObject));
            AddType(YBlock, "String", typeof(StringObject));
            AddType(YBlock, "Number", typeof(NumberObject));
            AddType(YBlock, "Boolean", typeof(BooleanObject));
            AddType(YBlock, "Array", typeof(ArrayObject));
            AddType(YBlock, "Date", typeof(DateObject));
            AddType(YBlock, "RegExp", typeof(RegExpObject));
            AddType(YBlock, "Error", typeof(Objects.Errors.ErrorObject));
            AddStatic(YBlock, "Math", new MathObject(this));

            if (this != null) YBlock.AddVariable("this", new ThisObject(this), -1);

            return YBlock;
        }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for a type never passed to AddGlobal.
        /// </summary>
        public object GetGlobalObject(Type NewType)
        {
            return MyGlobalObjects[NewType];
        }

        /// <summary>
        /// Binds into Root, so it needs Initialise first. If Root is null, the first declared
        /// member throws and AddGlobal's handler reports the error, but the object stays registered
        /// in MyGlobalObjects.
        /// </summary>
        public void AddGlobal(object NewGlobal)
        {
            AddGlobal(Root, NewGlobal);
        }

        /// <summary>
        /// Only members declared on the object's own type are read, because of DeclaredOnly;
        /// inherited members are ignored. Each member with a Declared attribute is bound by
        /// Declared.Name or, when that is null or empty, by its .NET name. For example, a method
        /// Print marked [Declared] binds as "Print". Properties become PropertyObject and methods
        /// become FunctionObject, and other member kinds are ignored. When Foreign is set, the
        /// wrapper's Owner is this global instance.
        /// </summary>
        private void AddGlobal(Block B, object NewGlobal)
        {
            try
            {
                MyGlobalObjects.Add(NewGlobal.GetType(), NewGlobal);
                MemberInfo[] MyMembers = NewGlobal.GetType().GetMembers(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly);
                string MyName = null;
                for (int I = 0; I < MyMembers.Length; I++)
                {
                    // Only the first Declared attribute on a member is used.
                    object[] MyHelp = MyMembers[I].GetCustomAttributes(typeof(Declared), true);
                    if (MyHelp.Length > 0)
                    {
                        Declared MyDeclared = (Declared)MyHelp[0];
                        if ((MyDeclared.Name != null) && (MyDeclared.Name.Length > 0))
                        {
                            MyName = MyDeclared.Name;
                        }
                        else
                        {
                            MyName = MyMembers[I].Name;
                        }

                        if (MyMembers[I].MemberType == System.Reflection.MemberTypes.Property)
                        {
                            PropertyObject MyProp;
                            MyProp = new PropertyObject(MyMembers[I], this, MyDeclared.Foreign);
                            if (MyDeclared.Foreign)
                            {
                                MyProp.Owner = NewGlobal;
                            }
                            B.AddVariable(MyName, MyProp, -1);
                        }
                        if (MyMembers[I].MemberType == System.Reflection.MemberTypes.Method)
                        {
                            FunctionObject MyProp;
                            MyProp = new FunctionObject(MyMembers[I], null, this, MyDeclared.Foreign, MyDeclared.HasScriptId);
                            if (MyDeclared.Foreign)
                            {
                                MyProp.Owner = NewGlobal;
                            }
                            B.AddVariable(MyName, MyProp, -1);
                        }
                    }
                }
            }
            catch (Exception MyEx)
            {
                Tools.WriteLine(MyEx);
                OnScriptError(new ScriptErrorEventArgs(MyEx));
            }
        }

        public void AddType(string NewName, Type NewType)
        {
            AddType(Root, NewName, NewType);
        }

        /// <summary>
        /// Reads all public members, including inherited ones, and builds a Prototype named
        /// NewName. Normal and Static members are treated alike: properties become PropertyObject,
        /// and every other member kind becomes FunctionObject, stored as fixed sub-values on the
        /// prototype. The first Constructor member found while the prototype has no constructor
        /// becomes the constructor function, and later ones are skipped. NewName is bound to that
        /// constructor function, not to the prototype. With no Constructor member, AddVariable
        /// receives null.
        /// </summary>
        private void AddType(Block B, string NewName, Type NewType)
        {
            try
            {
                MemberInfo[] MyMembers = NewType.GetMembers();
                Prototype MyParent = new Prototype(NewName, this);

                FunctionObject MyF = null;
                string MyName = null;

                for (int I = 0; I < MyMembers.Length; I++)
                {
                    object[] MyHelp = MyMembers[I].GetCustomAttributes(typeof(Declared), true);
                    if (MyHelp.Length > 0)
                    {
                        switch (((Declared)MyHelp[0]).DeclaredType)
                        {
                            case DeclaredTypes.Normal:
                                if ((((Declared)MyHelp[0]).Name != null) && (((Declared)MyHelp[0]).Name.Length > 0))
                                {
                                    MyName = ((Declared)MyHelp[0]).Name;
                                }
                                else
                                {
                                    MyName = MyMembers[I].Name;
                                }

                                if (MyMembers[I].MemberType == System.Reflection.MemberTypes.Property)
                                {
                                    MyParent.setFixedSubValue(MyName, new PropertyObject(MyMembers[I], this, false));
                                }
                                else
                                {
                                    MyParent.setFixedSubValue(MyName, new FunctionObject(MyMembers[I], null, this, false, false));
                                }
                                break;
                            case DeclaredTypes.Static:
                                if ((((Declared)MyHelp[0]).Name != null) && (((Declared)MyHelp[0]).Name.Length > 0))
                                {
                                    MyName = ((Declared)MyHelp[0]).Name;
                                }
                                else
                                {
                                    MyName = MyMembers[I].Name;
                                }

                                if (MyMembers[I].MemberType == System.Reflection.MemberTypes.Property)
                                {
                                    MyParent.setFixedSubValue(MyName, new PropertyObject(MyMembers[I], this, false));
                                }
                                else
                                {
                                    MyParent.setFixedSubValue(MyName, new FunctionObject(MyMembers[I], null, this, false, false));
                                }
                                break;
                            case DeclaredTypes.Constructor:
                                if (MyParent.constructor == null)
                                {
                                    MyF = new FunctionObject(MyMembers[I], MyParent, this, false, false);
                                    MyF.IsConstructor = true;
                                    MyParent.constructor = MyF;
                                }
                                break;
                        }
                    }
                }

                B.AddVariable(NewName, MyF, -1);
            }
            catch (Exception MyEx)
            {
                Tools.WriteLine(MyEx);
                OnScriptError(new ScriptErrorEventArgs(MyEx));
            }
        }

        /// <summary>
        /// Binds an existing instance such as MathObject under NewName. Each Normal member of its
        /// runtime type, including inherited public ones, is set directly on the instance. Static
        /// and Constructor members are skipped here.
        /// </summary>
        private void AddStatic(Block B, string NewName, ScriptObject NewType)
        {
            try
            {
                MemberInfo[] MyMembers = NewType.GetType().GetMembers(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);

                string MyName = null;
                for (int I = 0; I < MyMembers.Length; I++)
                {
                    object[] MyHelp = MyMembers[I].GetCustomAttributes(typeof(Declared), true);
                    if (MyHelp.Length > 0)
                    {
                        switch (((Declared)MyHelp[0]).DeclaredType)
                        {
                            case DeclaredTypes.Normal:
                                if ((((Declared)MyHelp[0]).Name != null) && (((Declared)MyHelp[0]).Name.Length > 0))
                                {
                                    MyName = ((Declared)MyHelp[0]).Name;
                                }
                                else
                                {
                                    MyName = MyMembers[I].Name;
                                }

                                if (MyMembers[I].MemberType == System.Reflection.MemberTypes.Property)
                                {
                                    NewType.setSubValue(MyName, null, new PropertyObject(MyMembers[I], this, false));
                                }
                                else
                                {
                                    NewType.setSubValue(MyName, null, new FunctionObject(MyMembers[I], null, this, false, false));
                                }
                                break;
                        }
                    }
                }

                B.AddVariable(NewName, NewType, -1);
            }
            catch (Exception MyEx)
            {
                Tools.WriteLine(MyEx);
                OnScriptError(new ScriptErrorEventArgs(MyEx));
            }
        }

        /// <summary>
        /// Returns the existing wrapper when the object is already known and reports IsNew false.
        /// Otherwise it creates, stores and returns a new wrapper with IsNew true. A null Obj makes
        /// ContainsKey throw ArgumentNullException.
        /// </summary>
        public ForeignObject CreateForeignObject(object Obj, ref bool IsNew)
        {
            if (MyForeignObjects.ContainsKey(Obj))
            {
                IsNew = false;
                return MyForeignObjects[Obj];
            }

            IsNew = true;
            ForeignObject FO;
            FO = new ForeignObject(Obj, this);
            MyForeignObjects.Add(Obj, FO);
            return FO;
        }

        /// <summary>
        /// Binds the object's wrapper under Name, either on Parent or, when Parent is null, in the
        /// root scope. Only a newly created wrapper is bound: exposing an already wrapped object
        /// again returns its wrapper and leaves Name unbound.
        /// </summary>
        public ScriptObject AddObject(ScriptObject Parent, object Obj, string Name)
        {
            ForeignObject FO = null;

            try
            {
                bool IsNew = false;
                FO = CreateForeignObject(Obj, ref IsNew);

                if (IsNew)
                {
                    if (Parent == null)
                    {
                        // The definition goes into Root, and the value is also set in RootRunBlock
                        // when it exists, so the name is visible to code already using the root
                        // run block.
                        Root.AddVariable(Name, FO, -1);
                        if (RootRunBlock != null)
                        {
                            RootRunBlock.Set(Name, FO);
                        }
                    }
                    else
                    {
                        Parent.setSubValue(Name, RootRunBlock, FO);
                    }
                }
            }
            catch (Exception MyEx)
            {
                Tools.WriteLine(MyEx);
                OnScriptError(new ScriptErrorEventArgs(MyEx));
            }

            return FO;
        }

        /// <summary>
        /// Drops the wrapper and removes Name independently of each other. The name is removed even
        /// when Obj was never wrapped.
        /// </summary>
        public void RemoveObject(ScriptObject Parent, object Obj, string Name)
        {

            try
            {
                if (MyForeignObjects.ContainsKey(Obj))
                {
                    MyForeignObjects.Remove(Obj);
                }

                if (Parent == null)
                {
                    Root.RemoveVariable(Name);
                    if (RootRunBlock != null)
                    {
                        RootRunBlock.remove(Name);
                    }
                }
                else
                {
                    Parent.remove(Name);
                }
            }
            catch (Exception MyEx)
            {
                Tools.WriteLine(MyEx);
                OnScriptError(new ScriptErrorEventArgs(MyEx));
            }
        }

        /// <summary>
        /// Checks the root scope's definitions, not the values held by RootRunBlock.
        /// </summary>
        public bool ContainsObject(string Name)
        {
            return Root.ContainsVariable(Name);
        }

        public ScriptObject GetObject(string Name)
        {
            return Root.GetVariable(Name);
        }

        /// <summary>
        /// Property lookup on a script object.
        /// </summary>
        public bool ContainsObject(ScriptObject SO, string Name)
        {
            return SO.hasProperty(Name);
        }

        /// <summary>
        /// Sub-value lookup on a script object, passing no run block.
        /// </summary>
        public ScriptObject GetObject(ScriptObject SO, string Name)
        {
            return SO.getSubValue(Name, null);
        }

        /// <summary>
        /// Wraps Obj, binds it as ObjName, and also binds every Declared property straight into the
        /// root scope so scripts can use it without the ObjName prefix. The root name comes from
        /// Declared.Name, but the LinkPropertyObject is given the .NET property name. For example,
        /// a property Width declared as "width" binds "width", which links to Width on the wrapper.
        /// Methods are not linked this way. An object that is already wrapped is skipped entirely.
        /// </summary>
        public void AddGlobalObject(object Obj, string ObjName, string NewHelpfulName)
        {
            try
            {
                bool IsNew = false;
                ForeignObject FO = CreateForeignObject(Obj, ref IsNew);

                if (IsNew)
                {
                    Root.AddVariable(ObjName, FO, -1);

                    MemberInfo[] MyMembers = Obj.GetType().GetMembers(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);
                    string MyName = null;
                    for (int I = 0; I < MyMembers.Length; I++)
                    {
                        object[] MyHelp = MyMembers[I].GetCustomAttributes(typeof(Declared), true);
                        if (MyHelp.Length > 0)
                        {
                            if ((((Declared)MyHelp[0]).Name != null) && (((Declared)MyHelp[0]).Name.Length > 0))
                            {
                                MyName = ((Declared)MyHelp[0]).Name;
                            }
                            else
                            {
                                MyName = MyMembers[I].Name;
                            }

                            if (MyMembers[I].MemberType == System.Reflection.MemberTypes.Property)
                            {
                                Root.AddVariable(MyName, new LinkPropertyObject(MyMembers[I].Name, FO, this), -1);
                            }
                        }
                    }
                }
            }
            catch (Exception MyEx)
            {
                Tools.WriteLine(MyEx);
                OnScriptError(new ScriptErrorEventArgs(MyEx));
            }
        }

        /// <summary>
        /// Registers the current thread so Stop can abort it. A thread that is already registered
        /// keeps its single entry.
        /// </summary>
        private void AddFunctionThread()
        {
            Thread NewThread = Thread.CurrentThread;
            lock (this)
            {
                if (!RunFunctionThreads.ContainsKey(NewThread))
                {
                    RunFunctionThreads.Add(NewThread, true);
                }
            }
        }

        /// <summary>
        /// Drops the current thread's entry, so later Stop calls no longer target it.
        /// </summary>
        private void RemoveFunctionThread()
        {
            Thread NewThread = Thread.CurrentThread;
            lock (this)
            {
                if (RunFunctionThreads.ContainsKey(NewThread))
                {
                    if ((NewThread != null) && (NewThread.IsAlive) && (NewThread != Thread.CurrentThread))
                    {
                        try
                        {
                            NewThread.Abort();
                        }
                        catch (Exception MyException)
                        {
                            Tools.WriteLine(MyException.Message);
                        }
                    }
                    RunFunctionThreads.Remove(NewThread);
                }

            }
        }

        /// <summary>
        /// Returns null when the engine has no Root or FO is null. Otherwise it runs FO against the
        /// root run block while its thread is registered for Stop. Both error paths report the
        /// error, unregister the thread and return a false BooleanObject instead of throwing.
        /// </summary>
        public ScriptObject RunFunction(FunctionObject FO, ScriptObject This, params ScriptObject[] Args)
        {
            try
            {
                if ((Root == null) || (FO == null)) return null;
                AddFunctionThread();
                FO.CurrentRunBlock = RootRunBlock;
                ScriptObject NewObj = FO.call(This, Args);
                RemoveFunctionThread();
                return NewObj;
            }
            catch (TargetInvocationException MyExc)
            {
                Tools.WriteLine("Script Abort");
                OnScriptError(new ScriptErrorEventArgs(MyExc));
                RemoveFunctionThread();
                return new BooleanObject(false, this);
            }
            catch (Exception MyExc)
            {
                Tools.WriteLine("Run Function Error " + MyExc.Message);
                // Walks to the innermost exception before reporting. For example, A wrapping B
                // wrapping C reports C.
                for (; MyExc.InnerException != null; MyExc = MyExc.InnerException) ;
                ScriptErrorEventArgs E = new ScriptErrorEventArgs(MyExc);
                OnScriptError(E);
                RemoveFunctionThread();
                return new BooleanObject(false, this);
            }
        }

        /// <summary>
        /// Parses the text returned by HCIO.Load into the root scope, using the file name without
        /// its directory as the name in error reports.
        /// </summary>
        public void Load(string FileName)
        {
            string Contents = HCIO.Load(FileName);
            AddScript(Contents, Path.GetFileName(FileName));
        }

        /// <summary>
        /// Returns null for null or empty text. Otherwise a FunctionObject is always returned, even
        /// when parsing reported errors or threw. Its body is a new child block of Root, and
        /// NewLineNumber is passed to both the block and the parser.
        /// </summary>
        public FunctionObject AddFunction(string NewScript, string HelpfulName, int NewLineNumber)
        {
            if ((NewScript == null) || (NewScript.Length == 0)) return null;
            FunctionObject Obj = new FunctionObject(this, HelpfulName, NewLineNumber);

            try
            {
                Block NewBlock = new Block(Root, this, HelpfulName, NewLineNumber);
                Obj.SetBody(NewBlock);

                List<string> Res = Parse.Script(NewBlock, NewScript, BreakOnParse, HelpfulName, NewLineNumber);
                if (Res != null)
                {
                    for (int I = 0; I < Res.Count; I++)
                    {
                        // Each message returned by the parser becomes its own ScriptError event.
                        OnScriptError(new ScriptErrorEventArgs(new ErrorException(new ErrorObject(new SolbeRia.Languages.LangText(Res[I]), this))));
                    }
                }
            }
            catch (Exception MyEx)
            {
                Tools.WriteLine(MyEx);
                OnScriptError(new ScriptErrorEventArgs(MyEx));
            }

            return Obj;
        }

        /// <summary>
        /// Parses the text into Root, so declarations build up across calls until Run. It returns
        /// false only when there is no Root or the parser threw. Empty text returns true without
        /// parsing, and parse messages are reported while still returning true.
        /// </summary>
        public bool AddScript(string NewScript, string HelpfulName)
        {
            if (Root == null) return false;
            if ((NewScript == null) || (NewScript.Length == 0)) return true;
            Tools.WriteLine("*************** AddScript ****************** " + HelpfulName);
            try
            {
                List<string> Res = Parse.Script(Root, NewScript, BreakOnParse, HelpfulName);
                if (Res != null)
                {
                    for (int I = 0; I < Res.Count; I++)
                    {
                        OnScriptError(new ScriptErrorEventArgs(new ErrorException(new ErrorObject(new SolbeRia.Languages.LangText(Res[I]), this))));
                    }
                }
            }
            catch (Exception MyEx)
            {
                Tools.WriteLine(MyEx);
                OnScriptError(new ScriptErrorEventArgs(MyEx));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Records the current thread for Stop and sets Running, then evaluates Root into
        /// RootRunBlock. The finally block resets both on every exit, including an abort.
        /// </summary>
        private void RunScript()
        {
            RunThread = Thread.CurrentThread;
            MyRunning = true;
            Tools.WriteLine("*************** RUN ******************");
            try
            {
                if (Root != null)
                {
                    Evaluate.RunNewBlock(Root, RootRunBlock);
                    // If the flow still holds a non-empty label with a type other than Nil after
                    // the whole root block has run, no statement took that label. It is reported
                    // as an error carrying the label name.
                    if ((RootRunBlock.Flow.Label != null) && (RootRunBlock.Flow.Label.Length > 0) && (RootRunBlock.Flow.FlowType != Flow.FlowTypes.Nil))
                    {
                        throw new ErrorException(new ErrorObject(new SolbeRia.Languages.LangText("~ErrorLabelNotFound," + RootRunBlock.Flow.Label), this));
                    }
                }
            }
            catch (TargetInvocationException MyExc)
            {
                OnScriptError(new ScriptErrorEventArgs(MyExc));
            }
            catch (Exception MyExc)
            {
                Tools.WriteLine("Run Script Error: " + MyExc.Message);
                for (; MyExc.InnerException != null; MyExc = MyExc.InnerException) ;
                ScriptErrorEventArgs E = new ScriptErrorEventArgs(MyExc);
                OnScriptError(E);
            }
            finally
            {
                MyRunning = false;
                RunThread = null;
            }
        }

        /// <summary>
        /// With true, RunScript starts on a new thread named "Run Script" and this returns at once;
        /// Running shows whether it is still going. With false, the call blocks until the script
        /// ends.
        /// </summary>
        public void Run(bool Background)
        {
            if (Background)
            {
                HCSafeThread.Start(new VEmpty(RunScript)).Name = "Run Script";
            }
            else
            {
                RunScript();
            }
        }

        public void Run()
        {
            Run(false);
        }

        private void MyGlobal_ScriptAlert(string Message)
        {
            if (ScriptAlert != null)
            {
                ScriptAlert(Message);
            }
        }
        /// <summary>
        /// Returns false when no ScriptConfirm handler is attached.
        /// </summary>
        private bool MyGlobal_ScriptConfirm(string Message)
        {
            if (ScriptConfirm != null)
            {
                return ScriptConfirm(Message);
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Returns an empty string when no ScriptPrompt handler is attached, whatever DefaultValue
        /// is.
        /// </summary>
        private string MyGlobal_ScriptPrompt(string Message, string DefaultValue)
        {
            if (ScriptPrompt != null)
            {
                return ScriptPrompt(Message, DefaultValue);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Shows "[Script Empty]" before Initialise or after Clear, otherwise the root block's own
        /// text.
        /// </summary>
        public override string ToString()
        {
            if (Root == null)
            {
                return "[Script Empty]";
            }
            else
            {
                return "[Script]" + "\r\n" + Root.ToString();
            }
        }
    }
}
