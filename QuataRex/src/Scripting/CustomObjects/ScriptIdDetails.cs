/*
 * Exposes host objects to scripts and builds parts of the script parse tree. Navigator, ScriptNode
 * and ScriptXML publish members marked Declared(Foreign=true). ScriptXML downloads or takes XML
 * text, parses it with SolbeRia.Xml, and wraps the document element in a ScriptNode tree whose
 * parent, child and sibling links are set once, during construction. VariableDeclaration and Block
 * receive script elements one at a time through AddElement, and each call returns the Nest that
 * should take the next element, so the parser's current position moves as declarations and braces
 * open and close. Block holds the variables of its scope, and VariableDeclaration registers its
 * name there as undefined as soon as the name is read, before its value is parsed.
 */
using System;

namespace QuataRex.Scripting.CustomObjects 
{	
	/// <summary>
	/// Pairs a sprite with an arbitrary object; both fields are public and can be replaced after
	/// construction.
	/// </summary>
	internal class ScriptIdDetails
	{
		public QuataRex.Animation.Sprite Sprite;	
		public object Object;
	
		public ScriptIdDetails(QuataRex.Animation.Sprite NewSprite,object NewObject)
		{
			Sprite=NewSprite;	
			Object=NewObject;
		}
	}


}
namespace QuataRex.Scripting.CustomObjects 
{	
	using System;
	using QuataRex.Scripting.Objects;
	using SolbeRia;
		
	internal class Navigator
	{
		[QuataRex.Scripting.Objects.Declared(Foreign=true)]
		public string userAgent
		{
			get
			{
				// Joins the software name, the major.minor.build version, the operating system
				// version and the runtime version into one string, separated by spaces and
				// semicolons.
				return "Cyratro (" + SoftwareSettings.SoftwareName + " " + Tools.Version.Major + "." + Tools.Version.Minor + "." + Tools.Version.Build+";"+Environment.OSVersion.ToString()+"; .NET CLR "+Environment.Version.ToString()+";)";
			}
		}
		[QuataRex.Scripting.Objects.Declared(Foreign=true)]
		public string appName
		{
			get
			{
				return SoftwareSettings.FullSoftwareName;			
			}
		}
		[QuataRex.Scripting.Objects.Declared(Foreign=true)]
		public string appVersion
		{
			get
			{
				// Uses the same three version parts as userAgent, without the revision.
				return Tools.Version.Major + "." + Tools.Version.Minor + "." + Tools.Version.Build;
			}
		}
	}


}
namespace QuataRex.Scripting.CustomObjects 
{	
	using System;
	using System.Collections.Generic;
	using QuataRex.Scripting.Objects;
	
