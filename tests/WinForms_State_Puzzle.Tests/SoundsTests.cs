/*
 * Checks that each sound the game asks for is a RIFF WAVE resource, then plays one.
 */
using System.Collections.Generic;
using System.Text;
using Win32;
using WinForms_State_Puzzle;
using Xunit;

namespace WinForms_State_Puzzle.Tests
{
	public class SoundsTests
	{
		[Fact]
		public void EveryStateAndVerdictIsAWaveThatPlays()
		{
			List<string> names = new List<string>(new string[] { "good.wav", "bad.wav", "YouWin.wav" });
			foreach (UsaState state in new UsaStateCollection().States)
				names.Add(state.Name + ".wav");
			foreach (string name in names)
			{
				byte[] wav = (byte[])Sounds.ResourceManager.GetObject(name);
				Assert.True(wav != null, name);
				// A WAV file starts with "RIFF", then a four-byte size, then "WAVE" at offset 8.
				Assert.Equal("RIFF", Encoding.ASCII.GetString(wav, 0, 4));
				Assert.Equal("WAVE", Encoding.ASCII.GetString(wav, 8, 4));
			}
			// A delay of 1 is passed, the same argument PuzzleForm gives as _SoundDelay.
			new Winmm().PlayWavResource("Ohio.wav", 1);
		}
	}
}
