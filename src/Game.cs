/*
 * Holds one puzzle state and simulates moves on it. The state is a 20×20 grid of integer tile
 * codes, a position and heading, and counts of each available move. MakeMove turns a move ID into
 * a turn or into CanMove steps, and each move ends with MoveTrack. That pushes the position one
 * cell along any track tile it ends on. A private snapshot of position, heading and counts, taken
 * by the SetDefault methods, is what the Reset methods restore.
 */
using System;
using System.Drawing;

namespace Lerak
{
    public class Game
    {
        /// <summary>
        /// Indexed both by the heading cast to byte and by the absolute value of a track code. Y
        /// grows downward, so up is (0, -1).
        /// </summary>
        public static readonly Point[] MoveOffset = {new Point(0, -1), //up
                                                    new Point(1, 0), //right
                                                    new Point(0, 1), //down
                                                    new Point(-1, 0) //left
                                                   };

        public static char DirToChar(Direction d)
        {
            switch (d)
            {
                case Direction.Up:
                    return '▲';
                case Direction.Right:
                    return '►';
                case Direction.Down:
                    return '▼';
                case Direction.Left:
                    return '◄';
                default:
                    return ' ';
            }
        }

        /// <summary>
        /// Track codes 0 to -3 become MoveOffset indices through Math.Abs. For example, TRACK_LEFT
        /// -3 gives index 3, offset (-1, 0). The other tiles use -4 to -7, so they never collide
        /// with a track.
        /// </summary>
        public const int HOLE = -7;
        public const int NOTHING = -4;
        public const int GOAL = -5;
        public const int WALL = -6;

        public const int TRACK_UP = 0;
        public const int TRACK_RIGHT = -1;
        public const int TRACK_DOWN = -2;
        public const int TRACK_LEFT = -3;
        

        public Int64 ID = 0;
        /// <summary>
        /// 21×21 so that coordinates 1..20 index directly. Row and column 0 are never read.
        /// </summary>
        public int[,] Map = new int[21, 21];
        public Point LerakPos = new Point();
        public Direction LerakDir = Direction.Up;

        /// <summary>
        /// Counts of each move, indexed by the Moves value cast to byte.
        /// </summary>
        public byte[] Possible = new byte[6];
        private byte[] DefaultPossible = new byte[6];

        private Point DefaultLerakPos = new Point();
        private Direction DefaultLerakDir = Direction.Up;

        public String ServerMessage = null;


        public Game()
        {
            
        }


        #region Metody pro pohyb

