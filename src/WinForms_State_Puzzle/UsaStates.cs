/*
 * Holds per-state data for a map: each UsaState carries a name and capital stored without spaces,
 * X and Y coordinates, label offsets and a name display style, and derives spaced and split forms
 * of its name with a regex. UsaStateCollection builds a fixed table of fifty states. Its
 * constructor then looks states up by their unspaced name to give a few of them special display
 * styles and second-word offsets. Lookups are linear and return null for unknown names.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms; // for cursors
using System.Drawing;       // for points

namespace WinForms_State_Puzzle
{
	public class UsaState
	{
		public string Name;
		public string Capital;

		public int X;
		public int Y;
		public int DeltaX; // relative to the center X of the state
		public int DeltaY; // relative to the center Y of the state

		public StateNameDisplayStyle NameDisplayStyle;

		public int SecondWordDeltaX; // relative to the DeltaX
		public int SecondWordDeltaY; // relative to the DeltaY

		/// <summary>
		/// Constructors without delta arguments leave DeltaX and DeltaY at zero, as Texas and
		/// Virginia use. No constructor sets NameDisplayStyle, so it keeps the enum's default value
		/// until UsaStateCollection's constructor changes it.
		/// </summary>
		public UsaState(string name, 
			            int x, int y)
		{
			Name = name;
			X = x;
			Y = y;
		}
		public UsaState(string name,
									int x, int y,
			            int deltaX, int deltaY)
		{
			Name = name;
			X = x;
			Y = y;
			DeltaX = deltaX;
			DeltaY = deltaY;
		}


		/// <summary>
		/// Constructors without a capital leave Capital null, and FixedUpCapital then hands null to
		/// Regex.Replace, which throws ArgumentNullException.
		/// </summary>
		public UsaState(string name,
										string capital,
										int x, int y)
		{
			Name = name;
			Capital = capital;
			X = x;
			Y = y;
		}

		public UsaState(string name,
										string capital,
										int x, int y,
										int deltaX, int deltaY)
		{
			Name = name;
			Capital = capital;
			X = x;
			Y = y;
			DeltaX = deltaX;
			DeltaY = deltaY;
		}

		/// <summary>
		/// Matches a lowercase letter directly followed by an uppercase one, so replacing with "$1
		/// $2" puts a space at each such boundary: "NewHampshire" becomes "New Hampshire" and
		/// "SaltLakeCity" becomes "Salt Lake City".
		/// </summary>
		static Regex StateNameFixup = new Regex(@"([a-z])([A-Z])");
		public string FixedUpName
		{
			get
			{
				return StateNameFixup.Replace(Name,"$1 $2");
			}
		}

		public string FixedUpCapital
		{
			get
			{
				return StateNameFixup.Replace(Capital,"$1 $2");
			}
		}

		public string FirstName
		{
			get { return OneWord(0); }
		}

		public string SecondName
		{
			get { return OneWord(1); }
		}

		/* Split the name by spaces and take the first 
		 * letter of each of the two words.
		 */
		public string Initials
		{
			get
			{
				// The split is limited to two parts, and both words[0] and words[1] are read, so
				// the name must have a second word. For example, "NewJersey" becomes "New Jersey",
				// which splits into "New" and "Jersey" and gives "NJ".
				string[] words = FixedUpName.Split(new char[] { ' ' }, 2);
				char[] chars = new char[] { 
					words[0].ToCharArray()[0],
					words[1].ToCharArray()[0]
				};
				return new string(chars);
			}
		}

		private string OneWord(int n)
		{
			// With a limit of two, index 1 holds everything after the first space. A one-word name
			// such as "Ohio" yields only index 0.
			string[] words = FixedUpName.Split(new char[] { ' ' }, 2);
			if (words != null)
				return words[n];
			return null;
		}
	}

	public class UsaStateCollection
	{
		/// <summary>
		/// Names and capitals are written without spaces; FixedUpName and FixedUpCapital restore
		/// the spaces. The indexer compares against these unspaced forms, so lookups must use them
		/// too.
		/// </summary>
		UsaState[] _States = new UsaState[] {
				 new UsaState("Alabama", "Montgomery", 609, 376, +23,-2 ),
				 new UsaState("Alaska", "Juneau", 201, 500, -20, 20),
				 new UsaState("Arizona", "Phoenix", 206, 332, 16,0),
				 new UsaState("Arkansas", "LittleRock", 517, 337, 24, 12),
				 new UsaState("California", "Sacramento", 109,243, 24, -24),
				 new UsaState("Colorado", "Denver",        314, 249, 24, 0),
				 new UsaState("Connecticut", "Hartford", 790, 167, 12, 8),
				 new UsaState("Delaware", "Dover", 787, 224, 15, 1),
				 new UsaState("Florida", "Tallahassee", 670, 460, 5, 49),
				 new UsaState("Georgia", "Atlanta", 663, 365, 14, -3),
				 new UsaState("Hawaii", "Honolulu", 77, 454, 12, -4),
				 new UsaState("Idaho", "Boise", 207, 110, 16, -32),
				 new UsaState("Illinois", "Springfield", 558, 240, 18, 20),
				 new UsaState("Indiana", "Indianapolis", 600, 233, 15, -4),
				 new UsaState("Iowa", "DesMoines", 495, 199, 12, 6),
				 new UsaState("Kansas", "Topeka", 422, 264, 15, 0),
				 new UsaState("Kentucky", "Frankfort",617, 272, 20, -5),
				 new UsaState("Louisiana", "BatonRouge", 533, 410, 29, -2),
				 new UsaState("Maine", "Augusta", 817, 86, 10, 6),
				 new UsaState("Maryland", "Annapolis", 758, 234, -14, -4),
				 new UsaState("Massachusetts", "Boston", 804, 151, 22, 7),
				 new UsaState("Michigan", "Lansing", 590, 143,-8, -20),
				 new UsaState("Minnesota", "SaintPaul", 492, 116, 39, 24),
				 new UsaState("Mississippi", "Jackson", 559, 378, 22, -20),
				 new UsaState("Missouri", "JeffersonCity", 513, 268, 21, 0),
				 new UsaState("Montana", "Helena", 277, 85, 18, 0),
				 new UsaState("Nebraska", "Lincoln", 405, 207, 30, 6),
				 new UsaState("Nevada", "CarsonCity", 152, 232, 20, 22),
				 new UsaState("NewHampshire", "Concord", 796, 114, 7, -10),
				 new UsaState("NewJersey", "Trenton", 769, 199, 8, -8),
				 new UsaState("NewMexico", "SantaFe", 301, 338, 32, 0),
				 new UsaState("NewYork", "Albany", 746, 148, 32, -3),
				 new UsaState("NorthCarolina", "Raleigh", 710, 299, 28, 2),
				 new UsaState("NorthDakota", "Bismarck", 405, 95, 37, 2),
				 new UsaState("Ohio", "Columbus", 651, 219, 11, 2),
				 new UsaState("Oklahoma", "OklahomaCity", 418, 323, 5, 0),
				 new UsaState("Oregon", "Salem", 119, 116, 20, 10),
				 new UsaState("Pennsylvania", "Harrisburg", 717, 195, 30, 4),
				 new UsaState("RhodeIsland", "Providence", 812, 165,  3, -3),
				 new UsaState("SouthCarolina", "Columbia", 700, 344, 24, 18),
				 new UsaState("SouthDakota", "Pierre", 399, 152, 39, 9),
				 new UsaState("Tennessee", "Nashville", 614, 309, 34, 0),
				 new UsaState("Texas", "Austin", 387,405),
				 new UsaState("Utah", "SaltLakeCity", 228, 232, 18, 9),
				 new UsaState("Vermont", "Montpelier", 777, 118,  9, 15),
				 new UsaState("Virginia", "Richmond", 703, 259),
				 new UsaState("Washington", "Olympia", 137, 56, 24, 2),
				 new UsaState("WestVirginia", "Charleston", 694, 242, 19, 4),
				 new UsaState("Wisconsin", "Madison", 540, 148, 26, 15),
				 new UsaState("Wyoming", "Cheyenne", 297, 167, 23, 0),
		};

		public UsaStateCollection()
		{
			this["WestVirginia"].NameDisplayStyle = StateNameDisplayStyle.SplitWordsAndSmaller;
			// West Virginia's DeltaX is 19 in the table, so its SecondWordDeltaX becomes 19 + 9 =
			// 28.
			this["WestVirginia"].SecondWordDeltaX = this["WestVirginia"].DeltaX + 9;
			this["WestVirginia"].SecondWordDeltaY = -6;

			this["SouthCarolina"].NameDisplayStyle = StateNameDisplayStyle.SplitWords;
			this["SouthCarolina"].SecondWordDeltaX = 17;
			this["SouthCarolina"].SecondWordDeltaY = 8;

			this["Connecticut"].NameDisplayStyle = StateNameDisplayStyle.Abbreviate4;

			this["Mississippi"].NameDisplayStyle = StateNameDisplayStyle.Smaller;
			this["Indiana"].NameDisplayStyle = StateNameDisplayStyle.Smaller;
			this["Massachusetts"].NameDisplayStyle = StateNameDisplayStyle.Abbreviate4;
			this["Vermont"].NameDisplayStyle = StateNameDisplayStyle.Abbreviate3;

			this["RhodeIsland"].NameDisplayStyle = StateNameDisplayStyle.Initials;
			this["NewHampshire"].NameDisplayStyle = StateNameDisplayStyle.Initials;
			this["NewJersey"].NameDisplayStyle = StateNameDisplayStyle.Initials;
		}

		/// <summary>
		/// Returns the internal array itself rather than a copy, so changes made through it change
		/// this collection.
		/// </summary>
		public UsaState[] States { get { return _States; } }

		/// <summary>
		/// Compares Name by exact, case-sensitive string equality and returns the first match. It
		/// returns null when nothing matches, so a misspelled key in the constructor would fail
		/// when the returned null is dereferenced.
		/// </summary>
		public UsaState this[string name]
		{
			get
			{
				for (int i = 0; i < _States.Length; i++)
				{
					if (_States[i].Name == name)
						return _States[i];
				}
				return null;
			}
		}


	}

}
