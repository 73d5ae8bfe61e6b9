/*
 * Supplies the outline data for one symbol made of 24 separate closed outlines. Category and Name
 * identify the symbol, Count reports how many outlines exist, and Vectors(Index) builds the
 * element list for one outline when asked. Each call constructs a new list and new element
 * objects, so nothing is shared between calls and no call order is required. Indexes 0 through
 * Count - 1 together give every outline, and all point coordinates fall inside a 0 to 100 square,
 * so the outlines line up on one shared grid.
 */
using System;
using System.Collections.Generic;
namespace SolbeRia.Art.VSymbols
{
	/// <summary>
	/// Overrides the AVSymbol members with fixed values and holds no fields, so one instance can
	/// answer any number of Vectors calls without state carrying over.
	/// </summary>
	public class OptinMonsterSymbol : AVSymbol
	{
		/// <summary>
		/// Returns the same enum member on every read, with no computation or state behind it.
		/// </summary>
		public override SymbolCategories Category { get { return SymbolCategories.BrandIcons; } }
		/// <summary>
		/// Constant key that links this class to the Symbols.OptinMonster entry.
		/// </summary>
		public override Symbols Name { get { return Symbols.OptinMonster; } }
		/// <summary>
		/// Returns the elements of outline number Index as a new list. For Index 0 to 23 the list
		/// starts with a VMove, continues with VCurve and sometimes VLine entries, and ends with a
		/// VClose. Any other Index, including negatives, matches no case and yields an empty list
		/// rather than an exception. For example, Vectors(0) gives ten elements: VMove(18.8, 86.5),
		/// eight VCurve entries and a VClose.
		/// </summary>
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options=null)
		{
			// Created per call, so the caller owns the returned list and can change it without
			// affecting later calls.
			List<IVElement> _V = new List<IVElement>();
			// Each case appends one outline in path order, so the order of the Add calls is the
			// order of the path and reordering lines inside a case changes the shape.
			switch (Index)
			{
				// Curve-only outline spanning x 12.0 to 18.8 and y 83.3 to 89.3.
				case 0:
                    _V.Add(new VMove(18.8, 86.5));
                    _V.Add(new VCurve(17.5, 88.1, -10.0, 8.1));
                    _V.Add(new VCurve(15.8, 89.3, 8.2, 9.9));
                    _V.Add(new VCurve(13.4, 89.1, -2.9, 20.7));
                    _V.Add(new VCurve(12.0, 87.6, 13.7, 26.5));
                    _V.Add(new VCurve(13.9, 85.1, -24.7, 20.2));
                    _V.Add(new VCurve(17.1, 83.3, 16.6, 11.3));
                    _V.Add(new VCurve(18.7, 84.3, -7.0, 39.0));
                    // The last VCurve of every case ends on that case's VMove point, here (18.8,
                    // 86.5), so each outline returns to its start before VClose.
                    _V.Add(new VCurve(18.8, 86.5, 5.8, 21.3));
					// Every case appends exactly one VClose as its final element.
					_V.Add(new VClose());
					break;
				// Counterpart of case 0: its points sit near 100 minus case 0's x values at the
				// same y, e.g. 81.3 against 18.8 and 88.0 against 12.0, a near mirror across x =
				// 50.
				case 1:
                    _V.Add(new VMove(81.3, 86.5));
                    _V.Add(new VCurve(82.5, 88.1, -10.7, -9.4));
                    _V.Add(new VCurve(84.3, 89.3, 7.0, -10.4));
                    _V.Add(new VCurve(86.7, 89.1, -2.9, -20.7));
                    _V.Add(new VCurve(88.0, 87.6, 14.2, -28.1));
                    _V.Add(new VCurve(86.1, 85.1, -25.3, -21.4));
                    _V.Add(new VCurve(82.9, 83.3, 16.8, -11.1));
                    _V.Add(new VCurve(81.4, 84.3, -8.7, -39.0));
                    _V.Add(new VCurve(81.3, 86.5, 5.8, -21.3));
					_V.Add(new VClose());
					break;
				// Spans x 83.5 to 95.3 and y 76.1 to 86.1. Case 3 is its near mirror, starting at
				// (16.4, 81.4) against (83.5, 81.4).
				case 2:
                    _V.Add(new VMove(83.5, 81.4));
                    _V.Add(new VCurve(86.2, 84.2, -15.2, -11.2));
                    _V.Add(new VCurve(89.8, 86.1, 11.1, -9.2));
                    _V.Add(new VCurve(93.6, 85.9, 3.8, -18.8));
                    _V.Add(new VCurve(95.3, 83.5, 7.5, -31.2));
                    _V.Add(new VCurve(92.2, 78.8, -18.5, -21.2));
                    _V.Add(new VCurve(86.8, 76.1, 15.4, -13.5));
                    _V.Add(new VCurve(83.8, 77.8, -6.7, -33.4));
                    _V.Add(new VCurve(83.5, 81.4, 7.7, -25.8));
					_V.Add(new VClose());
					break;
				// Mirror partner of case 2, spanning x 4.7 to 16.4 over the same y range of 76.1
				// to 86.1.
				case 3:
                    _V.Add(new VMove(16.4, 81.4));
                    _V.Add(new VCurve(13.8, 84.2, -15.0, 11.1));
                    _V.Add(new VCurve(10.2, 86.1, 10.9, 9.4));
                    _V.Add(new VCurve(6.4, 85.9, 3.8, 18.8));
                    _V.Add(new VCurve(4.7, 83.5, 7.5, 31.2));
                    _V.Add(new VCurve(7.8, 78.8, -18.5, 21.2));
                    _V.Add(new VCurve(13.2, 76.1, 15.4, 13.5));
                    _V.Add(new VCurve(16.1, 77.8, -6.6, 33.8));
                    _V.Add(new VCurve(16.4, 81.4, 7.6, 25.6));
					_V.Add(new VClose());
					break;
				// Spans x 41.6 to 59.4 and y 29.0 to 45.7, which lies inside the extent of case 14
				// (x 37.0 to 63.3, y 20.1 to 46.3).
				case 4:
                    _V.Add(new VMove(50.5, 29.0));
                    _V.Add(new VLine(50.5, 29.0));
                    _V.Add(new VCurve(47.0, 29.7, 1.9, -10.2));
                    _V.Add(new VCurve(49.0, 31.1, 0.0, 16.5));
                    _V.Add(new VCurve(49.8, 33.4, 1.2, 16.8));
                    _V.Add(new VCurve(48.6, 36.2, -1.5, 21.8));
                    _V.Add(new VCurve(45.5, 37.4, -0.9, 19.6));
                    _V.Add(new VCurve(41.8, 35.4, 0.4, 27.1));
                    _V.Add(new VCurve(41.6, 37.3, 5.4, -5.3));
                    _V.Add(new VCurve(44.2, 43.2, -1.1, -21.7));
                    _V.Add(new VCurve(50.5, 45.7, -0.8, -19.8));
                    _V.Add(new VCurve(56.8, 43.2, 1.2, -19.8));
                    _V.Add(new VCurve(59.4, 37.3, 1.1, -21.7));
                    _V.Add(new VCurve(56.8, 31.4, -1.1, -21.7));
                    _V.Add(new VCurve(50.5, 29.0, -1.2, -19.8));
					_V.Add(new VClose());
					break;
				// Spans x 42.9 to 64.6 and y 8.4 to 18.8, the smallest y values of any case.
				case 5:
                    _V.Add(new VMove(64.6, 18.8));
                    _V.Add(new VCurve(54.4, 12.7, 4.9, -16.7));
                    _V.Add(new VCurve(42.9, 14.7, -3.7, -17.6));
                    _V.Add(new VCurve(46.8, 10.2, -0.3, 14.5));
                    _V.Add(new VCurve(52.3, 8.4, 1.6, 13.7));
                    _V.Add(new VCurve(57.9, 9.2, 0.1, 9.5));
                    _V.Add(new VCurve(62.6, 12.7, -2.4, 15.6));
                    _V.Add(new VCurve(64.6, 18.8, -3.5, 15.0));
					_V.Add(new VClose());
					break;
				// Largest outline, with over a hundred elements, spanning x 0.4 to 99.6 and y 18.2
				// to 91.7; every other case except 5 keeps its points within these bounds. Its
				// left and right halves are close mirrors, e.g. (0.6, 80.4) against (99.4, 80.4),
				// so an edit to one side usually needs the matching edit on the other to keep the
				// shape balanced.
				case 6:
                    _V.Add(new VMove(99.6, 76.6));
                    _V.Add(new VCurve(99.1, 78.5, -30.2, 24.2));
                    _V.Add(new VCurve(99.4, 80.4, 8.8, 7.2));
                    _V.Add(new VCurve(97.4, 85.7, -7.3, 17.8));
                    _V.Add(new VCurve(92.3, 89.9, -0.1, 9.9));
                    _V.Add(new VCurve(86.8, 91.7, 7.8, 11.5));
                    _V.Add(new VCurve(82.5, 90.6, -1.0, 13.6));
                    _V.Add(new VCurve(79.4, 87.6, 1.4, 15.4));
                    _V.Add(new VCurve(20.7, 87.6, 4.6, 2.0));
                    _V.Add(new VCurve(17.6, 90.6, -1.5, 14.2));
                    _V.Add(new VCurve(13.2, 91.7, 0.3, 14.0));
                    _V.Add(new VCurve(4.9, 87.9, -9.5, 16.5));
                    _V.Add(new VCurve(0.6, 80.4, 11.5, 22.8));
                    _V.Add(new VCurve(0.9, 78.5, 4.2, 4.5));
                    _V.Add(new VCurve(0.4, 76.6, 30.2, 24.2));
                    _V.Add(new VCurve(1.8, 76.5, -29.6, 31.6));
                    _V.Add(new VCurve(3.7, 74.2, -10.4, 4.4));
                    _V.Add(new VCurve(3.8, 72.4, 25.1, 22.4));
                    _V.Add(new VCurve(5.6, 72.6, -24.7, 28.2));
                    _V.Add(new VCurve(8.4, 71.0, 1.6, 4.2));
                    _V.Add(new VCurve(9.0, 69.3, 19.8, 24.5));
                    _V.Add(new VCurve(11.4, 70.0, -15.7, 34.3));
                    _V.Add(new VCurve(14.2, 70.1, 7.0, 10.1));
                    _V.Add(new VCurve(16.0, 71.0, -7.9, 10.5));
                    // This VLine keeps x at 16.0 from the previous point and changes only y, from
                    // 71.0 to 67.6.
                    _V.Add(new VLine(16.0, 67.6));
                    _V.Add(new VCurve(15.2, 67.5, 10.4, 6.7));
                    _V.Add(new VCurve(10.6, 65.4, -1.0, 12.2));
                    _V.Add(new VCurve(8.1, 61.3, 0.9, 18.3));
                    _V.Add(new VCurve(8.1, 57.6, -3.1, 11.1));
                    _V.Add(new VCurve(12.4, 53.1, -8.8, 24.6));
                    _V.Add(new VCurve(13.3, 51.5, -10.4, 15.5));
                    _V.Add(new VCurve(15.0, 50.4, 6.6, 14.4));
                    _V.Add(new VCurve(16.5, 50.7, 1.5, 26.9));
                    _V.Add(new VCurve(17.4, 52.1, 0.1, 14.7));
                    _V.Add(new VLine(18.0, 52.1));
                    _V.Add(new VCurve(20.8, 53.2, 19.6, 18.4));
                    _V.Add(new VCurve(21.0, 53.5, -1.4, 8.1));
                    _V.Add(new VCurve(22.5, 53.4, -17.3, -0.5));
                    _V.Add(new VCurve(23.9, 53.2, 17.3, 0.5));
                    _V.Add(new VCurve(22.5, 52.4, 3.6, -6.3));
                    _V.Add(new VCurve(18.2, 50.4, -12.4, -26.2));
                    _V.Add(new VCurve(18.3, 50.0, 9.4, 5.9));
                    _V.Add(new VCurve(12.8, 49.1, 1.3, 6.3));
                    _V.Add(new VCurve(8.8, 46.9, 9.1, 13.7));
                    _V.Add(new VCurve(6.8, 42.6, -4.5, 13.8));
                    _V.Add(new VCurve(6.7, 37.4, 0.2, 8.3));
                    _V.Add(new VCurve(10.9, 29.0, 9.8, 21.1));
                    _V.Add(new VCurve(13.3, 28.8, -3.5, 26.7));
                    _V.Add(new VCurve(14.8, 30.7, 2.3, 30.3));
                    _V.Add(new VCurve(14.9, 31.3, -42.9, -0.8));
                    _V.Add(new VCurve(15.0, 32.3, 11.9, -0.2));
                    _V.Add(new VCurve(15.2, 33.3, -10.1, -1.0));
                    _V.Add(new VCurve(15.4, 34.1, 11.1, -7.2));
                    _V.Add(new VCurve(15.8, 34.6, 7.9, -14.2));
                    _V.Add(new VCurve(19.4, 35.2, -12.5, -12.5));
                    _V.Add(new VCurve(23.9, 31.7, 3.8, 6.3));
                    _V.Add(new VCurve(16.4, 32.4, -25.7, -4.6));
                    _V.Add(new VLine(18.6, 30.2));
                    _V.Add(new VCurve(26.2, 25.0, -7.9, 6.9));
                    _V.Add(new VCurve(39.3, 21.0, 4.3, 9.3));
                    _V.Add(new VCurve(37.4, 20.3, -0.9, -0.9));
                    _V.Add(new VCurve(35.2, 19.7, -4.6, -2.4));
                    _V.Add(new VCurve(33.2, 19.2, 11.2, -0.2));
                    _V.Add(new VCurve(31.0, 18.7, -15.2, -0.4));
                    _V.Add(new VCurve(29.0, 18.2, 22.0, 0.5));
                    _V.Add(new VCurve(71.2, 24.7, 12.2, 23.5));
                    _V.Add(new VCurve(78.5, 35.0, -4.0, 11.4));
                    _V.Add(new VCurve(84.2, 34.6, 19.3, -13.4));
                    _V.Add(new VLine(84.2, 34.6));
                    _V.Add(new VCurve(84.6, 34.1, -7.9, -14.2));
                    _V.Add(new VCurve(84.9, 33.3, -11.1, -7.2));
                    _V.Add(new VCurve(85.0, 32.3, 11.7, -0.8));
                    _V.Add(new VCurve(85.2, 31.3, -15.1, 0.2));
                    _V.Add(new VLine(85.2, 30.7));
                    _V.Add(new VCurve(86.7, 28.8, -3.7, 29.6));
                    _V.Add(new VCurve(89.1, 29.1, 3.1, 28.2));
                    _V.Add(new VCurve(93.4, 37.4, -10.2, 20.7));
                    _V.Add(new VCurve(93.2, 42.6, 0.2, 7.7));
                    _V.Add(new VCurve(91.2, 46.9, 4.9, 14.1));
                    _V.Add(new VCurve(87.3, 49.1, -8.3, 14.1));
                    _V.Add(new VCurve(81.9, 50.0, -0.9, 6.4));
                    _V.Add(new VLine(81.9, 50.5));
                    _V.Add(new VCurve(77.5, 52.5, 12.8, -26.3));
                    _V.Add(new VCurve(76.1, 53.3, -8.5, -6.6));
                    _V.Add(new VCurve(77.6, 53.4, -15.7, 0.6));
                    _V.Add(new VCurve(79.0, 53.6, 20.0, -0.2));
                    _V.Add(new VCurve(79.2, 53.2, -8.4, 13.5));
                    _V.Add(new VCurve(82.0, 52.1, -16.7, 17.2));
                    _V.Add(new VLine(82.6, 52.1));
                    _V.Add(new VCurve(83.5, 50.7, 0.4, 15.2));
                    _V.Add(new VCurve(85.0, 50.4, -1.6, 24.6));
                    _V.Add(new VCurve(86.7, 51.4, -7.5, 16.1));
                    _V.Add(new VCurve(87.6, 53.1, 10.8, 15.1));
                    _V.Add(new VCurve(91.9, 57.6, 8.8, 25.6));
                    _V.Add(new VCurve(92.0, 61.3, -0.5, 10.5));
                    _V.Add(new VCurve(89.4, 65.4, -1.0, 17.6));
                    _V.Add(new VCurve(84.8, 67.5, 1.2, 12.9));
                    _V.Add(new VCurve(84.0, 67.6, 9.4, 4.8));
                    _V.Add(new VCurve(84.0, 71.0, 17.1, 0.9));
                    _V.Add(new VCurve(85.8, 70.1, 7.9, 10.5));
                    _V.Add(new VCurve(88.6, 70.0, -7.0, 10.1));
                    _V.Add(new VCurve(91.0, 69.3, 15.7, 34.3));
                    _V.Add(new VCurve(91.7, 71.0, -16.2, 25.0));
                    _V.Add(new VCurve(94.4, 72.6, 3.7, 3.8));
                    _V.Add(new VCurve(96.2, 72.4, 23.8, 26.4));
                    _V.Add(new VCurve(96.3, 74.2, -22.4, 24.9));
                    _V.Add(new VCurve(98.2, 76.5, 12.5, 4.6));
                    _V.Add(new VCurve(99.6, 76.6, 23.3, 28.2));
					_V.Add(new VClose());
					break;
				// Spans x 86.4 to 91.6 and y 31.2 to 40.9. Case 10 is its near mirror, with (86.8,
				// 32.2) against (13.3, 32.2).
				case 7:
                    _V.Add(new VMove(86.8, 32.2));
                    _V.Add(new VCurve(86.4, 34.7, 2.3, 8.7));
                    _V.Add(new VCurve(91.6, 40.9, -5.3, 24.2));
                    _V.Add(new VCurve(91.2, 36.3, -13.2, -7.6));
                    _V.Add(new VCurve(89.2, 32.0, 11.8, -13.4));
                    _V.Add(new VCurve(87.5, 31.2, 15.8, -21.7));
                    _V.Add(new VCurve(86.8, 32.2, -4.9, -43.9));
					_V.Add(new VClose());
					break;
				// Near mirror of case 11, e.g. (83.2, 36.8) against (16.9, 36.8), spanning x 83.2
				// to 90.7 and y 35.9 to 47.7.
				case 8:
                    _V.Add(new VMove(83.2, 36.8));
                    _V.Add(new VCurve(85.4, 41.9, -5.7, 12.8));
                    _V.Add(new VCurve(85.4, 47.7, 3.4, 10.3));
                    _V.Add(new VCurve(89.9, 45.6, 12.0, -15.3));
                    _V.Add(new VCurve(90.7, 44.3, 6.5, -10.1));
                    _V.Add(new VCurve(89.3, 39.0, 2.7, -11.7));
                    _V.Add(new VCurve(85.6, 35.9, 2.2, -20.0));
                    _V.Add(new VCurve(83.2, 36.8, -15.2, 14.8));
					_V.Add(new VClose());
					break;
				// Smallest outline by element count: a VMove, five VCurve entries and a VClose,
				// seven in all. Case 12 mirrors it, e.g. (81.9, 48.1) against (18.4, 48.1).
				case 9:
                    _V.Add(new VMove(81.4, 37.0));
                    _V.Add(new VCurve(79.4, 37.0, 18.1, 1.5));
                    _V.Add(new VCurve(81.9, 48.1, -0.4, 6.6));
                    _V.Add(new VCurve(83.9, 48.0, -1.4, -3.4));
                    _V.Add(new VCurve(83.9, 41.7, 0.5, -11.5));
                    _V.Add(new VCurve(81.4, 37.0, 8.5, -16.0));
					_V.Add(new VClose());
					break;
				// Mirror of case 7, spanning x 8.5 to 13.7 over the same y range; like case 7, it
				// uses curves only.
				case 10:
                    _V.Add(new VMove(8.5, 40.9));
                    _V.Add(new VCurve(13.7, 34.7, 5.3, 24.2));
                    _V.Add(new VCurve(13.3, 32.2, -2.3, 8.7));
                    _V.Add(new VCurve(12.5, 31.2, 3.6, -44.2));
                    _V.Add(new VCurve(10.9, 32.0, -14.4, -22.7));
                    _V.Add(new VCurve(8.9, 36.3, -11.8, -13.4));
                    _V.Add(new VCurve(8.5, 40.9, 13.2, -7.6));
					_V.Add(new VClose());
					break;
				// Spans x 9.3 to 16.9 and y 35.9 to 47.7, matching case 8 across x = 50.
				case 11:
                    _V.Add(new VMove(10.2, 45.6));
                    _V.Add(new VCurve(14.7, 47.7, -13.2, -14.9));
                    _V.Add(new VCurve(14.7, 41.9, -3.4, 10.3));
                    _V.Add(new VCurve(16.9, 36.8, 5.7, 12.8));
                    _V.Add(new VLine(16.9, 36.8));
                    _V.Add(new VCurve(14.5, 35.9, 15.2, 14.8));
                    _V.Add(new VCurve(10.8, 38.9, -1.9, -20.1));
                    _V.Add(new VCurve(9.3, 44.3, -3.5, -11.2));
                    _V.Add(new VCurve(10.2, 45.6, 7.6, -4.9));
					_V.Add(new VClose());
					break;
				// Spans x 16.2 to 21.8 and y 37.2 to 48.1, beside case 11.
				case 12:
                    _V.Add(new VMove(18.4, 48.1));
                    _V.Add(new VCurve(21.8, 37.2, -0.2, 9.5));
                    _V.Add(new VCurve(19.3, 38.0, -16.6, -3.6));
                    _V.Add(new VLine(17.2, 38.9));
                    _V.Add(new VLine(17.2, 38.9));
                    _V.Add(new VCurve(16.2, 48.0, -2.7, -18.6));
                    _V.Add(new VCurve(18.4, 48.1, 3.4, -3.0));
					_V.Add(new VClose());
					break;
				// Cases 13, 15, 16 and 17 form a row between y 49.8 and 60.2, placed right to left
				// by index: 13 at x 63.3 to 70.1, 15 at 51.0 to 61.1, 16 at 38.2 to 48.8 and 17 at
				// 29.9 to 36.3.
				case 13:
                    _V.Add(new VMove(63.3, 50.0));
                    _V.Add(new VCurve(64.1, 55.0, -14.7, 2.0));
                    _V.Add(new VCurve(64.6, 59.2, 28.7, -0.6));
                    _V.Add(new VCurve(65.1, 60.2, 25.2, -19.3));
                    _V.Add(new VCurve(66.2, 60.0, -26.1, -19.5));
                    _V.Add(new VCurve(69.1, 56.0, -12.4, -19.5));
                    _V.Add(new VCurve(70.1, 50.1, 3.6, -7.7));
                    _V.Add(new VCurve(63.3, 50.0, -33.5, -0.9));
					_V.Add(new VClose());
					break;
				// Curve-only outline reaching 37.0 and 63.3 on x and 20.1 and 46.3 on y, an extent
				// of 26.3 by 26.2 centred near (50.2, 33.2). Case 4 sits inside it.
				case 14:
                    _V.Add(new VMove(50.2, 20.1));
                    _V.Add(new VCurve(40.9, 23.9, -0.3, -20.6));
                    _V.Add(new VCurve(37.0, 33.2, 0.3, -20.8));
                    _V.Add(new VCurve(40.9, 42.5, 0.0, -20.8));
                    _V.Add(new VCurve(50.2, 46.3, 0.3, -20.6));
                    _V.Add(new VCurve(59.5, 42.5, -0.3, -20.6));
                    _V.Add(new VCurve(63.3, 33.2, 0.0, -20.8));
                    _V.Add(new VCurve(59.5, 23.9, -0.3, -20.8));
                    _V.Add(new VCurve(50.2, 20.1, 0.3, -20.6));
					_V.Add(new VClose());
					break;
				// Cases 15 and 16 sit on either side of x = 49.8. The straight edge of case 15 is
				// at x 51.0 and that of case 16 at x 48.6, leaving a gap of 2.4 between them.
				case 15:
                    _V.Add(new VMove(60.8, 49.9));
                    _V.Add(new VCurve(51.0, 49.9, 0.2, -0.9));
                    _V.Add(new VLine(51.0, 49.8));
                    _V.Add(new VCurve(51.1, 53.8, -18.7, -2.1));
                    _V.Add(new VCurve(51.7, 56.9, 36.8, -12.5));
                    _V.Add(new VCurve(56.1, 57.6, -17.4, -9.9));
                    _V.Add(new VCurve(60.5, 57.1, 16.7, -7.9));
                    _V.Add(new VCurve(61.1, 55.3, -36.8, -19.4));
                    _V.Add(new VCurve(61.0, 52.0, 1.8, -3.3));
                    _V.Add(new VCurve(60.8, 49.9, 21.9, -1.6));
					_V.Add(new VClose());
					break;
				// Spans x 38.2 to 48.8 and y 49.8 to 59.6, the left neighbour of case 15 in the
				// row.
				case 16:
                    _V.Add(new VMove(48.3, 59.1));
                    _V.Add(new VCurve(48.8, 56.9, -38.8, -14.5));
                    _V.Add(new VCurve(48.7, 52.8, 0.0, -2.0));
                    _V.Add(new VCurve(48.6, 49.9, 19.8, -1.3));
                    _V.Add(new VLine(48.6, 49.8));
                    _V.Add(new VCurve(38.6, 50.0, 49.1, 0.0));
                    _V.Add(new VCurve(38.2, 52.8, -17.4, -2.8));
                    _V.Add(new VCurve(38.2, 56.7, 0.6, -3.6));
                    _V.Add(new VCurve(38.9, 58.9, 33.4, -18.9));
                    _V.Add(new VCurve(43.6, 59.6, -14.9, -9.3));
                    _V.Add(new VCurve(48.3, 59.1, 15.6, -7.5));
					_V.Add(new VClose());
					break;
				// Leftmost member of the row, spanning x 29.9 to 36.3. Its start at (29.9, 50.3)
				// roughly mirrors case 13's end at (70.1, 50.1).
				case 17:
                    _V.Add(new VMove(29.9, 50.3));
                    _V.Add(new VCurve(30.2, 55.9, -0.8, -15.4));
                    _V.Add(new VCurve(33.8, 59.8, 0.3, -21.9));
                    _V.Add(new VCurve(34.9, 60.0, 16.6, -19.5));
                    _V.Add(new VCurve(35.4, 59.0, -20.8, -26.2));
                    _V.Add(new VCurve(35.8, 54.9, -32.1, -1.7));
                    _V.Add(new VCurve(36.3, 50.0, 21.6, 2.1));
                    _V.Add(new VCurve(29.9, 50.3, 0.7, -0.8));
					_V.Add(new VClose());
					break;
				// Second widest outline after case 6, spanning x 22.4 to 77.5 and y 55.3 to 76.3.
				// It mixes curves with several VLine steps of under one unit each, such as (59.8,
				// 59.4) after (60.4, 59.3).
				case 18:
                    _V.Add(new VMove(24.0, 56.2));
                    _V.Add(new VCurve(22.4, 57.9, -20.4, 36.3));
                    _V.Add(new VCurve(35.1, 69.1, 3.1, -5.0));
                    _V.Add(new VCurve(49.3, 76.3, -0.6, -7.5));
                    _V.Add(new VCurve(63.8, 69.4, 1.4, -8.4));
                    _V.Add(new VCurve(77.5, 57.8, -6.3, -4.1));
                    _V.Add(new VCurve(76.1, 56.2, 19.6, 35.6));
                    _V.Add(new VLine(76.3, 55.8));
                    _V.Add(new VLine(76.3, 55.7));
                    _V.Add(new VLine(76.3, 55.8));
                    _V.Add(new VCurve(73.9, 55.5, -16.0, -0.3));
                    _V.Add(new VCurve(71.7, 55.3, 18.8, -0.8));
                    _V.Add(new VCurve(67.9, 61.5, 8.0, 16.3));
                    _V.Add(new VCurve(64.0, 61.4, 11.6, 47.1));
                    _V.Add(new VCurve(63.6, 60.8, -3.4, 5.8));
                    _V.Add(new VCurve(62.8, 57.9, -27.6, 5.2));
                    _V.Add(new VCurve(62.6, 58.3, 1.9, 6.6));
                    _V.Add(new VCurve(62.2, 58.6, -2.0, 8.6));
                    _V.Add(new VCurve(61.9, 58.9, 5.7, -0.8));
                    _V.Add(new VCurve(61.4, 59.1, -9.3, 9.2));
                    _V.Add(new VLine(61.0, 59.2));
                    _V.Add(new VCurve(60.4, 59.3, -50.0, 0.0));
                    _V.Add(new VLine(59.8, 59.4));
                    _V.Add(new VCurve(59.2, 59.4, -50.0, 0.0));
                    _V.Add(new VCurve(58.6, 59.4, 0.0, -3.7));
                    _V.Add(new VCurve(51.0, 58.9, 14.4, 9.9));
                    _V.Add(new VCurve(50.5, 60.1, 11.1, 8));
                    _V.Add(new VCurve(49.5, 60.8, -9.7, 16.4));
                    _V.Add(new VCurve(48.5, 61.2, 16.3, 3.7));
                    _V.Add(new VCurve(46.8, 61.3, -27.6, 2));
                    _V.Add(new VCurve(46.6, 61.4, 14.9, -10.8));
                    _V.Add(new VCurve(46.5, 61.4, -14.9, 10.8));
                    _V.Add(new VLine(46.4, 61.4));
                    _V.Add(new VCurve(36.9, 59.5, 33.3, 24.8));
                    _V.Add(new VCurve(34.3, 62.0, 8.1, 56.5));
                    _V.Add(new VCurve(30.0, 59.5, -7.9, 16.2));
                    _V.Add(new VCurve(29.1, 58.3, 3.7, 4.8));
                    _V.Add(new VCurve(27.9, 55.3, -2.5, 7.2));
                    _V.Add(new VCurve(23.8, 55.7, 16.6, -0.8));
                    _V.Add(new VCurve(24.0, 56.2, -29.3, 1.7));
					_V.Add(new VClose());
					break;
				// Spans x 3.0 to 20.2 and y 74.8 to 90.5, an extent that contains that of case 0.
				// Case 23 mirrors it, e.g. (20.1, 85.5) against (79.9, 85.5).
				case 19:
                    _V.Add(new VMove(20.1, 85.5));
                    _V.Add(new VCurve(20.2, 84.1, -2.8, -5.3));
                    _V.Add(new VCurve(17.9, 78.0, 1.8, -7.2));
                    _V.Add(new VCurve(14.5, 74.8, 14.6, -18.8));
                    _V.Add(new VCurve(9.7, 75.4, -12.1, -17.2));
                    _V.Add(new VCurve(4.9, 79.2, -1.3, -12.0));
                    _V.Add(new VCurve(3.0, 84.2, 7.1, -20.2));
                    _V.Add(new VCurve(7.7, 88.5, -4.8, -11.0));
                    _V.Add(new VCurve(13.2, 90.5, 9.1, -12.7));
                    _V.Add(new VCurve(17.6, 89.2, -0.7, -16.8));
                    _V.Add(new VCurve(20.1, 85.5, 1.4, -20.0));
					_V.Add(new VClose());
					break;
				// Near mirror of case 22, with (20.2, 77.5) against (80.0, 77.5); both span y 61.7
				// to 83.1.
				case 20:
                    _V.Add(new VMove(20.2, 77.5));
                    _V.Add(new VCurve(21.5, 83.1, 4.5, 7.0));
                    _V.Add(new VCurve(39.8, 75.0, 2.2, 5.6));
                    _V.Add(new VCurve(31.4, 69.4, 0.9, 5.1));
                    _V.Add(new VCurve(23.0, 61.7, -6.2, 2.4));
                    _V.Add(new VCurve(21.6, 62.3, -27.6, 3.8));
                    _V.Add(new VCurve(21.6, 62.5, -11.5, 7.7));
                    _V.Add(new VCurve(21.5, 62.7, 26.5, -5.9));
                    _V.Add(new VCurve(22.6, 64.4, 22.7, 40.5));
                    _V.Add(new VCurve(20.0, 66.0, -16.1, 20.5));
                    _V.Add(new VCurve(18.6, 67.1, -7.5, 9.7));
                    _V.Add(new VLine(18.6, 67.1));
                    _V.Add(new VCurve(18.6, 74.1, 5.3, -1.7));
                    _V.Add(new VCurve(20.2, 77.5, -2.0, 3.0));
					_V.Add(new VClose());
					break;
				// Spans x 23.4 to 76.9 and y 76.1 to 85.3. Its first curve runs from x 23.5 to
				// 76.9 at a constant y of 85.3, and the VLine entries step to x 23.4 before the
				// final curve returns to 23.5.
				case 21:
                    _V.Add(new VMove(23.5, 85.3));
                    _V.Add(new VCurve(76.9, 85.3, -3.5, -1.8));
                    _V.Add(new VCurve(56.9, 76.1, 12.1, -5.9));
                    _V.Add(new VCurve(49.6, 78.8, 0.2, 4.1));
                    _V.Add(new VCurve(48.9, 78.8, 0.0, 18.8));
                    _V.Add(new VCurve(42.9, 76.5, -0.6, 2.5));
                    _V.Add(new VCurve(23.5, 85.3, -3.1, -6.8));
                    _V.Add(new VLine(23.4, 85.3));
                    _V.Add(new VLine(23.4, 85.3));
                    _V.Add(new VCurve(23.5, 85.3, 0.0, -50.0));
					_V.Add(new VClose());
					break;
				// Spans x 59.4 to 81.6 and y 61.7 to 83.1, the right-hand partner of case 20.
				case 22:
                    _V.Add(new VMove(78.7, 83.1));
                    _V.Add(new VCurve(80.0, 77.5, -6.6, 6.8));
                    _V.Add(new VCurve(81.5, 74.2, 1.5, 4.2));
                    _V.Add(new VLine(81.5, 74.3));
                    _V.Add(new VCurve(81.6, 67.1, 0.3, -1.0));
                    _V.Add(new VCurve(80.2, 66.0, -7.4, 8.9));
                    _V.Add(new VCurve(77.6, 64.4, 12.7, 20.9));
                    _V.Add(new VCurve(78.6, 62.6, -20.9, 40.6));
                    _V.Add(new VCurve(78.5, 62.2, -2.9, 11.8));
                    _V.Add(new VCurve(77.2, 61.7, 3.4, 8.6));
                    _V.Add(new VCurve(59.4, 74.9, 8.1, 6.5));
                    _V.Add(new VCurve(78.7, 83.1, -4.4, 5.1));
					_V.Add(new VClose());
					break;
				// Mirror of case 19, with an extent that contains that of case 1 (x 81.3 to 88.0,
				// y 83.3 to 89.3). As the highest index, it fixes Count at one more than 23.
				case 23:
                    _V.Add(new VMove(97.0, 84.2));
                    _V.Add(new VCurve(95.1, 79.2, -7.1, -20.2));
                    _V.Add(new VCurve(90.3, 75.4, 1.4, -11.9));
                    _V.Add(new VCurve(85.5, 74.8, 11.3, -17.3));
                    _V.Add(new VCurve(82.2, 78.1, -15.5, -18.4));
                    _V.Add(new VCurve(79.8, 84.1, -1.2, -7.2));
                    _V.Add(new VCurve(79.9, 85.5, 2.8, -5.3));
                    _V.Add(new VCurve(82.4, 89.2, -1.4, -20.0));
                    _V.Add(new VCurve(86.8, 90.5, 0.7, -16.8));
                    _V.Add(new VCurve(92.3, 88.5, -9.1, -12.7));
                    _V.Add(new VCurve(97.0, 84.2, 4.8, -11.0));
					_V.Add(new VClose());
					break;
			}
			// Reached on every path through the switch, including unmatched indexes, which leave
			// _V empty.
			return _V;
		}
		/// <summary>
		/// Must equal the number of cases, 0 through 23; adding or removing a case without updating
		/// this value leaves Count and Vectors out of step.
		/// </summary>
		public override int Count { get { return 24; } }
	}
}