        /// <summary>
        /// For a positive count, each step tries the next cell ahead. A wall uses up the step
        /// without moving. A hole resets the position and heading to the defaults and returns
        /// false. Leaving the grid returns false, keeping any steps already taken. For a count of
        /// zero or less, one cell is tried in the reverse direction.
        /// </summary>
        public bool CanMove(int steps)
        {
            if (steps > 0)
            {
                while (steps != 0)
                {
                    steps--;
                    Point npos = LerakPos;
                    npos.Offset(MoveOffset[(byte)LerakDir]);
                    if (npos.X <= 20 && npos.Y <= 20 && npos.Y >= 1 && npos.X >= 1)
                    {
                        if (Map[npos.X, npos.Y] == Game.HOLE)
                        {
                            ResetLerak();
                            return false;
                        }
                        else if (Map[npos.X, npos.Y] == Game.WALL) { continue; }
                        else
                        {
                            LerakPos = npos;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                // The track push is applied once, on the final cell only. Track tiles passed over
                // during the steps have no effect.
                return MoveTrack();
            }
            else
            {
                Point npos = LerakPos;
                Point offset = MoveOffset[(byte)LerakDir];
                // Reverses the heading's offset without changing the heading: Right (1, 0) becomes
                // (-1, 0).
                offset.X *= -1;
                offset.Y *= -1;
                npos.Offset(offset);
                if (npos.X <= 20 && npos.Y <= 20 && npos.Y >= 1 && npos.X >= 1)
                {
                    if (Map[npos.X, npos.Y] == Game.HOLE)
                    {
                        // Unlike the forward case, a hole behind returns false without resetting
                        // the position.
                        return false;
                    }
                    else if (Map[npos.X, npos.Y] == Game.WALL) { return MoveTrack(); }
                    else
                    {
                        LerakPos = npos;
                        return MoveTrack();
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// An ID with no matching Moves value, such as the -1 from CharToMoveID, falls through to
        /// false. No branch here changes Possible.
        /// </summary>
        public bool MakeMove(int moveID)
        {
            switch ((Moves)moveID)
            {
                case Moves.One:
                    return CanMove(1);
                case Moves.Two:
                    return CanMove(2);
                case Moves.Three:
                    return CanMove(3);
                case Moves.Left:
                    // In C#, % keeps the sign, so turning left from Up (0) gives -1 % 4 = -1. That
                    // is clamped to 3, which is Left.
                    int i = ((int)LerakDir - 1) % 4;
                    if (i < 0) { i = 3; }
                    LerakDir = (Direction)i;
                    return MoveTrack();
                case Moves.Right:
                    // Wraps forward: Left (3) + 1 = 4, and 4 % 4 = 0, which is Up.
                    LerakDir = (Direction)(((int)LerakDir + 1) % 4);
                    return MoveTrack();
                case Moves.Back:
                    return CanMove(-1);
                default:
                    return false;
            }
        }

        //offsety svetových stran jako direction
        public bool MoveTrack()
        {
            // The range test admits exactly the track codes 0, -1, -2 and -3. Only one push
            // happens, so landing on another track does not push again. Returns false only for a
            // hole or the grid edge.
            if (Map[LerakPos.X, LerakPos.Y] < 1 && Map[LerakPos.X, LerakPos.Y] > NOTHING)
            {
                Point npos = LerakPos;
                npos.Offset(MoveOffset[Math.Abs(Map[LerakPos.X, LerakPos.Y])]);
                
                if (npos.X <= 20 && npos.Y <= 20 && npos.Y >= 1 && npos.X >= 1)
                {
                    if (Map[npos.X, npos.Y] == Game.HOLE)
                    {
                        return false;
                    }
                    else if (Map[npos.X, npos.Y] == Game.WALL) { return true; }
                    else
                    {
                        LerakPos = npos;
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Uses the same character set as the move line parsed by Communicator. Any other character
        /// gives -1.
        /// </summary>
        public static int CharToMoveID(char c)
        {
            switch (Char.ToLower(c))
            {
                case '1':
                    return (byte)Moves.One;
                case '2':
                    return (byte)Moves.Two;
                case '3':
                    return (byte)Moves.Three;
                case 'z':
                    return (byte)Moves.Back;
                case 'l':
                    return (byte)Moves.Left;
                case 'r':
                    return (byte)Moves.Right;
                default:
                    return -1;
            }
        }
        #endregion

        /// <summary>
        /// Copies Possible element by element, so later changes to Possible leave the snapshot
        /// unchanged.
        /// </summary>
        public void SetDefaultPossible()
        {
            for (int i = 0; i < 6; i++)
            {
                DefaultPossible[i] = Possible[i];
            }
        }

        public void SetDefaultLerak()
        {
            DefaultLerakPos.X = LerakPos.X;
            DefaultLerakPos.Y = LerakPos.Y;
            DefaultLerakDir = LerakDir;
        }

        public void ResetPossible()
        {
            for (int i = 0; i < 6; i++)
            {
                Possible[i] = DefaultPossible[i];
            }
        }

        /// <summary>
        /// Restores only position and heading. Move counts are restored separately by
        /// ResetPossible.
        /// </summary>
        public void ResetLerak()
        {
            LerakPos.X = DefaultLerakPos.X;
            LerakPos.Y = DefaultLerakPos.Y;
            LerakDir = DefaultLerakDir;
        }


    }//v class
}//v namespace
