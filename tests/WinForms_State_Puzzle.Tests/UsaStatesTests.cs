/*
 * Tests the 50-state data: the indexer, the spaced names and capitals, initials, and splitting a
 * name into two words.
 */
using WinForms_State_Puzzle;
using Xunit;

namespace WinForms_State_Puzzle.Tests
{
	public class UsaStatesTests
	{
		[Fact]
		public void LookupsByStoredName()
		{
			UsaStateCollection states = new UsaStateCollection();
			Assert.Equal(50, states.States.Length);
			Assert.Equal("Concord", states["NewHampshire"].Capital);
			// The indexer matches the stored name exactly, with no spaces and the same case, and
			// gives null otherwise.
			Assert.Null(states["New Hampshire"]);
			Assert.Null(states["texas"]);
			Assert.Equal(28, states["WestVirginia"].SecondWordDeltaX);
		}

		[Fact]
		public void FixedUpNamesAndInitials()
		{
			UsaStateCollection states = new UsaStateCollection();
			UsaState utah = states["Utah"];
			Assert.Equal("Salt Lake City", utah.FixedUpCapital);
			Assert.Equal("New Hampshire", states["NewHampshire"].FixedUpName);
			Assert.Equal("RI", states["RhodeIsland"].Initials);
			// A made-up name shows the split: the first word, then the rest, with initials "SL".
			UsaState city = new UsaState("SaltLakeCity", 0, 0);
			Assert.Equal("Salt", city.FirstName);
			Assert.Equal("Lake City", city.SecondName);
			Assert.Equal("SL", city.Initials);
		}
	}
}
