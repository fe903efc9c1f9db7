// Stand-in for the DRIP log API, which can't be had here: it takes the reports that DRIP POSTs on
// 127.0.0.1, prints each one and answers with a code and a message worked out from what it received.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DRIPLogApi
{
    public class LogApiServer : IDisposable
    {
        #region Field
        private readonly HttpListener _listener = new HttpListener();
        private readonly List<JObject> _reports = new List<JObject>();
        #endregion

        public LogApiServer(int port)
        {
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The reports received so far, in the order they arrived.
        /// </summary>
        public IList<JObject> Reports
        {
            get { lock (_reports) { return _reports.ToList(); } }
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }

                Console.WriteLine(body);
                byte[] answer = Encoding.UTF8.GetBytes(Answer(body).ToString(Formatting.None));
                context.Response.ContentType = "application/json; charset=UTF-8";
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Keeps a report that parses and tells which action it received; a body that is not JSON
        /// gets code 400 with the parser's message.
        /// </summary>
        private JObject Answer(string body)
        {
            try
            {
                JObject report = JObject.Parse(body);
                lock (_reports)
                {
                    _reports.Add(report);
                }

                return new JObject()
                {
                    {"code", 0 },
                    {"message", $"received {report["data"]?["action_code"]} for {report["topic"]}" }
                };
            }
            catch (JsonReaderException e)
            {
                return new JObject()
                {
                    {"code", 400 },
                    {"message", e.Message }
                };
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }

        /// <summary>
        /// DRIPLogApi.exe port: listens on http://127.0.0.1:port/ until the process is stopped.
        /// </summary>
        public static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            using (new LogApiServer(port))
            {
                Console.WriteLine($"DRIP log API stand-in listening on http://127.0.0.1:{port}/");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
