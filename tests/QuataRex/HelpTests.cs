/*
 * Measures help tables. TableHeight parses a table from XML and asks it for its height at a width
 * of 600 pixels, drawing on a scratch image.
 */
using QuataRex.DocHelp;
using SolbeRia;
using SolbeRia.Xml;
using Xunit;

namespace Studio.Tests.QuataRex
	{
	public class HelpTests
		{
		static int TableHeight(string Xml)
			{
			var Doc = new XmlDocument();
			Doc.LoadXml(Xml);
			var Table = new HelpTable(Doc.DocumentElement);
			var Image = new HCImage(600, 400);
			var G = HCGraphics.FromImage(Image);
			int Height = Table.MeasureHeight(G, 600, false);
			G.Dispose();
			return Height;
			}

		[Fact]
		public void TableOfFourColumnsCountsItsLastPartialRow()
			{
			int OneRow = TableHeight("<Table columns=\"4\"><Text>a</Text><Text>b</Text><Text>c</Text><Text>d</Text></Table>");
			int TwoRows = TableHeight("<Table columns=\"4\"><Text>a</Text><Text>b</Text><Text>c</Text><Text>d</Text><Text>e</Text></Table>");
			// Four items fill exactly one row. A fifth starts a second row holding one cell, which
			// must still add height.
			Assert.True(TwoRows > OneRow);
			}
		}
	}
