using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using Lerak;
using Xunit;

// The tests share Settings.serverAddress and one server, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lerak.Tests
{
    /// <summary>
    /// A server on this machine for the tests: it answers every request with Answer and keeps the
    /// requests it was sent.
    /// </summary>
    public static class TestServer
    {
        public static Func<string, string> Answer;
        public static readonly List<string> Requests = new List<string>();

        static TestServer()
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:18765/");
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    string request = context.Request.Url.AbsolutePath.Substring(1);
                    Requests.Add(request);
                    byte[] answer = Encoding.UTF8.GetBytes(Answer(request));
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Serves answer to every request, points the client at this server and forgets earlier requests.
        /// </summary>
        public static void Serve(string answer)
        {
            Answer = request => answer;
            Requests.Clear();
            Settings.serverAddress = "localhost:18765";
        }

        /// <summary>
        /// A board answer with game ID 7: the given top rows, padded with '.', then empty rows.
        /// </summary>
        public static string Board(string position, string pool, params string[] rows)
        {
            IEnumerable<string> map = Enumerable.Range(0, 20).Select(y => (y < rows.Length ? rows[y] : "").PadRight(20, '.'));
            return String.Format("7\n{0}\n{1}\n{2}\n", String.Join("\n", map), position, pool);
        }

        /// <summary>
        /// Serves board and parses it through Communicator.SendRequest, as the windows do.
        /// </summary>
        public static Game Parse(string board)
        {
            Serve(board);
            return Communicator.SendRequest("nova");
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Raises an event of a control or timer as a user or the clock would, e.g. "OnClick".
        /// </summary>
        public static void Raise(object target, string onEvent, EventArgs e)
        {
            target.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { e });
        }
    }
}