	internal class ScriptNode : QuataRex.Scripting.Objects.IDeclaredName
	{
		/// <summary>
		/// Children in document order; firstChild, lastChild and the sibling links all index into
		/// this list.
		/// </summary>
		private List<ScriptNode> MyNodes = new List<ScriptNode>();
		private string MyNodeName;
		private string MyNodeValue;
		private ScriptAttributes MyAttributes;
		private ScriptNode MyNextSibling;
		private ScriptNode MyPreviousSibling;
		private ScriptNode MyParent;
		private int MyNodeType;
		public ScriptNode()
		{
		}
		public ScriptNode(string NewName)
		{
			MyNodeName=NewName;
			// A node made from a bare name gets node type 1, while the parameterless constructor
			// leaves the type at 0 and the name null.
			MyNodeType=1;
		}
		public ScriptNode(SolbeRia.Xml.XmlNode N,ScriptNode NewParent)
		{
			MyParent=NewParent;
			MyNodeName=N.Name;
			MyNodeValue=N.Value;
			MyNodeType=N.NodeType;
			if(N.HasAttributes)
			{
				MyAttributes=new ScriptAttributes(N);
			}
			// Builds the whole subtree recursively, passing this node as each child's parent, so
			// one call on the document element wraps the entire document.
			for(SolbeRia.Xml.XmlNode N2=N.FirstChild;N2!=null;N2=N2.NextSibling)
			{
				MyNodes.Add(new ScriptNode(N2,this));
			}
			// Sibling links can only be set once every child exists. For children A, B and C, A
			// gets (null, B), B gets (A, C) and C gets (B, null).
			for(int Id=0;Id<MyNodes.Count;Id++)
			{
				ScriptNode previous=null;
				ScriptNode next=null;			
				if(Id>0)
				{
					previous=MyNodes[Id-1];
				}
				if(Id<(MyNodes.Count-1))
				{
					next=MyNodes[Id+1];
				}
				MyNodes[Id].SetSiblings(previous,next);
			}							
		}
		/// <summary>
		/// Internal, so scripts can read sibling links but not change them.
		/// </summary>
		internal void SetSiblings(ScriptNode NewPrevious,ScriptNode NewNext)
		{
			MyNextSibling=NewNext;
			MyPreviousSibling=NewPrevious;
		}		
		[QuataRex.Scripting.Objects.Declared(Foreign=true)]
		public ScriptAttributes attributes
		{
			get
			{
				return MyAttributes;
			}
		}
		[QuataRex.Scripting.Objects.Declared(Foreign=true)]
		public string nodeName
		{
			get
			{					
				return MyNodeName;
			}		
		}
		[QuataRex.Scripting.Objects.Declared(Foreign=true)]
		public string nodeValue
		{
			get
			{					
				return MyNodeValue;
			}		
		}
		[QuataRex.Scripting.Objects.Declared(Foreign=true)]
		public int nodeType
		{
			get
			{					
				return MyNodeType;
			}		
		}
		[QuataRex.Scripting.Objects.Declared(Foreign=true)]
		public ScriptNode parentNode
		{
			get
			{					
				return MyParent;
			}		
		}		
		[QuataRex.Scripting.Objects.Declared(Foreign=true)]
		public ScriptNode firstChild
		{
			get
			{
				// Returns null for a node with no children, not an empty node.
				if(MyNodes.Count>0)
				{			
					return MyNodes[0];
				}
				return null;		
			}
		}
		[QuataRex.Scripting.Objects.Declared(Foreign=true)]
		public ScriptNode lastChild
		{
			get
			{
				if(MyNodes.Count>0)
				{				
					return MyNodes[MyNodes.Count-1];
				}	
				return null;
			}
		}
		[QuataRex.Scripting.Objects.Declared(Foreign=true)]
		public ScriptNode previousSibling
		{
			get
			{
				return MyPreviousSibling;
			}
		}
		[QuataRex.Scripting.Objects.Declared(Foreign=true)]
		public ScriptNode nextSibling
		{
			get
			{
				return MyNextSibling;
			}
		}
		[QuataRex.Scripting.Objects.Declared(Foreign=true)]
		public string getAttribute(string Name)
		{
			// Returns null both when the node has no attributes and when the named attribute is
			// missing, so a script cannot tell these cases apart.
			if((MyAttributes!=null)&&(MyAttributes.Contains(Name)))
			{
				return MyAttributes.getNamedItem(Name).value;
			}
			return null;
		}
		[QuataRex.Scripting.Objects.Declared(Foreign=true)]
		public void setAttribute(string Name,string Value)
		{
			// Attributes are created lazily, so a node built without attributes can still take
			// them later.
			if(MyAttributes==null)
			{
				MyAttributes=new ScriptAttributes();
			}
			MyAttributes.Set(Name,Value);
		}
		public virtual string Name
		{
			get
			{
				return "XMLNode";
			}
		}
		public override string ToString()
		{
			// For a plain node this gives "[XMLNode]"; a subclass overriding Name changes the
			// text.
			return "[" + Name + "]";
		}
	}

}
namespace QuataRex.Scripting.CustomObjects 
{	
	using System;
	using System.Collections.Generic;
	using SolbeRia;	
	using SolbeRia.Xml;
	using QuataRex.Scripting.Objects;
	using QuataRex.Scripting.Objects.Errors;
	
