using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Lerak
{
    public partial class UserGame : Form
    {
        /// <summary>
        /// Board characters indexed by minus a tile constant, from TRACK_UP (0) to HOLE (-7).
        /// </summary>
        private const string TileChars = "^>v<.$x#";

        /// <summary>
        /// Move letters indexed by Moves, as Game.CharToMoveID maps them.
        /// </summary>
        private const string MoveLetters = "123zlr";

        /// <summary>
        /// How many sequences the AI tries in one round, so that the window stays responsive.
        /// </summary>
        private const int MaxTries = 50000;

        private Game game;

        /// <summary>
        /// With ai set, the timer plays the rounds itself: it picks the moves, plays them and sends them.
        /// </summary>
        public UserGame(bool ai = false)
        {
            InitializeComponent();
            tbTahy.Enabled = btnZnovu.Enabled = btnOdeslat.Enabled = !ai;
            timerAI.Enabled = ai;
            ShowAnswer(Communicator.SendRequest("nova"));
        }

        /// <summary>
        /// A board becomes the round to play; a server message ends the game.
        /// </summary>
        private void ShowAnswer(Game answer)
        {
            if (answer.ServerMessage != null)
            {
                lblZprava.Text = answer.ServerMessage;
                timerAI.Enabled = false;
                tbTahy.Enabled = btnZnovu.Enabled = btnOdeslat.Enabled = false;
                return;
            }
            game = answer;
            tbTahy.Text = "";
            Redraw();
        }

        private void Redraw()
        {
            StringBuilder board = new StringBuilder();
            for (int y = 1; y <= 20; y++)
            {
                for (int x = 1; x <= 20; x++)
                {
                    board.Append(x == game.LerakPos.X && y == game.LerakPos.Y ? Game.DirToChar(game.LerakDir) : TileChars[-game.Map[x, y]]);
                }
                board.AppendLine();
            }
            tbMapa.Text = board.ToString();

            StringBuilder pool = new StringBuilder("Zbývající tahy:");
            for (int i = 0; i < 6; i++)
            {
                pool.AppendFormat("\n{0}: {1}x", MoveLetters[i], game.Possible[i]);
            }
            lblMoznosti.Text = pool.ToString();
        }

        /// <summary>
        /// Spends one move letter from the pool and plays it, or refuses it with a message.
        /// </summary>
        private void PlayMove(char c)
        {
            int moveID = Game.CharToMoveID(c);
            if (moveID == -1)
            {
                lblZprava.Text = String.Format("„{0}“ není tah (1 2 3 z l r).", c);
                return;
            }
            if (game.Possible[moveID] == 0)
            {
                lblZprava.Text = String.Format("Tah „{0}“ už nezbývá.", c);
                return;
            }
            game.Possible[moveID]--;
            game.MakeMove(moveID);
            tbTahy.Text += c;
            lblZprava.Text = "";
            Redraw();
        }

        private void SendRound()
        {
            lblZprava.Text = "Odeslané tahy: " + tbTahy.Text;
            ShowAnswer(Communicator.SendRequest(game.ID + "/" + tbTahy.Text));
        }

        /// <summary>
        /// Tries sequences from the round's pool through Game.MakeMove, shortest first and at most
        /// MaxTries of them, restoring the round's start between tries. Returns the first that
        /// ends on the goal, else the one that ends nearest to it (rows plus columns).
        /// </summary>
        public static string ChooseMoves(Game game)
        {
            Point goal = Point.Empty;
            for (int x = 1; x <= 20; x++)
            {
                for (int y = 1; y <= 20; y++)
                {
                    if (game.Map[x, y] == Game.GOAL) { goal = new Point(x, y); }
                }
            }

            string best = "";
            int bestDistance = int.MaxValue;
            Queue<string> sequences = new Queue<string>();
            sequences.Enqueue("");
            for (int tries = 0; tries < MaxTries && sequences.Count > 0 && bestDistance > 0; tries++)
            {
                string moves = sequences.Dequeue();
                game.ResetLerak();
                game.ResetPossible();
                foreach (char c in moves)
                {
                    int moveID = Game.CharToMoveID(c);
                    game.Possible[moveID]--;
                    game.MakeMove(moveID);
                }
                int distance = Math.Abs(game.LerakPos.X - goal.X) + Math.Abs(game.LerakPos.Y - goal.Y);
                if (distance < bestDistance)
                {
                    best = moves;
                    bestDistance = distance;
                }
                for (int i = 0; i < 6; i++)
                {
                    if (game.Possible[i] > 0) { sequences.Enqueue(moves + MoveLetters[i]); }
                }
            }
            game.ResetLerak();
            game.ResetPossible();
            return best;
        }

        private void tbTahy_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The letter is added by PlayMove once it is played, never by the text box itself.
            e.Handled = true;
            PlayMove(e.KeyChar);
        }

        private void btnZnovu_Click(object sender, EventArgs e)
        {
            game.ResetLerak();
            game.ResetPossible();
            tbTahy.Text = "";
            Redraw();
        }

        private void btnOdeslat_Click(object sender, EventArgs e)
        {
            SendRound();
        }

        private void timerAI_Tick(object sender, EventArgs e)
        {
            foreach (char c in ChooseMoves(game))
            {
                PlayMove(c);
            }
            SendRound();
        }
    }
}
