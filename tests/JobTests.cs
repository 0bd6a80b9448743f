/*
 * Drives the Vstupni and UserGame windows as a user or the clock would, reaching their private
 * controls with Field and calling their protected On methods with Raise, while TestServer plays
 * the game server. Each test first calls Serve, which clears the recorded requests and points
 * Settings.serverAddress at that server. The AI tests read the moves the window sent from Requests
 * and replay them on a fresh parse of the same board to see where they end.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lerak;
using Xunit;
using static Lerak.Tests.TestServer;

namespace Lerak.Tests
{
    public class JobTests
    {
        [Fact]
        public void NastavitStoresTheAddressAndEnablesBothGames()
        {
            using (Vstupni window = new Vstupni())
            {
                Field<TextBox>(window, "tbAdresa").Text = "localhost:1234";
                // The click is expected to store the typed address and also enable the two buttons
                // that start the user and AI games.
                Raise(Field<Button>(window, "btnSetAdress"), "OnClick", EventArgs.Empty);

                Assert.Equal("localhost:1234", Settings.serverAddress);
                Assert.True(Field<Button>(window, "btnUserGame").Enabled);
                Assert.True(Field<Button>(window, "btnAIGame").Enabled);
            }
        }

        [Fact]
        public void UserPlaysRefusesRestartsAndSendsARound()
        {
            // The piece starts at (2,2) heading right with one 1 and eight z in the pool, so a
            // second 1 must be refused.
            Serve(Board("2 2 r", "1zzzzzzzz"));
            using (UserGame window = new UserGame())
            {
                TextBox board = Field<TextBox>(window, "tbMapa");
                TextBox moves = Field<TextBox>(window, "tbTahy");
                Label message = Field<Label>(window, "lblZprava");
                Action<char> type = c => Raise(moves, "OnKeyPress", new KeyPressEventArgs(c));
                // Lines[1] is row 2; column 2 shows the piece's heading character instead of its
                // tile.
                Assert.Equal(".►..", board.Lines[1].Substring(0, 4));

                type('1');
                Assert.Equal("..►.", board.Lines[1].Substring(0, 4));
                type('1');
                Assert.Equal("Tah „1“ už nezbývá.", message.Text);
                type('q');
                Assert.Equal("„q“ není tah (1 2 3 z l r).", message.Text);
                // Refused letters leave the typed moves and the pool untouched, so only the first
                // 1 is recorded.
                Assert.Equal("1", moves.Text);

                Raise(Field<Button>(window, "btnZnovu"), "OnClick", EventArgs.Empty);
                // Znovu puts the piece back and refills the pool, which is why 1 can be typed
                // again next.
                Assert.Equal(".►..", board.Lines[1].Substring(0, 4));
                type('1');

                Answer = request => Board("5 5 d", "111111111");
                Raise(Field<Button>(window, "btnOdeslat"), "OnClick", EventArgs.Empty);
                // The request is the board's game ID 7, a slash and the moves typed since the last
                // reset.
                Assert.Equal("7/1", Requests.Last());
                Assert.Equal("....▼", board.Lines[4].Substring(0, 5));
                // The board answer starts a new round: the typed moves are emptied and the piece
                // is drawn at (5,5) heading down.
                Assert.Equal("", moves.Text);

                Answer = request => "Vyhrali jste!\n";
                Raise(Field<Button>(window, "btnOdeslat"), "OnClick", EventArgs.Empty);
                Assert.Equal("Vyhrali jste!", message.Text);
                Assert.False(Field<Button>(window, "btnOdeslat").Enabled);
            }
        }

        [Fact]
        public void UserGameWindowIsDisposedOnceTheUserClosesIt()
        {
            Serve(Board("2 2 r", "1zzzzzzzz"));
            UserGame shown = null;
            using (Vstupni window = new Vstupni())
            using (Timer user = new Timer { Interval = 100, Enabled = true })
            {
                // The timer finds the UserGame that the click opened and closes it; the ?? shown
                // part keeps the window once it has left Application.OpenForms, so the assertion
                // below still has it.
                user.Tick += (sender, e) => (shown = Application.OpenForms.OfType<UserGame>().FirstOrDefault() ?? shown)?.Close();
                // The timer can tick only while messages are pumped, so the test relies on this
                // click running the window's message loop until the window is closed.
                Raise(Field<Button>(window, "btnUserGame"), "OnClick", EventArgs.Empty);
            }
            Assert.True(shown.IsDisposed);
        }

        /// <summary>
        /// Lets the AI's timer play one round of board in the game window, then replays the moves
        /// that it sent on the same board.
        /// </summary>
        private static Game PlayAIRound(string board)
        {
            Serve(board);
            using (UserGame window = new UserGame(true))
            {
                // One tick picks the moves with ChooseMoves, plays them and sends them; the same
                // board comes back as the next round.
                Raise(Field<Timer>(window, "timerAI"), "OnTick", EventArgs.Empty);
            }
            string sent = Requests.Last();
            Assert.StartsWith("7/", sent);
            // Serve still answers the same board, so this parses an untouched start, and MakeMove
            // alone replays the sent letters without spending the pool.
            Game game = Communicator.SendRequest("nova");
            foreach (char c in sent.Substring(2))
            {
                game.MakeMove(Game.CharToMoveID(c));
            }
            return game;
        }

        [Fact]
        public void AIPlaysAWinningRoundWhereOneExists()
        {
            // The goal is at (4,4); from (2,2) heading right, 1, 1, r and 2 from this pool reach
            // it in four moves, so the AI must send a sequence ending there.
            Game game = PlayAIRound(Board("2 2 r", "zz1zr2zz1", "", "", "", "...$"));
            Assert.Equal(new Point(4, 4), game.LerakPos);
        }

        [Fact]
        public void AISettlesForTheNearestEnd()
        {
            Game game = PlayAIRound(Board("2 2 r", "1zr1zzzzz", "", "", "", "", "", "", "", "", ".........$"));
            // The start is 8 plus 8, so 16, from the goal at (10,10); the test expects the AI's
            // best end to be 14 away.
            Assert.Equal(14, Math.Abs(game.LerakPos.X - 10) + Math.Abs(game.LerakPos.Y - 10));
        }
    }
}