	internal class ScriptXML : QuataRex.Scripting.Objects.IDeclaredName
	{
		/// <summary>
		/// Replaced only when a load succeeds and yields a document element, so a failed Open or
		/// Parse leaves the previous tree in place.
		/// </summary>
		private ScriptNode MyRoot;
		private FunctionObject MyFunction;
		/// <summary>
		/// Status starts at 200 and is set back to 200 at the start of each Open, so an earlier
		/// failure does not stop a later download. Values seen here are 200 for success, 1 for
		/// an address that Uri rejects, 400 when the download throws, and 2 when the text is not
		/// well-formed XML. DownloadText may also write its own status through the ref argument.
		/// </summary>
		private int MyStatus=200;
		public ScriptXML()
		{			
			
		}
		public string Name
		{
			get
			{
				return "XML";				
			}
		}
		public FunctionObject Function
		{
			get
			{				
				return MyFunction;				
			}
			set
			{				
				MyFunction=value;				
			}
		}
		public string Open(string NewUrl)
		{
			// A plain open is a GET with no request body.
			return Open(NewUrl,"GET",null);
		}
		/// <summary>
		/// Returns null on success and the exception message on a download or parse failure; an
		/// address that Uri rejects sets status 1 and returns null. For example, "abc" fails the
		/// Uri check, so nothing is downloaded and status reads 1.
		/// </summary>
		public string Open(string NewUrl, string Method, string Data)
		{			
			string Result=null;
			XmlDocument Doc=new XmlDocument();			
			string Text=null;
			MyStatus=200;
			try
			{
				// The Uri is built only to check the address; the download itself takes the
				// original string.
				Uri MyUri=new Uri(NewUrl);
			}
			catch
			{
				MyStatus=1;
			}
			if(MyStatus==200)
			{			
				try
				{
					Text=Tools.DownloadText(NewUrl,Method,Data,ref MyStatus);				
				}
				catch(Exception E)
				{
					Result=E.Message;
					MyStatus=400;				
				}							
			}
			// Checked again because DownloadText may have written a status other than 200 through
			// the ref argument, in which case parsing is skipped.
			if(MyStatus==200)
			{						
				try
				{	
					Doc.LoadXml(Text);	
					if(Doc.DocumentElement!=null)
					{
						MyRoot=new ScriptNode(Doc.DocumentElement,null);
					}
				}
				catch(Exception E)
				{
					Result=E.Message;
					MyStatus=2;								
				}				
			}					
			return Result;		
		}
		/// <summary>
		/// Unlike Open, this does not reset the status first, so a status from an earlier call
		/// stays until Parse fails and sets it to 2.
		/// </summary>
		public string Parse(string NewXml)
		{			
			string Result=null;
			try
			{
				XmlDocument Doc=new XmlDocument();				
				Doc.LoadXml(NewXml);	
				if(Doc.DocumentElement!=null)
				{
					MyRoot=new ScriptNode(Doc.DocumentElement,null);
				}
			}
			catch(Exception E)
			{
				Result=E.Message;
				MyStatus=2;								
			}				
			return Result;					
		}
		[QuataRex.Scripting.Objects.Declared(Foreign=true)]
		public ScriptNode documentElement
		{
			get
			{
				return MyRoot;
			}
			set
			{
				MyRoot=value;
			}
		}
		[QuataRex.Scripting.Objects.Declared(Foreign=true)]
		public int status
		{
			get
			{
				return MyStatus;
			}
		}
	}


}
namespace QuataRex.Scripting.Blocks
{
	using System;
	using System.Collections.Generic;
	using SolbeRia.Languages;
	using QuataRex.Scripting.Objects;
	using QuataRex.Scripting.Objects.Errors;
	
