/*
 * Feeds key presses and shortcut keys to HCTextBox and checks editing, selection, undo, MaxLength
 * and Enter, as well as ShortcutKey parsing.
 */
using SolbeRia;
using SolbeRia.Menus;
using Xunit;
using Keys = SolbeRia.Keys;

namespace Studio.Tests.SolbeRia
	{
	public class TextBoxTests
		{
		static void Type(HCTextBox Box, string Text)
			{
			foreach (var C in Text)
				Box.OnKeyPress(new HCKeyEvent(C));
			}

		[Fact]
		public void TypingEditingAndUndoInATextBox()
			{
			var Box = new HCTextBox();
			Type(Box, "hello world");
			Assert.Equal("hello world", Box.Text);
			// Control+Back deletes the word before the caret, world, and leaves the space.
			Box.ProcessCmdKey(new ShortcutKey(Keys.Control, Keys.Back));
			Assert.Equal("hello ", Box.Text);
			// Shift+Home selects back to the start, six characters.
			Box.ProcessCmdKey(new ShortcutKey(Keys.Shift, Keys.Home));
			Assert.Equal(6, Box.SelectionLength);
			Type(Box, "X");
			Assert.Equal("X", Box.Text);
			// One Control+Z undoes the replacement and brings back hello with its space.
			Box.ProcessCmdKey(new ShortcutKey(Keys.Control, Keys.Z));
			Assert.Equal("hello ", Box.Text);
			}

		[Fact]
		public void SingleLineBoxHandsEnterOnAndKeepsMaxLength()
			{
			var Box = new HCTextBox();
			Box.MaxLength = 3;
			var Entered = 0;
			Box.OnEnterPressed += S => Entered++;
			Type(Box, "abcd");
			// The fourth letter is refused at MaxLength 3, and Enter in a single-line box raises
			// OnEnterPressed once without adding a line.
			Box.ProcessCmdKey(new ShortcutKey(Keys.Enter));
			Assert.Equal("abc", Box.Text);
			Assert.Equal(1, Entered);
			}

		[Fact]
		public void ShortcutKeysReadFromTextMatchTheKeysPressed()
			{
			var Key = new ShortcutKey("Control+Shift+S");
			Assert.Equal("Control+Shift+S", Key.ToString());
			Assert.True(Key.Contains(Keys.Control));
			// Equality depends on the full set of keys, so the same keys built in code match, and
			// dropping Shift does not.
			Assert.Equal(Key, new ShortcutKey(Keys.Control, Keys.Shift, Keys.S));
			Assert.NotEqual(Key, new ShortcutKey(Keys.Control, Keys.S));
			}
		}
	}
