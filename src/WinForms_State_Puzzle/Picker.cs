using System;

namespace WinForms_State_Puzzle
{
	/// <summary>
	/// Picks items at random from an array, marking picked items as used
	/// so that each one comes up only once until the picker is reset.
	/// </summary>
	public class Picker<T>
	{
		T[] _Items;

		bool[] _ItemHasBeenUsed;

		int _NumItemsUsed = 0;

		int _LastPicked = -1;

		Random _Rnd;

		bool _AutoReset;

		public Picker(T[] items)
		{
			_AutoReset = false;
			init(items);
		}

		private void init(T[] items)
		{
			this._Items = items;
			this._ItemHasBeenUsed = new bool[items.Length];
			_NumItemsUsed = 0;
			_Rnd = new Random();
		}

		public Picker(T[] items, bool AutoReset)
		{
			this._AutoReset = AutoReset;
			init(items);
		}

		public T ChooseAndUseOne()
		{
			T item = ChooseOne();
			MarkUsed();
			return item;
		}

		public int NumRemaining
		{
			get { return _Items.Length - _NumItemsUsed; }
		}

		public int TotalItems
		{
			get { return _Items.Length; }
		}

		bool IsRepeat(int n)
		{
			// Repeats are avoided only while more than two items remain. Near the end, the last
			// pick may come up again.
			return NumRemaining >2 && _LastPicked == n;
		}

		public T ChooseOne()
		{
			if (_NumItemsUsed >= _Items.Length && _AutoReset)
				Reset();

			// Starts at a random index, then walks forward past used items and the last pick. Each
			// pass allows two wraparounds, and there are at most three passes.
			int start = _Rnd.Next(_Items.Length);
			for (int i = 0; i < 3 && (_ItemHasBeenUsed[start] || IsRepeat(start)); i++)
			{
				for (int j = 0; (_ItemHasBeenUsed[start] || IsRepeat(start)) && j < 2; )
				{
					start++;
					if (start >= _Items.Length)
					{
						start = 0;
						j++;
					}
				}
			}
			// The pick is recorded even if it later proves to be used. MarkUsed acts on this
			// index.
			_LastPicked = start;
			if(_ItemHasBeenUsed[start])
				throw new Exception("Out of items.");
			return _Items[start];
		}

		/// <summary>
		/// Mark the most recently picked item as used.
		/// </summary>
		public void MarkUsed()
		{
			// _LastPicked starts at -1, so calling this before any pick changes nothing.
			if (_LastPicked < _Items.Length && _LastPicked >= 0)
			{
				_NumItemsUsed++;
				_ItemHasBeenUsed[_LastPicked] = true;
			}
		}

		/// <summary>
		/// _LastPicked is not cleared. After a reset, the item picked just before it is still
		/// avoided as a repeat.
		/// </summary>
		public void Reset()
		{
			_NumItemsUsed = 0;
			for (int i = 0; i < _ItemHasBeenUsed.Length; i++)
				_ItemHasBeenUsed[i] = false;
		}
	}
}
