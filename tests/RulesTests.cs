/*
 * Checks Game's move rules and how Communicator.SendRequest parses server answers. Each test
 * builds a board answer with TestServer.Board and turns it into a Game through Parse, a real
 * request to the local test server, then plays moves straight through MakeMove, so no pool is
 * spent.
 */
using System.Drawing;
using Lerak;
using Xunit;
using static Lerak.Tests.TestServer;

namespace Lerak.Tests
{
    public class RulesTests
    {
        /// <summary>
        /// The Moves value is the move's index, and Possible is left unchanged, so the pools in
        /// these boards matter only for parsing.
        /// </summary>
        private static bool Move(Game game, Moves move)
        {
            return game.MakeMove((int)move);
        }

        [Fact]
        public void TurnsWrapPastUpAndPastLeft()
        {
            Game game = Parse(Board("5 5 n", "lrzzzzzzz"));
            Assert.True(Move(game, Moves.Left));
            Assert.Equal(Direction.Left, game.LerakDir);
            // Turning right from Left must wrap round to Up, the first Direction.
            Assert.True(Move(game, Moves.Right));
            Assert.Equal(Direction.Up, game.LerakDir);
        }

        [Fact]
        public void WallSkipsAStepHoleResetsTheRoundEdgeFails()
        {
            // The wall is at (4,2), two squares ahead of the piece at (2,2) heading right, so
            // three steps end at (3,2) and the move still returns true.
            Game wall = Parse(Board("2 2 r", "333333333", "", "...x"));
            Assert.True(Move(wall, Moves.Three));
            Assert.Equal(new Point(3, 2), wall.LerakPos);

            // The hole lies on the path at (4,2); the failed move puts the piece back at its start
            // and undoes even the earlier turn to the right.
            Game hole = Parse(Board("2 2 n", "333333333", "", "...#"));
            Move(hole, Moves.Right);
            Assert.False(Move(hole, Moves.Three));
            Assert.Equal(new Point(2, 2), hole.LerakPos);
            Assert.Equal(Direction.Up, hole.LerakDir);

            // From (19,20) heading right the second step would leave the 20-column board: the move
            // fails, but the piece keeps the square it reached, unlike with the hole.
            Game edge = Parse(Board("19 20 r", "222222222"));
            Assert.False(Move(edge, Moves.Two));
            Assert.Equal(new Point(20, 20), edge.LerakPos);
        }

        [Fact]
        public void MovesAndTracksReachRowOneAndColumnOne()
        {
            Game column = Parse(Board("2 5 r", "zzzzzzzzz"));
            Assert.True(Move(column, Moves.Back));
            Assert.Equal(new Point(1, 5), column.LerakPos);

            // The piece stands on an up track at (3,3); one step up and the track together must
            // end in row 1, the top row.
            Game track = Parse(Board("3 3 n", "111111111", "", "..^"));
            Assert.True(Move(track, Moves.One));
            Assert.Equal(new Point(3, 1), track.LerakPos);
        }

        [Fact]
        public void ParseReadsTilesPositionAndTheFirstNineMoves()
        {
            // Row 1 holds X, ?, $, #, >, v, < in columns 1 to 7. Only the first nine pool letters
            // count: Z counts as back like z, x counts as no move, and the tenth letter 3 is left
            // out, so three stays at 0.
            Game game = Parse(Board("4 6 d", "1122zZlrx3", "X?$#>v<"));
            Assert.Equal(new[] { Game.WALL, Game.NOTHING, Game.GOAL, Game.HOLE, Game.TRACK_RIGHT, Game.TRACK_DOWN, Game.TRACK_LEFT },
                new[] { game.Map[1, 1], game.Map[2, 1], game.Map[3, 1], game.Map[4, 1], game.Map[5, 1], game.Map[6, 1], game.Map[7, 1] });
            Assert.Equal(new Point(4, 6), game.LerakPos);
            Assert.Equal(Direction.Down, game.LerakDir);
            Assert.Equal(new byte[] { 2, 2, 0, 2, 1, 1 }, game.Possible);
            Assert.Equal(7, game.ID);
        }

        [Fact]
        public void WonAndErrorAnswersBecomeServerMessages()
        {
            // The trailing newline of a message answer is not kept in ServerMessage.
            Assert.Equal("Vyhrali jste!", Parse("Vyhrali jste!\n").ServerMessage);
            Assert.Equal("Chyba: neznámá hra", Parse("Chyba: neznámá hra\n").ServerMessage);
        }
    }
}
