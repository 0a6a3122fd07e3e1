using System;
using System.Drawing;
using System.Windows.Forms;
using FloodFill;
using Win32;

namespace WinForms_State_Puzzle
{
	/// <summary>
	/// The game window: the map at 1:1, the prompt, the answer box and the "Game" menu that starts
	/// each kind of game.
	/// </summary>
	public class PuzzleForm : Form
	{
		static readonly Color SolvedColor = Color.LightGreen;

		UsaStateCollection _States = new UsaStateCollection();

		HiResTimer _Timer = new HiResTimer();

		Winmm _Winmm = new Winmm();

		internal int _SoundDelay = 500; // milliseconds that good.wav and bad.wav get before the next prompt

		internal Picker<UsaState> _Picker;

		internal GameChoice _Game;

		internal UsaState _Current; // the state asked for, null before a game and after it is won

		internal Bitmap _Map;

		PictureBox _MapBox = new PictureBox();

		internal Label _Prompt = new Label();

		TextBox _Answer = new TextBox();

		Font _Font = new Font(FontFamily.GenericSansSerif, 8);

		Font _SmallFont = new Font(FontFamily.GenericSansSerif, 6);

		StringFormat _Centred = new StringFormat();

		public PuzzleForm()
		{
			Text = "State Puzzle";
			MenuStrip menu = new MenuStrip();
			ToolStripMenuItem game = new ToolStripMenuItem("Game");
			foreach (GameChoice choice in Enum.GetValues(typeof(GameChoice)))
			{
				GameChoice thisChoice = choice;
				game.DropDownItems.Add(choice.ToString(), null, delegate { StartGame(thisChoice); });
			}
			menu.Items.Add(game);

			_Prompt.Dock = DockStyle.Top;
			_Prompt.Text = "Choose a game from the Game menu.";
			_Answer.Dock = DockStyle.Top;
			_Answer.KeyDown += new KeyEventHandler(Answer_KeyDown);
			_MapBox.Dock = DockStyle.Fill;
			_MapBox.MouseClick += delegate(object sender, MouseEventArgs e) { ClickMap(e.Location); };
			_MapBox.Paint += new PaintEventHandler(MapBox_Paint);
			_Centred.Alignment = StringAlignment.Center;
			_Centred.LineAlignment = StringAlignment.Center;

			// Docked controls added last take the edge first.
			Controls.Add(_MapBox);
			Controls.Add(_Answer);
			Controls.Add(_Prompt);
			Controls.Add(menu);
			MainMenuStrip = menu;
			ClientSize = new Size(860, 540 + menu.Height + _Prompt.Height + _Answer.Height);
		}

		internal void StartGame(GameChoice game)
		{
			_Game = game;
			_Picker = new Picker<UsaState>(_States.States);
			_Map = new Bitmap(typeof(PuzzleForm), "Resources.Map.png");
			_MapBox.Image = _Map;
			_Timer.Reset();
			_Timer.Start();
			Ask("");
		}

		void Ask(string verdict)
		{
			_Current = _Picker.ChooseOne();
			if (_Game == GameChoice.Locations)
				_Prompt.Text = verdict + "Click on " + _Current.FixedUpName;
			else if (_Game == GameChoice.Names)
				_Prompt.Text = verdict + "Which state is at the dot? Type its name.";
			else
				_Prompt.Text = verdict + "What is the capital of " + _Current.FixedUpName + "?";
			// Names doesn't speak the state: that would give the answer away.
			if (_Game != GameChoice.Names)
				_Winmm.PlayWavResource(_Current.Name + ".wav");
			_MapBox.Invalidate();
		}

		/// <summary>
		/// A typed answer, for Names and Capitals.
		/// </summary>
		internal void Answer(string text)
		{
			text = text.Trim();
			if (_Current == null || _Game == GameChoice.Locations || text.Length == 0)
				return;
			string right = _Game == GameChoice.Names ? _Current.FixedUpName : _Current.FixedUpCapital;
			Judge(string.Equals(text, right, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// A click on the map, for Locations: the state whose X,Y lies nearest is the one clicked.
		/// </summary>
		internal void ClickMap(Point click)
		{
			if (_Current == null || _Game != GameChoice.Locations)
				return;
			UsaState nearest = null;
			int nearestDistance = int.MaxValue;
			foreach (UsaState state in _States.States)
			{
				int dx = state.X - click.X;
				int dy = state.Y - click.Y;
				if (dx * dx + dy * dy < nearestDistance)
				{
					nearestDistance = dx * dx + dy * dy;
					nearest = state;
				}
			}
			Judge(nearest == _Current);
		}

		void Judge(bool right)
		{
			if (right)
			{
				_Picker.MarkUsed();
				DrawLabel(_Current);
				_Winmm.PlayWavResource("good.wav", _SoundDelay);
			}
			else
				_Winmm.PlayWavResource("bad.wav", _SoundDelay);
			if (_Picker.NumRemaining == 0)
			{
				_Timer.Stop();
				_Current = null;
				_Prompt.Text = "You win! Your time: " + _Timer.Seconds.ToString("0.0") + " seconds.";
				_MapBox.Invalidate();
				_Winmm.PlayWavResource("YouWin.wav");
			}
			else
				Ask(right ? "Right! " : "Wrong! ");
		}

		/// <summary>
		/// The label's text in the state's NameDisplayStyle: one line, or two for the split styles.
		/// </summary>
		internal static string[] LabelText(UsaState state)
		{
			switch (state.NameDisplayStyle)
			{
				case StateNameDisplayStyle.SplitWords:
				case StateNameDisplayStyle.SplitWordsAndSmaller:
					return new string[] { state.FirstName, state.SecondName };
				case StateNameDisplayStyle.Initials:
					return new string[] { state.Initials };
				case StateNameDisplayStyle.Abbreviate3:
					return new string[] { state.FixedUpName.Substring(0, 3) };
				case StateNameDisplayStyle.Abbreviate4:
					return new string[] { state.FixedUpName.Substring(0, 4) };
				case StateNameDisplayStyle.Abbreviate5:
					return new string[] { state.FixedUpName.Substring(0, 5) };
				default:
					return new string[] { state.FixedUpName };
			}
		}

		void DrawLabel(UsaState state)
		{
			FloodFiller.Fill(_Map, new Point(state.X, state.Y), SolvedColor);
			string[] text = LabelText(state);
			Font font = _Font;
			if (state.NameDisplayStyle == StateNameDisplayStyle.Smaller
				|| state.NameDisplayStyle == StateNameDisplayStyle.SplitWordsAndSmaller)
				font = _SmallFont;
			int x = state.X + state.DeltaX;
			int y = state.Y + state.DeltaY;
			using (Graphics g = Graphics.FromImage(_Map))
			{
				g.DrawString(text[0], font, Brushes.Black, x, y, _Centred);
				if (text.Length > 1)
					g.DrawString(text[1], font, Brushes.Black, x + state.SecondWordDeltaX, y + state.SecondWordDeltaY, _Centred);
			}
			_MapBox.Invalidate();
		}

		void Answer_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Enter)
				return;
			e.SuppressKeyPress = true;
			Answer(_Answer.Text);
			_Answer.Clear();
		}

		void MapBox_Paint(object sender, PaintEventArgs e)
		{
			// Names: the dot marks the state asked for; it is painted over the map, not into it.
			if (_Current != null && _Game == GameChoice.Names)
				e.Graphics.FillEllipse(Brushes.Red, _Current.X - 4, _Current.Y - 4, 8, 8);
		}
	}
}