    /// <summary>
    /// Parses "var name = value". Position tracks the stage: 0 expects the name, 1 expects "=", 2
    /// takes the first element of the value, and 3 takes the rest.
    /// </summary>
    public sealed class VariableDeclaration : BlockBase
	{					
		public string VariableName;						
		public Nest InitialValue;
		private Nest CurrentExpression;
		public VariableDeclaration(Nest NewParent, string NewHelpfulName, int NewLineNumber) : base(NewParent,NewParent.engine,NewHelpfulName,NewLineNumber)		
		{
			// The value is gathered in its own BlockBase child, and CurrentExpression follows
			// wherever that expression hands elements next.
			InitialValue=new BlockBase(this,NewParent.engine,NewHelpfulName,NewLineNumber);
			CurrentExpression=InitialValue;								
		}
		public override void FixBrackets()
		{
			if(InitialValue!=null)
			{
				InitialValue.FixBrackets();
			}
		}
		public override Nest AddElement(ScriptElement NewSE, List<string> ErrorText)
		{
			Nest Result=this;		
			// A comma that reaches the declaration while the value is still its top-level
			// expression starts a sibling declaration in the same parent. For "var a=1, b=2", the
			// element after the comma goes to the new declaration, which then reads "b".
			if((NewSE.ElementType==ElementTypes.Comma)&&(CurrentExpression==InitialValue))
			{				
				VariableDeclaration Vd=new VariableDeclaration(Parent,HelpfulName,LineNumber);								
				Parent.AddBlock(Vd);			
				return Vd;
			}
			else if(NewSE.ElementType==ElementTypes.LineFeed)
			{
				// A line feed before the semicolon is only recorded as an error; parsing continues
				// in this declaration.
				ErrorText.Add(((string) new LangText("~ErrorSemiColonNotFound")) + " (" + Lang.Parse(NewSE.HelpfulName) + " : " + Lang.Get("LineNumber") + " " + NewSE.LineNumber + ") " );
				return this;
			}
			else if(NewSE.ElementType==ElementTypes.EndOfLine)
			{					
				// A semicolon inside a bracket is reported unless the bracket belongs to a for
				// statement, where semicolons separate its three parts.
				if(CurrentExpression is BracketBlock)
				{
					if(((BracketBlock) CurrentExpression).BracketBlockType!=BracketBlockTypes.For)
					{
					    ErrorText.Add(((string) new LangText("~ErrorUnexpectedInBracket,;")) + " (" + Lang.Parse(NewSE.HelpfulName) + " : " + Lang.Get("LineNumber") + " " + NewSE.LineNumber + ") " );					
					}	
				}				
				// The statement may end after the bare name (position 1) or after at least one
				// value element (position 3); ending at position 0 or 2 throws.
				if((Position==1)||(Position==3))
				{									
					return Parent.EndOfBlock();
				}
				else
				{
					throw new ErrorException(new ErrorObject((object) new LangText("~ErrorBadVariable"),NewSE.HelpfulName,NewSE.LineNumber,engine));				
				}
			}		
			switch(Position)
			{							
				case 0:
					if(NewSE.ElementType==ElementTypes.Text)
					{					
						VariableName=NewSE.Value;
						// The name is added to the enclosing block as undefined right away.
						// Because AddVariable rejects duplicates, "var a; var a;" in one block
						// throws at the second name.
						ParentBlock.AddVariable(VariableName,engine.global.undefined,NewSE.LineNumber);					
						Position++;
					}
					else
					{
						throw new ErrorException(new ErrorObject(new LangText("~ErrorBadVariable"),engine));
					}				
					break;
				case 1:
					// Elements other than "=" and brackets leave the position at 1 and are
					// otherwise not acted on.
					if(NewSE.ElementType==ElementTypes.SetVariable)
					{
						Position++;
					}
					else if(NewSE.ElementType==ElementTypes.OpenBracket)
					{
						throw new ErrorException(new ErrorObject(new LangText("~ErrorUnexpected,("),engine));
					}
					else if(NewSE.ElementType==ElementTypes.CloseBracket)
					{
						throw new ErrorException(new ErrorObject(new LangText("~ErrorUnexpected,)"),engine));
					}
					break;		
				case 2:						
					// The expression returns the nest that takes the next element, so nested
					// brackets are followed without this class tracking them.
					CurrentExpression=CurrentExpression.AddElement(NewSE,ErrorText);				
					Position++;												
					break;
				case 3:					
					CurrentExpression=CurrentExpression.AddElement(NewSE,ErrorText);				
					break;
			}				
			return Result;
		}
		public override Nest AddBlock(Nest NewBlock)
		{		
			// The first block moves position 2 to 3, and each later block at position 3 is added
			// once to the value expression.
			if(Position==2)
			{				
				CurrentExpression=CurrentExpression.AddBlock(NewBlock);
				Position++;				
			}						
			else if(Position==3)
			{							
				CurrentExpression=CurrentExpression.AddBlock(NewBlock);				
			}			
			return this;
		}		
		public override string ToString()
		{
			return ToString(0);
		}	
		public override string ToString(int Indent)
		{			
			string I=InitialValue.ToString();
			// Inside the brackets of a for statement, the declaration prints inline with no indent
			// or semicolon, such as "var i=0".
			if((this.Parent is BracketBlock)&&(this.Parent.Parent is ForBlock)||((this.Parent.Parent is BracketBlock)&&(this.Parent.Parent.Parent is ForBlock)))
			{
				if(I==null)
				{
					return "var " + VariableName;
				}
				else
				{
					return "var " + VariableName + "=" + I;
				}				
			}
			else
			{
				string Indents=null;
				// At an indent of 2, "var x" with the value text "5" prints "\t\tvar x=5;"
				// followed by CRLF.
				for(int Id=0;Id<Indent;Id++)
				{		
					Indents=Indents+"\t";						
				}
				if(I==null)
				{
					return Indents + "var " + VariableName + ";\r\n";
				}
				else
				{
					return Indents + "var " + VariableName + "=" + I + ";\r\n";				
				}
			}
		}
	}
}
namespace QuataRex.Scripting.Blocks
{
	using System;
	using System.Collections.Generic;
	using SolbeRia.Languages;
	using QuataRex.Scripting.Objects;
	using QuataRex.Scripting.Objects.Errors;	
	
