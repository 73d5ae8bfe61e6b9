/*
 * Exercises UndoHistory. ChangeProperty records a property's present value on one object or an
 * array of them. RunUndo and RunRedo swap the recorded values with the current ones and return
 * what they changed, or null when there is nothing to undo or redo.
 */
using QuataRex.Animation;
using QuataRex.VectorDrawing;
using SolbeRia.Art;
using Xunit;

namespace Studio.Tests.QuataRex
	{
	public class UndoTests
		{
		/// <summary>
		/// Two frames of one sprite, at times 0 and 5.
		/// </summary>
		static Frame[] TwoFrames()
			{
			var Sprite = new Sprite(new Movie().CurrentScene.AddLayer());
			return new[] { new Frame(Sprite, 0), new Frame(Sprite, 5) };
			}

		[Fact]
		public void APropertyStepOfSeveralObjectsSwapsEachValueBackAndForth()
			{
			var Frames = TwoFrames();
			var Undo = new UndoHistory();
			Frames[0].X = 1;
			Frames[1].X = 2;
			// The step is recorded before the new values 10 and 20 are set, so undo brings back 1
			// and 2.
			Undo.ChangeProperty(Frames, "X");
			Frames[0].X = 10;
			Frames[1].X = 20;
			Assert.Same(Frames, Undo.RunUndo());
			Assert.Equal(new double[] { 1, 2 }, new double[] { Frames[0].X, Frames[1].X });
			Undo.RunRedo();
			Assert.Equal(new double[] { 10, 20 }, new double[] { Frames[0].X, Frames[1].X });
			Assert.Null(Undo.RunRedo());
			}

		[Fact]
		public void ANewStepAfterAnUndoDropsTheRedo()
			{
			var Frame = TwoFrames()[0];
			var Undo = new UndoHistory();
			Undo.ChangeProperty(Frame, "X");
			Frame.X = 3;
			Undo.RunUndo();
			Undo.ChangeProperty(Frame, "Y");
			// Recording the Y step after the undo dropped the X step's redo, and the X step cannot
			// be undone again, so only the Y step remains.
			Assert.Null(Undo.RunRedo());
			Assert.Same(Frame, Undo.RunUndo());
			Assert.Null(Undo.RunUndo());
			}

		[Fact]
		public void MovingAStrokeTwiceAndUndoingPutsItBack()
			{
			var Lines = new DrawingLines();
			Lines.Add(new HCPointD(0, 0), new HCPointD(10, 0));
			var Undo = new UndoHistory();
			Undo.ChangeProperty(Lines, "Move");
			Lines.Move = new HCPoint(5, 0);
			Lines.Move = new HCPoint(10, 0);
			// Two sets end at 10, not 15, so the second Move does not add to the first, and one
			// undo returns the stroke to 0.
			Assert.Equal(10, Lines[0].A.X);
			Undo.RunUndo();
			Assert.Equal(0, Lines[0].A.X);
			}
		}
	}
