namespace QuataRex.Animation
{
	/// <summary>
	/// Playback of one placed copy of a timeline: its own frame, speed and play mode, as the
	/// movie keeps them for itself.
	/// </summary>
	public class TimelineState
	{
		private double MyFrame;
		private double MySpeed = 1;
		private bool MyPlaying = true;
		private bool MyInClip;
		private bool MyInClipLoop;
		private double MyStartFrame;
		private double MyEndFrame;

		public double Frame { get { return MyFrame; } set { MyFrame = value; } }

		public double Speed { get { return MySpeed; } set { MySpeed = value; } }

		public bool Playing { get { return MyPlaying; } set { MyPlaying = value; } }

		/// <summary>
		/// Playing a clip that stops at EndFrame.
		/// </summary>
		public bool InClip { get { return MyInClip; } set { MyInClip = value; } }

		/// <summary>
		/// Playing StartFrame to EndFrame over and over.
		/// </summary>
		public bool InClipLoop { get { return MyInClipLoop; } set { MyInClipLoop = value; } }

		public double StartFrame { get { return MyStartFrame; } set { MyStartFrame = value; } }

		public double EndFrame { get { return MyEndFrame; } set { MyEndFrame = value; } }
	}
}
