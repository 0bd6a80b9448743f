/*
 * Downloads a puzzle from an HTTP server with a GET request and turns its line-based text reply
 * into a Game. The first line is checked for a message. Without one, it holds the game ID,
 * followed by 20 board rows, a position-and-heading line and a line of available moves. Board
 * characters are mapped to tile codes through CharToConst. After parsing, the defaults snapshot is
 * taken so the Game can later restore the starting position and move counts.
 */
using System;
using System.Linq;
using System.IO;
using System.Net;
using System.Windows.Forms;


namespace Lerak
{
    public static class Communicator
    {
        /// <summary>
        /// Maps one board character, in either case, to a Game tile constant. Any unknown character
        /// gives NOTHING, an empty cell.
        /// </summary>
        public static int CharToConst(char c)
        {
            switch (Char.ToLower(c))
            {
                case 'x':
                    {
                        return Game.WALL;
                    }
                case '.':
                    {
                        return Game.NOTHING;
                    }
                case '$':
                    {
                        return Game.GOAL;
                    }
                case '#':
                    {
                        return Game.HOLE;
                    }
                case '^':
                    {
                        return Game.TRACK_UP;
                    }
                case '>':
                    {
                        return Game.TRACK_RIGHT;
                    }
                // The character is lowercased first, so both 'v' and 'V' map to TRACK_DOWN.
                case 'v':
                    {
                        return Game.TRACK_DOWN;
                    }
                case '<':
                    {
                        return Game.TRACK_LEFT;
                    }

            }
            return Game.NOTHING;
        }

        

        public static Game SendRequest(String request)
        {
            WebRequest webRequest = WebRequest.Create(String.Format("http://{0}/{1}", Settings.serverAddress, request));
            webRequest.Method = "GET";
            WebResponse webResponse = webRequest.GetResponse();
            StreamReader sr = new StreamReader(webResponse.GetResponseStream());
            string str = sr.ReadLine();

            //pokud odpoved neobsahuje vyhrali (v kombinaci s I nebo M) ani chybu
            if ( !(str.ToLower().Contains("vyhrali") || str.ToLower().Contains("chyba")) )
            {
                Game Playground = new Game();
                Playground.ServerMessage = null;

                int parsedId = 0;
                // A first line that isn't an integer gives ID 0. Surrounding whitespace is trimmed
                // first, so " 42 " gives 42.
                Playground.ID = (int.TryParse(str.Trim(), out parsedId)) ? parsedId : 0;

                // Rows and columns run from 1 to 20, leaving index 0 of Map unused. Column x takes
                // character x-1 of its row, so each row line needs at least 20 characters.
                for (int y = 1; y <= 20; y++)
                {
                    str = sr.ReadLine();
                    for (int x = 1; x <= 20; x++)
                    {
                        Playground.Map[x, y] = CharToConst(str[x - 1]);
                    }
                }

                str = sr.ReadLine();
                // Expected layout is "X Y D": two integers and a direction letter, separated by
                // single spaces.
                String[] lerakProps = str.Split(' ');

                Playground.LerakPos.X = int.Parse(lerakProps[0]);
                Playground.LerakPos.Y = int.Parse(lerakProps[1]);
                // Only n, r, d and l are recognised. Any other letter leaves LerakDir at the Game
                // default, Up.
                switch (lerakProps[2].Trim().ToLower())
                {
                    case "n":
                        Playground.LerakDir = Direction.Up;
                        break;
                    case "r":
                        Playground.LerakDir = Direction.Right;
                        break;
                    case "d":
                        Playground.LerakDir = Direction.Down;
                        break;
                    case "l":
                        Playground.LerakDir = Direction.Left;
                        break;
                }

                str = sr.ReadLine();
                str = str.ToLower();

                // Exactly the first 9 characters are counted, so the line must be at least that
                // long. Each recognised character adds one to its move's count: "112lrzz33" gives
                // One 2, Two 1, Three 2, Left 1, Right 1, Back 2. Unrecognised characters are
                // skipped.
                for (int i = 0; i < 9; i++)
                {
                    switch (str[i])
                    {
                        case '1':
                            Playground.Possible[(byte)Moves.One]++;
                            continue;
                        case '2':
                            Playground.Possible[(byte)Moves.Two]++;
                            continue;
                        case '3':
                            Playground.Possible[(byte)Moves.Three]++;
                            continue;
                        case 'z':
                            Playground.Possible[(byte)Moves.Back]++;
                            continue;
                        case 'l':
                            Playground.Possible[(byte)Moves.Left]++;
                            continue;
                        case 'r':
                            Playground.Possible[(byte)Moves.Right]++;
                            continue;
                        default:
                            continue;
                    }
                }

                // The snapshot has to come after parsing, so that ResetLerak and ResetPossible
                // restore these parsed values rather than the constructor defaults.
                Playground.SetDefaultLerak();
                Playground.SetDefaultPossible();

                sr.Close();
                webResponse.Close();

                return Playground;
            }
            else
            {
                // ServerMessage is non-null only in this branch. The board, position and counts
                // keep their constructor defaults.
                Game result = new Game();
                result.ServerMessage = str;
                sr.Close();
                webResponse.Close();

                return result;
            }
        }//metoda

    }//class

}//namespace
