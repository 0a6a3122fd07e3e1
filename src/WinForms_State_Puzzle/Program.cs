/*
 * Starts the puzzle window on a single-threaded apartment thread with visual styles enabled, and
 * defines the game modes and the styles for showing state names.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("WinForms_State_Puzzle.Tests")]

namespace WinForms_State_Puzzle {
    static class Program {
        [System.STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.Run(new PuzzleForm());
        }
    }

    public enum GameChoice {
        Names,
        Locations,
        Capitals
    }

    public enum StateNameDisplayStyle {
        NotSpecial,
        SplitWords,
        Initials,
        Abbreviate3,
        Abbreviate4,
        Abbreviate5,
        Smaller,
        SplitWordsAndSmaller,
    }
}
