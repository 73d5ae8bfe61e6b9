/*
 * One placed part of an icon: which symbol to draw, which of its vector lists to use, what colour,
 * where inside the icon box and with what options.
 */
namespace SolbeRia.Art {
  public struct IconElement : IVIconElement {
    public Symbols Symbol { get; set; }
    /// <summary>
    /// -1 means all of the symbol's vector lists. AVIcon.Draw picks the GetPath overload based on
    /// this value.
    /// </summary>
    public int Index { get; set; }
    public DrawColors Color { get; set; }
    /// <summary>
    /// Given in percent of the icon box and set only by the constructors. (0,0,100,100) fills the
    /// whole box.
    /// </summary>
    public HCRectangle Bounds { get; }
    public IVIconElementOptions Options { get; set; }
    public IconElement(Symbols NewSymbol,DrawColors NewColor) {
      Symbol=NewSymbol;
      Index=-1;
      Color=NewColor;
      Bounds=new HCRectangle(0,0,100,100);
      // Every element built without options shares the single static BlankOptions instance.
      Options=AVSymbol.BlankOptions;
    }
    public IconElement(Symbols NewSymbol,DrawColors NewColor,IVIconElementOptions NewOptions) {
      Symbol=NewSymbol;
      Index=-1;
      Color=NewColor;
      Bounds=new HCRectangle(0,0,100,100);
      Options=NewOptions;
    }
    public IconElement(Symbols NewSymbol,int NewIndex,DrawColors NewColor) {
      Symbol=NewSymbol;
      Index=NewIndex;
      Color=NewColor;
      Bounds=new HCRectangle(0,0,100,100);
      Options=AVSymbol.BlankOptions;
    }
    public IconElement(Symbols NewSymbol,DrawColors NewColor,HCRectangle NewBounds) {
      Symbol=NewSymbol;
      Index=-1;
      Color=NewColor;
      Bounds=NewBounds;
      Options=AVSymbol.BlankOptions;
    }
    public IconElement(Symbols NewSymbol,int NewIndex,DrawColors NewColor,HCRectangle NewBounds) {
      Symbol=NewSymbol;
      Index=NewIndex;
      Color=NewColor;
      Bounds=NewBounds;
      Options=AVSymbol.BlankOptions;
    }
  }
}
