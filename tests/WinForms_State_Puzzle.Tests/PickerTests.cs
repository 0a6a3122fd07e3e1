/*
 * Tests Picker: ChooseAndUseOne hands out each item exactly once, ChooseOne throws when none
 * remain, ChooseOne avoids an immediate repeat, and Reset or auto-reset restores the count.
 */
using System;
using System.Collections.Generic;
using WinForms_State_Puzzle;
using Xunit;

namespace WinForms_State_Puzzle.Tests
{
	public class PickerTests
	{
		static readonly int[] Items = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };

		[Fact]
		public void EachItemOnceThenOutOfItems()
		{
			Picker<int> picker = new Picker<int>(Items);
			List<int> picked = new List<int>();
			for (int i = 0; i < Items.Length; i++)
				picked.Add(picker.ChooseAndUseOne());
			picked.Sort();
			Assert.Equal(Items, picked.ToArray());
			Assert.Equal(0, picker.NumRemaining);
			// The test expects a plain Exception whose message is exactly this text.
			Exception e = Assert.Throws<Exception>(delegate { picker.ChooseOne(); });
			Assert.Equal("Out of items.", e.Message);
		}

		[Fact]
		public void NoImmediateRepeatWhileMoreThanTwoRemain()
		{
			// With three items and none ever used, 200 ChooseOne calls in a row must never give
			// the same item twice running.
			Picker<int> picker = new Picker<int>(new int[] { 0, 1, 2 });
			int last = picker.ChooseOne();
			for (int i = 0; i < 200; i++)
			{
				int next = picker.ChooseOne();
				Assert.NotEqual(last, next);
				last = next;
			}
		}

		[Fact]
		public void ResetAndAutoReset()
		{
			Picker<int> picker = new Picker<int>(Items);
			for (int i = 0; i < Items.Length; i++)
				picker.ChooseAndUseOne();
			picker.Reset();
			Assert.Equal(Items.Length, picker.NumRemaining);
			picker.ChooseAndUseOne();
			Assert.Equal(Items.Length - 1, picker.NumRemaining);

			// Passing true makes the picker restore itself once all items are used, so the
			// eleventh pick leaves 9.
			Picker<int> autoReset = new Picker<int>(Items, true);
			for (int i = 0; i < Items.Length; i++)
				autoReset.ChooseAndUseOne();
			autoReset.ChooseAndUseOne();
			Assert.Equal(Items.Length - 1, autoReset.NumRemaining);
		}
	}
}
