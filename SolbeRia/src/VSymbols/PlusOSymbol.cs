using SolbeRia.Art;
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{

	/// <summary>
	/// Plus sign whose arm thickness comes from Options.Size instead of fixed coordinates. It uses
	/// the Custom type and HasSize to signal this.
	/// </summary>
	public class PlusOSymbol : AVSymbol
	{ 

		///<summary>Symbol Type</summary>
		public override VSymbolTypes Type
		{
			get
			{
				return VSymbolTypes.Custom;
			}
		}
	
		///<summary>Symbol Category </summary>
		public override SymbolCategories Category
		{
			get
			{
				return SymbolCategories.PrimitiveIcons;
			}
		}

		///<summary>Symbol Name</summary>
		public override Symbols Name
		{
			get
			{
				return Symbols.PlusO;
			}
		}
	
		/// <summary>
		/// Custom Sizing for Symbol
		/// </summary>
		public override bool HasSize
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Returns list of Vector Elements
		/// </summary>
		/// <param name="Index">Index of Element</param>
		/// <param name="Options">Icon Element Options</param>
		public override System.Collections.Generic.List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{ 
			// Integer division drops the half, so a Size of 25 gives ofs = 12. Options must not be
			// null, and Index is ignored, so every Index returns this same outline. Keeping Size
			// between 0 and 100 keeps ofs ≤ 50 and 100 - ofs ≥ ofs. Outside that range, the
			// corners cross each other.
			int ofs = Options.Size/2;
	      // For example, a Size of 20 gives ofs = 10. Each arm is then 80 wide and reaches the
	      // grid edge, and the whole outline is traced clockwise from (10, 0).
	      return new List<IVElement>(){
				new VMove(ofs,0),
				new VLine(100-ofs,0),
				new VLine(100-ofs,ofs),
				new VLine(100,ofs),
				new VLine(100,100-ofs),
				new VLine(100-ofs,100-ofs),
				new VLine(100-ofs,100),
				new VLine(ofs,100),
				new VLine(ofs,100-ofs),
				new VLine(0,100-ofs),
				new VLine(0,ofs),
				new VLine(ofs,ofs),
				new VLine(ofs,0),
				new VClose()}; 
		}

		/// <summary>
		/// Count
		/// </summary>
		public override int Count
		{
			// This must match the single outline returned by Vectors.
			get {
				return 1;
			}
		}

		/// <summary>
		/// Constructor for Symbol
		/// </summary>
		public PlusOSymbol()
		{

		}
	}

}
