/*
 * Checks that the timeline's IncreaseTime moves every selected keyframe one step later and that a
 * single undo puts all of them back.
 */
using JalveVel.Controls;
using QuataRex;
using QuataRex.Animation;
using SolbeRia;
using Xunit;

namespace Studio.Tests.JalveVel
	{
	public class TimelineTests
		{
		[Fact]
		public void ShiftingTwoSelectedKeyframesLaterIsUndoneInOneStep()
			{
			var Movie = new Movie();
			var Layer = Movie.CurrentScene.AddLayer();
			var First = new Sprite(Layer);
			Layer.AddSprite(First);
			var Second = new Sprite(Layer);
			Layer.AddSprite(Second);
			var A = new Frame(First, 5);
			First.AddFrame(A);
			var B = new Frame(Second, 8);
			Second.AddFrame(B);
			var Labels = new TimeLineLabels();
			Labels.Movie = Movie;
			// A becomes the selection and B is added to it, so frames on two different sprites are
			// selected.
			LocalChange.Get(Movie).SelectedFrame = A;
			LocalChange.Get(Movie).SelectFrame(B);
			// Each time rises by one: 5 becomes 6 and 8 becomes 9.
			Labels.IncreaseTime(new ScrollPlus());
			Assert.Equal(6, A.Time);
			Assert.Equal(9, B.Time);
			LocalChange.Get(Movie).Undo.RunUndo();
			Assert.Equal(5, A.Time);
			Assert.Equal(8, B.Time);
			}
		}
	}
