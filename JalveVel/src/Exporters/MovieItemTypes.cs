using QuataRex.Animation;

namespace JalveVel.Exporters
{
	/// <summary>
	/// The item types the generated page script tests in a state's Type; the numbers are those of
	/// LibraryItemTypes, which the page writes into each state.
	/// </summary>
	enum MovieItemTypes
	{
		Timeline = (int)LibraryItemTypes.Timeline,
		ImageGrid = (int)LibraryItemTypes.ImageGrid,
		ImageViewer = (int)LibraryItemTypes.ImageViewer,
		ImageSequence = (int)LibraryItemTypes.ImageSequence,
	}
}
