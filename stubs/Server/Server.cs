// Stand-in for the Lerak game server, not part of Lerak: a plain HttpListener that serves the
// protocol of LERAK.md from mapa.txt beside it and replays each round with the client's own
// src/Game.cs, compiled in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Lerak.Stub
{
    public static class Server
    {
        private const string MoveLetters = "123zlr";
        private const string Headings = "nrdl";

        private static readonly Dictionary<long, Game> games = new Dictionary<long, Game>();
        private static readonly Random random = new Random();
        // Lines 1 to 20 are the rows, line 21 is the start "X Y H", as in a board answer.
        private static string[] map;

        public static void Main(string[] args)
        {
            map = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mapa.txt"));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(String.Format("http://{0}/", args.Length > 0 ? args[0] : "localhost:8000"));
            listener.Start();
            Console.WriteLine("Server stand-in listening on " + listener.Prefixes.First());
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                byte[] answer = Encoding.UTF8.GetBytes(Answer(context.Request.Url.AbsolutePath.TrimStart('/')));
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        private static string Answer(string request)
        {
            if (request == "nova")
            {
                Game game = new Game { ID = games.Count + 1 };
                for (int y = 1; y <= 20; y++)
                {
                    for (int x = 1; x <= 20; x++)
                    {
                        game.Map[x, y] = Communicator.CharToConst(map[y - 1][x - 1]);
                    }
                }
                string[] start = map[20].Split(' ');
                game.LerakPos.X = int.Parse(start[0]);
                game.LerakPos.Y = int.Parse(start[1]);
                game.LerakDir = (Direction)Headings.IndexOf(start[2]);
                games[game.ID] = game;
                return NextRound(game);
            }

            string[] parts = request.Split('/');
            long id;
            Game played;
            if (parts.Length != 2 || !long.TryParse(parts[0], out id) || !games.TryGetValue(id, out played))
            {
                return "Chyba: neznámá hra\n";
            }
            foreach (char c in parts[1])
            {
                int moveID = Game.CharToMoveID(c);
                if (moveID == -1 || played.Possible[moveID] == 0)
                {
                    played.ResetLerak();
                    played.ResetPossible();
                    return String.Format("Chyba: tah {0} nelze zahrát\n", c);
                }
                played.Possible[moveID]--;
                played.MakeMove(moveID);
            }
            if (played.Map[played.LerakPos.X, played.LerakPos.Y] == Game.GOAL)
            {
                return "Vyhrali jste!\n";
            }
            return NextRound(played);
        }

        /// <summary>
        /// Deals a new pool of nine random moves and answers the board where the piece stands.
        /// </summary>
        private static string NextRound(Game game)
        {
            StringBuilder pool = new StringBuilder();
            game.Possible = new byte[6];
            for (int i = 0; i < 9; i++)
            {
                int moveID = random.Next(6);
                game.Possible[moveID]++;
                pool.Append(MoveLetters[moveID]);
            }
            game.SetDefaultLerak();
            game.SetDefaultPossible();
            return String.Format("{0}\n{1}\n{2} {3} {4}\n{5}\n", game.ID, String.Join("\n", map, 0, 20),
                game.LerakPos.X, game.LerakPos.Y, Headings[(int)game.LerakDir], pool);
        }
    }
}
