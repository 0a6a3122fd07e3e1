/*
 * Plays whole games of each GameChoice on a PuzzleForm that is never shown, by calling its
 * internal Answer and ClickMap directly. It then reads the form's internal fields to check the
 * prompt, the picker's count and the labels drawn into the map bitmap. Play holds the script all
 * three games share, and test parallelization is off for the whole assembly.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using WinForms_State_Puzzle;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WinForms_State_Puzzle.Tests
{
	public class GameTests
	{
		[Fact]
		public void NamesGame()
		{
			PuzzleForm form = StartGame(GameChoice.Names);
			// The padding and lower case exercise Answer's Trim and its case-insensitive
			// comparison.
			Play(form,
				delegate(UsaState state) { form.Answer(" " + state.FixedUpName.ToLower() + " "); },
				delegate { form.Answer("Atlantis"); });
		}

		[Fact]
		public void LocationsGame()
		{
			PuzzleForm form = StartGame(GameChoice.Locations);
			// The (2,-2) offset still counts as this state only while no other state's X,Y lies
			// closer to the click.
			Play(form,
				delegate(UsaState state) { form.ClickMap(new Point(state.X + 2, state.Y - 2)); },
				delegate
				{
					// Texas is clicked, or Ohio when Texas is the state asked, so the click never
					// lands on the asked state's own point.
					UsaState other = form._Current.Name == "Texas" ? new UsaStateCollection()["Ohio"] : new UsaStateCollection()["Texas"];
					form.ClickMap(new Point(other.X, other.Y));
				});
		}

		[Fact]
		public void CapitalsGame()
		{
			PuzzleForm form = StartGame(GameChoice.Capitals);
			Play(form,
				delegate(UsaState state) { form.Answer(state.FixedUpCapital.ToUpper()); },
				delegate { form.Answer("Atlantis"); });
		}

		static PuzzleForm StartGame(GameChoice game)
		{
			PuzzleForm form = new PuzzleForm();
			// Zero stops the good and bad sounds from delaying the next prompt, so the test loop
			// runs without waiting.
			form._SoundDelay = 0;
			form.StartGame(game);
			return form;
		}

		/// <summary>
		/// A wrong answer leaves the state to come back later; each right one labels its state
		/// and uses it up; the won game reports its time.
		/// </summary>
		static void Play(PuzzleForm form, Action<UsaState> answerRight, Action answerWrong)
		{
			UsaState missed = form._Current;
			answerWrong();
			Assert.StartsWith("Wrong!", form._Prompt.Text);
			// Still 50, the full set of states: a wrong answer uses nothing up.
			Assert.Equal(50, form._Picker.NumRemaining);
			// The state just missed is not asked again straight away.
			Assert.NotSame(missed, form._Current);

			UsaState first = form._Current;
			// Before the right answer there must be no dark label pixels at this state's label
			// point, so the later check proves DrawLabel drew them.
			Assert.False(HasLabel(form._Map, first));
			answerRight(first);
			Assert.StartsWith("Right!", form._Prompt.Text);
			Assert.Equal(49, form._Picker.NumRemaining);
			Assert.True(HasLabel(form._Map, first));

			// 49 right answers are needed here; the bound of 100 only stops a game that never
			// ends, and the loop exits once a win sets _Current to null.
			for (int i = 0; i < 100 && form._Current != null; i++)
				answerRight(form._Current);
			Assert.Equal(0, form._Picker.NumRemaining);
			// The state missed at the start came back later and got its label.
			Assert.True(HasLabel(form._Map, missed));
			// The time uses the one-decimal "0.0" format from Judge.
			Assert.Matches(new Regex(@"^You win! .* \d+\.\d seconds\.$"), form._Prompt.Text);
		}

		/// <summary>
		/// Scans a 17 by 9 pixel box centred on the point where DrawLabel centres its first line;
		/// any pixel with red, green and blue all below 100 counts as label text.
		/// </summary>
		static bool HasLabel(Bitmap map, UsaState state)
		{
			for (int x = -8; x <= 8; x++)
				for (int y = -4; y <= 4; y++)
				{
					Color c = map.GetPixel(state.X + state.DeltaX + x, state.Y + state.DeltaY + y);
					if (c.R < 100 && c.G < 100 && c.B < 100)
						return true;
				}
			return false;
		}

		[Fact]
		public void InputOutsideItsGameDoesNothing()
		{
			// Before StartGame, _Current is null, so both kinds of input return at once.
			PuzzleForm form = new PuzzleForm();
			form.Answer("Ohio");
			form.ClickMap(new Point(10, 10));
			Assert.Null(form._Current);

			form.StartGame(GameChoice.Capitals);
			UsaState asked = form._Current;
			string prompt = form._Prompt.Text;
			// Whitespace trims to an empty answer, and a click does nothing in Capitals; the state
			// asked and the prompt both stay as they were.
			form.Answer("   ");
			form.ClickMap(new Point(asked.X, asked.Y));
			Assert.Same(asked, form._Current);
			Assert.Equal(prompt, form._Prompt.Text);

			form.StartGame(GameChoice.Locations);
			asked = form._Current;
			// A typed answer is ignored in Locations, even the right name, so nothing is used up.
			form.Answer(asked.FixedUpName);
			Assert.Same(asked, form._Current);
			Assert.Equal(50, form._Picker.NumRemaining);
		}

		[Fact]
		public void LabelStyles()
		{
			UsaStateCollection states = new UsaStateCollection();
			Assert.Equal(new string[] { "Texas" }, PuzzleForm.LabelText(states["Texas"]));
			Assert.Equal(new string[] { "Indiana" }, PuzzleForm.LabelText(states["Indiana"]));
			Assert.Equal(new string[] { "South", "Carolina" }, PuzzleForm.LabelText(states["SouthCarolina"]));
			Assert.Equal(new string[] { "West", "Virginia" }, PuzzleForm.LabelText(states["WestVirginia"]));
			Assert.Equal(new string[] { "NH" }, PuzzleForm.LabelText(states["NewHampshire"]));
			Assert.Equal(new string[] { "Ver" }, PuzzleForm.LabelText(states["Vermont"]));
			Assert.Equal(new string[] { "Mass" }, PuzzleForm.LabelText(states["Massachusetts"]));
			UsaState california = states["California"];
			// Changing the style switches LabelText to Substring(0, 5) of the fixed-up name.
			california.NameDisplayStyle = StateNameDisplayStyle.Abbreviate5;
			Assert.Equal(new string[] { "Calif" }, PuzzleForm.LabelText(california));
		}
	}
}