    public sealed class ArrayBlock : BlockBase
	{
		public ArrayBlock(Nest NewParent, string NewHelpfulName, int NewLineNumber) : base(NewParent, NewParent.engine, NewHelpfulName,NewLineNumber)
		{			
		}		
		public override string ToString(int Indent)
		{
			return "[" + base.ToString(Indent) + "]";				
		}
	}
}
namespace QuataRex.Scripting.Blocks
{
	using System;
	using System.Collections.Generic;
	using SolbeRia.Languages;
	using QuataRex.Scripting.Objects;
	using QuataRex.Scripting.Objects.Errors;
		
    public sealed class Block : BlockBase
	{				
		private bool MySingleLine;
		/// <summary>
		/// The variables declared in this scope, keyed by name; lookups fall back to ParentBlock
		/// only in HasVariableName and GetFunction.
		/// </summary>
		private Dictionary<string,ScriptObject> MyVariables= new Dictionary<string,ScriptObject>();		
		/// <summary>
		/// Disposes each non-null variable before clearing the table and then disposing the base.
		/// </summary>
		public override void Dispose()
		{			
			Dictionary<string, ScriptObject>.Enumerator E = MyVariables.GetEnumerator();
			while(E.MoveNext())
			{
				if(E.Current.Value!=null)
				{
					E.Current.Value.Dispose();
				}
			}
			MyVariables.Clear();
			base.Dispose();
		}
		public override void FixBrackets()
		{			
			Dictionary<string, ScriptObject>.Enumerator E = MyVariables.GetEnumerator();
			while(E.MoveNext())
			{
				if(E.Current.Value is ObjectBase)
				{
					((ObjectBase) E.Current.Value).FixBrackets();
				}
			}				
			base.FixBrackets();
		}		
		public bool SingleLine
		{
			get
			{
				return MySingleLine;
			}
		}
		/// <summary>
		/// A single-line block, such as an unbraced statement body, hands control straight back to
		/// its parent when its statement ends; a braced block stays current until its closing
		/// brace.
		/// </summary>
		public override Nest EndOfBlock()
		{			
			if(MySingleLine)
			{
				return Parent;
			}
			else
			{
				return this;
			}
		}
		public Block(Nest NewParent,bool NewSingleLine,Engine NewEngine,string HelpfulName,int NewLineNumber) : base(NewParent,NewEngine,HelpfulName,NewLineNumber)
		{
			MySingleLine=NewSingleLine;			
		}
		public Block(Nest NewParent,Engine NewEngine,string HelpfulName,int NewLineNumber) : base(NewParent,NewEngine,HelpfulName,NewLineNumber)
		{			
			
		}		
		public override Nest AddElement(ScriptElement NewSE, List<string> ErrorText)		
		{		
			// A name, an opening bracket or delete starts a new statement, and the element is
			// passed into that new block so it is not lost.
			if((NewSE.ElementType==ElementTypes.Text)||(NewSE.ElementType==ElementTypes.OpenBracket)||(NewSE.ElementType==ElementTypes.Delete))
			{									
				return AddBlock(new UnknownBlock(this,HelpfulName,NewSE.LineNumber)).AddElement(NewSE,ErrorText);
			}							
			else if(NewSE.ElementType==ElementTypes.CloseBlock)
			{
				if(Parent!=null)
				{										
					// The parent's EndOfBlock decides where parsing continues once this block
					// closes.
					return Parent.EndOfBlock();
				}
				else
				{
					ErrorText.Add(((string) new LangText("~ErrorUnexpected,}")) + " (" + Lang.Parse(NewSE.HelpfulName) + " : " + Lang.Get("LineNumber") + " " + NewSE.LineNumber + ") " );
					return this;				
				}
			}
			else
			{
				return base.AddElement(NewSE,ErrorText);
			}
		}
		public bool ContainsVariable(string Name)
		{
			return MyVariables.ContainsKey(Name);
		}
		public void RemoveVariable(string Name)
		{
			if(MyVariables.ContainsKey(Name))
			{
				MyVariables.Remove(Name);
			}
		}
		public void AddVariable(string Name,ScriptObject NewVariable,int LineNumber)
		{
			AddVariable(Name,NewVariable,LineNumber,false);
		}
		/// <summary>
		/// Checks the name's form first, then reserved words, then duplicates; with Overwrite a
		/// duplicate replaces the earlier value, and without it the error names a function or a
		/// variable depending on the new value's type.
		/// </summary>
		public void AddVariable(string Name,ScriptObject NewVariable,int LineNumber,bool Overwrite)
		{			
			if(!Evaluate.TestName(Name))
			{
				throw new ErrorException(new ErrorObject(new LangText("~ErrorBadVariable," + Name) ,engine));
			}
			else if(!Evaluate.TestReservedNames(Name))
			{
				throw new ErrorException(new ErrorObject(new LangText("~ErrorReservedVariable," + Name) ,engine));
			}
			else if(MyVariables.ContainsKey(Name))
			{
                if (Overwrite)
                {
                    MyVariables[Name] = NewVariable;
                }
                else if (NewVariable is FunctionObject)
                {
                    throw new ErrorException(new ErrorObject(new LangText("~ErrorFunctionExists," + Name), engine));
                }
                else
                {					
                    throw new ErrorException(new ErrorObject(new LangText("~ErrorVariableExists," + Name), engine));
                }
			}						
			else
			{
				MyVariables.Add(Name,NewVariable);
			}
		}											
		/// <summary>
		/// Property and LinkProperty objects are both reported as Property. When the name is not
		/// found here and Local is false, the search moves up through the parent blocks.
		/// </summary>
		public HasVariableTypes HasVariableName(string NewName,bool Local)
		{
			HasVariableTypes Result=HasVariableTypes.None;
			if(MyVariables.ContainsKey(NewName))
			{				
				ScriptObject Vs=MyVariables[NewName];
				if(Vs is FunctionObject)
				{
					Result=HasVariableTypes.Function;
				}			
				else if(Vs is PropertyObject)
				{
					Result=HasVariableTypes.Property;
				}			
				else if(Vs is LinkPropertyObject)
				{
					Result=HasVariableTypes.Property;
				}			
				else
				{
					Result=HasVariableTypes.Variable;
				}
			}							
			if((ParentBlock!=null)&&(Result==HasVariableTypes.None)&(!Local))
			{
				Result=ParentBlock.HasVariableName(NewName,Local);
			}
			return Result;
		}
		/// <summary>
		/// Unlike GetVariable, this searches the parent blocks and returns the global undefined
		/// only when no block up the chain has the name.
		/// </summary>
		public ScriptObject GetFunction(string VariableName)
		{
			if(MyVariables.ContainsKey(VariableName))
			{				
				return MyVariables[VariableName];
			}
			if(ParentBlock!=null)
			{
				return ParentBlock.GetFunction(VariableName);
			} 
			else
			{
				return engine.global.undefined;
			}
		}
		/// <summary>
		/// Looks only in this block's own table.
		/// </summary>
		public ScriptObject GetVariable(string VariableName)
		{
			if(MyVariables.ContainsKey(VariableName))
			{
				return MyVariables[VariableName];
			}						
			return engine.global.undefined;
		}
		public override string ToString()
        {
			return ToString(0);
        }		
		public override string ToString(int Indent)
		{	
			string d=null;	
			for(int Id=0;Id<Indent;Id++)
			{		
				d=d+"\t";						
			}			
			string Text=base.ToString(Indent);
			Dictionary<string, ScriptObject>.Enumerator E = MyVariables.GetEnumerator();
			while(E.MoveNext())
			{
				// Functions that are not built in print their own text with this block's indent;
				// other entries print as "name=value" without indent.
				if(E.Current.Value is FunctionObject)
				{
					if(!((FunctionObject) E.Current.Value).InBuilt)
					{
						Text=Text + d + E.Current.Value.ToString() + "\r\n";
						continue;
					}
				}
				Text=Text + E.Current.Key + "=" + E.Current.Value + "\r\n";						
			}		
			return Text;
		}
	}
}
