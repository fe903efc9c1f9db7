using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DRIPLogApi;
using LEGO.App.DRIP.Interface;
using LEGO.App.DRIP.Model;
using LEGO.BCL;
using Xunit;

namespace LEGO.App.DRIP.Tests
{
    /// <summary>
    /// DRIP as the launcher uses it, against the log API stand-in on a free loopback port.
    /// </summary>
    public class DRIPTest : IDisposable
    {
        /// <summary>
        /// Takes messages from any thread; Fatal keeps only the message and drops the exception.
        /// </summary>
        private class ListLogger : ILogger
        {
            public readonly ConcurrentQueue<string> Messages = new ConcurrentQueue<string>();
            public void Debug(string message) => Messages.Enqueue(message);
            public void Error(string message) => Messages.Enqueue(message);
            public void Fatal(string message, Exception exception) => Messages.Enqueue(message);
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own port, server,
        /// logger and DRIP.
        /// </summary>
        private readonly int _port = FreePort();
        private readonly LogApiServer _api;
        private readonly ListLogger _logger = new ListLogger();
        private readonly Interface.DRIP _drip = new Interface.DRIP();

        public DRIPTest()
        {
            _api = new LogApiServer(_port);
        }

        public void Dispose()
        {
            _api.Dispose();
        }

        private static int FreePort()
        {
            // Port 0 lets the OS choose an unused port, and stopping the listener frees it for the
            // server.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Fills every field; a test changes only the one it checks.
        /// </summary>
        private DRIPInitializeParam Param(string implementClass = "DRIPImplement", bool useHash = false)
        {
            return new DRIPInitializeParam()
            {
                kafkaTopic = "topic",
                mode = "mode",
                serviceCode = "service",
                productCode = "product",
                GetMemberId = () => "member",
                GetLanguage = () => "ko-KR",
                GetLogUrl = () => "http://127.0.0.1/log.txt",
                sequenceKey = "sequence",
                api = $"http://127.0.0.1:{_port}/",
                version = "1.2.3",
                implementClass = implementClass,
                publicIp = "192.168.10.20",
                isPcRoom = true,
                provider = "provider",
                launcherMode = "normal",
                useHash = useHash,
                logger = _logger
            };
        }

        [Theory]
        [InlineData("Nope")]
        [InlineData("DRIPInitializeParam")]
        [InlineData(null)]
        public void Initialize_AnswersInvalidParam_ForAMissingFieldOrAClassThatIsNoImplementation(string implementClass)
        {
            // A null name, an unknown name and a class that is no implementation all give the same
            // error.
            Assert.Equal(Error.DRIP_ERROR_INVALID_PARAM, _drip.Initialize(Param(implementClass)));
        }

        [Fact]
        public void Initialize_PicksTheImplementationByName()
        {
            // DRIPNull initializes but delivers nothing, so only the send after re-initializing
            // reaches the API.
            Assert.Equal(0u, _drip.Initialize(Param("DRIPNull")));
            _drip.Send("by_null", "ok", "", false);
            Assert.Equal(0u, _drip.Initialize(Param()));
            _drip.Send("by_implement", "ok", "", false);
            // Reports are read only after ExitApplication, which waits for the queued sends.
            _drip.ExitApplication();

            Assert.Equal(new[] { "by_implement" }, _api.Reports.Select(r => (string)r["data"]["action_code"]));
        }

        [Fact]
        public void Send_DeliversTheReportWithHashedIdsToTheApi()
        {
            _drip.Initialize(Param(useHash: true));

            Assert.Equal(0u, _drip.Send("start", "ok", "started", true));
            _drip.ExitApplication();

            var report = _api.Reports.Single();
            // With useHash, mid and ip arrive as SHA-256 hashes instead of the raw values.
            Assert.Equal(new object[] { "topic", "mode", "service", "product", Hash.ComputeSHA256Hash("member", true) },
                new[] { "topic", "mode", "service_code", "product_code", "mid" }.Select(k => (string)report[k]));
            var data = report["data"];
            Assert.Equal(new object[] { Hash.ComputeSHA256Hash("192.168.10.20", true), "start", "ok", "started", "sequence", "1" },
                new[] { "ip", "action_code", "action_result", "description", "sequence_key", "is_pcroom" }.Select(k => (string)data[k]));
            var addParams = data["add_params"];
            Assert.Equal(new object[] { "1.2.3", "1", "normal", "provider", "ko-KR", "192.168", "http://127.0.0.1/log.txt" },
                new[] { "version", "is_error", "launcherMode", "provider", "language", "ip_range", "log_url" }.Select(k => (string)addParams[k]));
            Assert.Equal(SystemEnv.ProcessorName, (string)addParams["pc_cpu"]);
        }

        [Fact]
        public void ExitApplication_WaitsForTheQueuedReportsInCallOrder()
        {
            _drip.Initialize(Param());
            var codes = Enumerable.Range(0, 10).Select(i => $"action{i}").ToArray();

            foreach (string code in codes)
            {
                _drip.Send(code, "ok", "", false);
            }
            _drip.ExitApplication();

            // Order must match the calls, action0 through action9, even though the sends are
            // queued.
            Assert.Equal(codes, _api.Reports.Select(r => (string)r["data"]["action_code"]));
        }

        [Fact]
        public void Send_AnswersInvalidParamAndSendsNothing_ForAnEmptyActionCode()
        {
            _drip.Initialize(Param());

            Assert.Equal(Error.DRIP_ERROR_INVALID_PARAM, _drip.Send("", "ok", "", false));
            _drip.ExitApplication();

            Assert.Empty(_api.Reports);
        }

        [Fact]
        public void Send_AnswersZeroAndSendsNothing_BeforeAndAfterAFailedInitialize()
        {
            // Send returns 0 without sending, both before any Initialize and after a failed one.
            Assert.Equal(0u, _drip.Send("before", "ok", "", false));
            Assert.Equal(Error.DRIP_ERROR_INVALID_PARAM, _drip.Initialize(Param("DRIPInitializeParam")));
            Assert.Equal(0u, _drip.Send("after", "ok", "", false));
            _drip.ExitApplication();

            Assert.Empty(_api.Reports);
        }

        [Theory]
        [InlineData("not json", "Failed to parse json")]
        [InlineData("", "Failed to send!")]
        [InlineData(null, "Failed to send!")]
        public void Send_LogsTheFailure_ForAnAnswerThatIsNotJsonOrEmptyOrNoServer(string answer, string expected)
        {
            int port = FreePort();
            var listener = new HttpListener();
            // A null answer starts no listener, so the request finds no server.
            if (answer != null)
            {
                listener.Prefixes.Add($"http://127.0.0.1:{port}/");
                listener.Start();
                // Answers exactly one request; as a background thread it cannot keep the test
                // process alive.
                new Thread(() =>
                {
                    var context = listener.GetContext();
                    byte[] bytes = Encoding.UTF8.GetBytes(answer);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }) { IsBackground = true }.Start();
            }
            var param = Param();
            param.api = $"http://127.0.0.1:{port}/";
            _drip.Initialize(param);

            _drip.Send("start", "ok", "", false);
            _drip.ExitApplication();
            // Closed only after ExitApplication so the single answer is served first.
            listener.Close();

            // The failure is logged with the implementation class name as a prefix.
            Assert.Contains(_logger.Messages, m => m.StartsWith($"DRIPImplement::Send : {expected}"));
        }
    }
}
