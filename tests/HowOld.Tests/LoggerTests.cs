/*
 * Checks LogAgent's queueing and sending against a real HttpListener on a free loopback port, with
 * LogServer.Program.Serve writing each received post into a shared log. The constructor picks the
 * port, registers it and points LOGRT_API_URL there. StartServer starts listening and serving on a
 * background task, and WaitFor polls the log. The URL lives in a process-wide environment
 * variable, so the assembly attribute runs the tests one at a time.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Logger;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HowOld.Tests
{
    public class LoggerTests : IDisposable
    {
        readonly HttpListener server = new HttpListener();
        readonly StringWriter log = new StringWriter();
        readonly TextWriter received;
        readonly string prefix;

        public LoggerTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            // Binding port 0 makes the system choose a free port, which is released again so the
            // HttpListener can take it.
            prefix = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            server.Prefixes.Add(prefix);
            // The synchronized writer locks on itself for each write, so Received's lock on it
            // keeps reads from overlapping the server task's writes.
            received = TextWriter.Synchronized(log);
            Environment.SetEnvironmentVariable("LOGRT_API_URL", prefix + "logrt/api/log/collection");
        }

        public void Dispose()
        {
            if (server.IsListening)
                server.Stop();
        }

        void StartServer()
        {
            server.Start();
            Task.Run(() => LogServer.Program.Serve(server, received));
        }

        string Received()
        {
            lock (received)
                return log.ToString();
        }

        string WaitFor(string text)
        {
            // At most 100 waits of 100 ms, about ten seconds; the assertion then fails showing the
            // log if the text never came.
            for (int i = 0; i < 100 && !Received().Contains(text); i++)
                Thread.Sleep(100);
            Assert.Contains(text, Received());
            return Received();
        }

        [Fact]
        public void WriteLogQueuesAnItemThatFreshSendsWithVersionDeviceAndMarket()
        {
            LogAgent agent = LogAgent.GetInstance();
            // Null and empty events are refused; a non-empty one is queued and sent when Fresh
            // runs.
            Assert.False(agent.WriteLog(null));
            Assert.False(agent.WriteLog(""));
            Assert.True(agent.WriteLog("feature one"));
            StartServer();

            agent.Fresh(null);

            string line = Regex.Match(WaitFor("Event=feature one "), "Event=feature one .*").Value;
            Assert.Matches(" UID=[0-9A-F]{64} Version=1\\.0\\.0\\.0 Market=en-us ", line);
        }

        [Fact]
        public void ItemsStayQueuedAfterAFailedPostAndLeaveAfterASuccess()
        {
            LogAgent agent = LogAgent.GetInstance();
            agent.WriteLog("kept item");
            agent.Fresh(null);  // no server
            Thread.Sleep(500);
            StartServer();
            Environment.SetEnvironmentVariable("LOGRT_API_URL", prefix + "elsewhere");
            agent.Fresh(null);  // 404
            Thread.Sleep(500);
            // Neither the refused connection nor the 404 from the wrong path may remove the item.
            Assert.DoesNotContain("kept item", Received());

            Environment.SetEnvironmentVariable("LOGRT_API_URL", prefix + "logrt/api/log/collection");
            agent.Fresh(null);
            WaitFor("Event=kept item ");
            // The pause gives a repeated send time to arrive, so the Single check shows the kept
            // item went out exactly once.
            Thread.Sleep(500);
            agent.WriteLog("next item");
            agent.Fresh(null);
            string all = WaitFor("Event=next item ");
            Assert.Single(Regex.Matches(all, "Event=kept item "));
        }

        [Fact]
        public void ATickWhileAPostIsOpenSendsNothingTwice()
        {
            LogAgent agent = LogAgent.GetInstance();
            agent.WriteLog("slow item");
            // Listening without serving accepts the post but never answers it, so the second Fresh
            // runs while the first post is still open.
            server.Start();  // takes the posts but answers none yet
            agent.Fresh(null);
            Thread.Sleep(500);
            agent.Fresh(null);
            Thread.Sleep(500);
            Task.Run(() => LogServer.Program.Serve(server, received));

            WaitFor("Event=slow item ");
            Thread.Sleep(500);
            Assert.Single(Regex.Matches(Received(), "Event=slow item "));
        }

        [Fact]
        public void InitSetsTheTokenEachPostCarriesAndABlankTokenKeepsIt()
        {
            LogAgent agent = LogAgent.GetInstance();
            agent.Init("token-1");
            // A blank token must leave the earlier one in place.
            agent.Init(" ");
            agent.WriteLog("with token");
            StartServer();

            agent.Fresh(null);

            Assert.Matches("Event=with token .* Token=token-1", WaitFor("Event=with token "));
        }

        [Fact]
        public void PreferredLanguageIsLowercasedAndSimplifiedChineseIsZhCn()
        {
            CultureInfo before = CultureInfo.CurrentUICulture;
            try
            {
                CultureInfo.CurrentUICulture = new CultureInfo("zh-Hans-CN");
                Assert.Equal("zh-cn", LogHelper.GetPreferredLanguage());
                CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
                Assert.Equal("de-de", LogHelper.GetPreferredLanguage());
            }
            finally
            {
                // Restore the culture so later tests see the machine's language.
                CultureInfo.CurrentUICulture = before;
            }
        }
    }
}
