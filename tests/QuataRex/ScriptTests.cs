/*
 * Runs script text through the scripting engine, set up as the player does: initialise, add the
 * movie's general script, add the movie object as a global, then run. Debug calls reach a list
 * through ScriptMovie.OnAddDebug and errors reach another through Engine.ScriptError. The tests
 * compare those lists.
 */
using System.Collections.Generic;
using QuataRex.Animation;
using QuataRex.CustomValues;
using QuataRex.Scripting;
using QuataRex.Scripting.CustomObjects;
using Xunit;

namespace Studio.Tests.QuataRex
	{
	public class ScriptTests
		{
		/// <summary>Runs the movie's general script the way the player sets the engine up.</summary>
		static List<string> RunMovieScript(string Text, List<string> Errors)
			{
			var Movie = new Movie();
			Movie.General = new Script(Text);
			var Debug = new List<string>();
			var MovieScript = new ScriptMovie(null, null, Movie);
			MovieScript.OnAddDebug += Debug.Add;
			var Engine = new Engine(null);
			Engine.Initialise();
			Engine.ScriptError += (S, E) => Errors.Add(E.Message);
			Engine.AddScript((string)Movie.General, "~General");
			Engine.AddGlobal(MovieScript);
			Engine.Run(false);
			return Debug;
			}

		[Fact]
		public void MovieScriptRunsAgainstTheMovie()
			{
			var Errors = new List<string>();
			// Only odd i are added: Twice(1) + Twice(3) = 2 + 6 = 8. Names has 2 entries, and 8 >
			// 7 picks big.
			var Debug = RunMovieScript(
				"function Twice(n) { return n * 2; }\n"
				+ "var Total = 0;\n"
				+ "for (var i = 1; i <= 4; i++) { if (i % 2 == 0) continue; Total += Twice(i); }\n"
				+ "var Names = ['a', 'b'];\n"
				+ "Debug('Total=' + Total + ' ' + Names.length + ' ' + (Total > 7 ? 'big' : 'small'));\n", Errors);
			Assert.Empty(Errors);
			Assert.Equal(new[] { "Total=8 2 big" }, Debug);
			}

		[Fact]
		public void ScriptErrorsAreReportedAndStopTheRun()
			{
			var Errors = new List<string>();
			var Debug = RunMovieScript("Debug('before');\nvar x = Missing + 1;\nDebug('after');\n", Errors);
			Assert.Equal(new[] { "before" }, Debug);
			Assert.Single(Errors);
			Assert.Matches(@"ErrorVariableNotFound \(!?General : !?LineNumber 2\)", Errors[0]);
			}

		[Fact]
		public void EngineClearedAndInitialisedAgainKeepsTheGlobalFunctions()
			{
			var Errors = new List<string>();
			var Debug = new List<string>();
			var MovieScript = new ScriptMovie(null, null, new Movie());
			MovieScript.OnAddDebug += Debug.Add;
			var Engine = new Engine(null);
			Engine.ScriptError += (S, E) => Errors.Add(E.Message);
			Engine.Initialise();
			// Clear between two Initialise calls must leave parseInt usable: parseInt('41') + 1
			// gives 42.
			Engine.Clear();
			Engine.Initialise();
			Engine.AddScript("Debug(parseInt('41') + 1);\n", "~General");
			Engine.AddGlobal(MovieScript);
			Engine.Run(false);
			Assert.Empty(Errors);
			Assert.Equal(new[] { "42" }, Debug);
			}
		}
	}
