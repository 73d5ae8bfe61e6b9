/*
 * Checks that Home on an empty HCMenuList is left unhandled and keeps the selection at -1, meaning
 * none.
 */
using SolbeRia;
using SolbeRia.Menus;
using Xunit;
using Keys = SolbeRia.Keys;

namespace Studio.Tests.SolbeRia
	{
	public class MenuTests
		{
		[Fact]
		public void HomeOnAnEmptyMenuSelectsNothing()
			{
			var List = new HCMenuList();
			Assert.False(List.ProcessCmdKey(new ShortcutKey(Keys.Home)));
			Assert.Equal(-1, List.CurrentSelected);
			}
		}
	}
