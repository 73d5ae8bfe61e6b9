using QuataRex.Animation;
using SolbeRia;
using SolbeRia.Art;
using QuataRex.CustomValues;

namespace QuataRex.Utilities {
	
	/// <summary>
	/// Interface so all button Renderers can be rendered in the samen way.
	/// Base Class - ButtonRender
	/// </summary>
	public interface IButtonRender {

		/// <summary>
		/// The button mode.
		/// </summary>
		ButtonFillTypes FillType {get;set;}

		/// <summary>
		/// The border.
		/// </summary>
		BorderTypes BorderType {get;set;}

		/// <summary>
		/// ID of normal image.
		/// </summary>
		string Image {get;set;}

		/// <summary>
		/// ID of mouseover image.
		/// </summary>
		string OverImage {get;set;}

		/// <summary>
		/// ID of pressed image.
		/// </summary>
		string PressImage {get;set;}

		/// <summary>
		/// Border width.
		/// </summary>
		int BorderWidth {get;set;}

		/// <summary>
		/// Sides on button.
		/// </summary>
		int Points {get;set;}

		/// <summary>
		/// Button color.
		/// </summary>
		HCColor Color {get;set;}

		/// <summary>
		/// Button gradient color.
		/// </summary>
		HCColor GradientColor {get;set;}

		/// <summary>
		/// Mouseover color.
		/// </summary>
		HCColor OverColor {get;set;}

		/// <summary>
		/// Pressed color.
		/// </summary>
		HCColor PressColor {get;set;}

		/// <summary>
		/// Mouseover gradient color.
		/// </summary>
		HCColor OverGradientColor {get;set;}

		/// <summary>
		/// Press gradient color.
		/// </summary>
		HCColor PressGradientColor {get;set;}

		/// <summary>
		/// Border color.
		/// </summary>
		HCColor BorderColor {get;set;}

		/// <summary>
		/// Mouseover border color.
		/// </summary>
		HCColor BorderOverColor {get;set;}

		/// <summary>
		/// Press border color.
		/// </summary>
		HCColor BorderPressColor {get;set;}

		/// <summary>
		/// Distortion effect.
		/// </summary>
		Percent BevelWidth {get;set;}

		/// <summary>
		/// Gradient angle.
		/// </summary>
		Percent GradientAngle {get;set;}

		/// <summary>
		/// Size of small radius.
		/// </summary>
		Percent SmallRadius {get;set;}

		/// <summary>
		/// Size of large radius.
		/// </summary>
		Percent LargeRadius {get;set;}

		/// <summary>
		/// Size of bottom left radius.
		/// </summary>
		Percent BottomLeftCorner {get;set;}

		/// <summary>
		/// Size of bottom right radius.
		/// </summary>
		Percent BottomRightCorner {get;set;}

		/// <summary>
		/// Size of Top left radius.
		/// </summary>
		Percent TopLeftCorner {get;set;}

		/// <summary>
		/// Size of Top right radius.
		/// </summary>
		Percent TopRightCorner {get;set;}

		/// <summary>
		/// Gradient center x.
		/// </summary>
		Easing GradientCenterX {get;set;}

		/// <summary>
		/// Gradient center y.
		/// </summary>
		Easing GradientCenterY {get;set;}

		/// <summary>
		/// Size of button.
		/// </summary>
		Easing Size {get;set;}

		/// <summary>
		/// Auto Embed text.
		/// </summary>
		bool Embed {get;set;}

		/// <summary>
		/// Indicate to use shadows.
		/// </summary>
		bool Shadows {get;set;}

		/// <summary>
		/// Indent text on press.
		/// </summary>
		bool IndentOnPress {get;set;}

		/// <summary>
		/// Mouse over effect.
		/// </summary>
		bool UseMouseOver {get;set;}

		/// <summary>
		/// Shape of Button.
		/// </summary>
		ButtonShapes Shape {get;set;}

		/// <summary>
		/// Shadow width
		/// </summary>
		int ShadowWidth {get;set;}

		/// <summary>
		/// Shadow height.
		/// </summary>
		int ShadowHeight {get;set;}
	}
}
