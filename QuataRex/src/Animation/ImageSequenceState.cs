namespace QuataRex.Animation
{
	/// <summary>
	/// Playback state of one placed image sequence: its own image list, current image, speed and
	/// whether it plays. CurrentStateTime holds the part of an image step already played.
	/// </summary>
	public class ImageSequenceState : ImageViewerState
	{
	}
}
