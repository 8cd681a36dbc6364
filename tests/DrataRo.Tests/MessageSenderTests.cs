/*
 * Tests HttpMessageSender against an HttpListener on a free loopback port. A fake settings object
 * points every service address at that listener. Each test serves a single request and then
 * inspects its path, query and form body. The tests cover how version updates are parsed and
 * ordered, the check of statistics consent, and that an error log sent to a closed port throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using DogSitterCore.Communication;
using DogSitterCore.Ui;
using DogSitterCore.Util;

namespace DrataRo.Tests
{
    public class MessageSenderTests
    {
        private class FakeSettings : ISettingsManager
        {
            public string Address;
            /// <summary>
            /// Volatile and signalled on each read, so the test thread changes consent only after
            /// the first send has checked it on another thread.
            /// </summary>
            public volatile bool Allowed;
            public AutoResetEvent AllowedRead = new AutoResetEvent(false);
            public bool getAllowUsageStatistics() { bool allowed = Allowed; AllowedRead.Set(); return allowed; }
            public string getMessageServiceAddress() { return Address; }
            public string getErrorServiceAddress() { return Address; }
            public string getDDSServicesAddress() { return Address; }
            public string getInstallationId() { return "inst-1"; }
            public int getThreshold() { return 0; }
            public void setThreshold(int value) { }
            public int getRecordThreshold() { return 0; }
            public void setRecordThreshold(int value) { }
            public bool getPlayFeedback() { return false; }
            public void setPlayFeedback(bool value) { }
            public bool getAutoRecordSplit() { return false; }
            public void setAutoRecordSplit(bool value) { }
            public void setAllowUsageStatistics(bool value) { }
            public void setCheckVersionAtStartup(bool value) { }
            public void setOpenLogStore(string value) { }
        }

        private static int freePort()
        {
            // Port 0 lets the OS choose a free port; stopping the probe releases it so the
            // HttpListener can bind that number.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        // Answers one request with the given text; the task gives the request's URL and body.
        private static Task<string> serveOnce(HttpListener listener, string answer)
        {
            return Task.Run(() =>
            {
                // Blocks until one request arrives, so the task finishes only after the sender has
                // called.
                HttpListenerContext context = listener.GetContext();
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
                // Form bodies encode spaces as plus signs, which are turned back before
                // unescaping; the result is the path and query, a space, then the body.
                return context.Request.Url.PathAndQuery + " " + Uri.UnescapeDataString(body.Replace('+', ' '));
            });
        }

        private static HttpListener startListener(FakeSettings settings)
        {
            settings.Address = "http://127.0.0.1:" + freePort() + "/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(settings.Address);
            listener.Start();
            return listener;
        }

        [Fact]
        public async Task VersionQueryReturnsOnlyNewerVersionsNewestFirst()
        {
            FakeSettings settings = new FakeSettings();
            using (HttpListener listener = startListener(settings))
            {
                Task<string> request = serveOnce(listener, "<versions><version number=\"1.9.1\">b</version>"
                    + "<version number=\"1.0\">old</version><version number=\"1.10.0\">c\\nd</version>"
                    + "<version number=\"1.8.0\">a</version></versions>");

                List<DdsVersion> versions = new HttpMessageSender(settings).GetVersionUpdateInfo();

                // The version query has no body, so Trim removes the space that serveOnce appends.
                Assert.Equal("/versions?version=" + MainController.GetProductVersion(), (await request).Trim());
                // Compared as numbers, 1.10.0 comes before 1.9.1, the reverse of a string sort;
                // 1.0 is dropped because it is not newer than the running version.
                Assert.Equal(new[] { "1.10.0", "1.9.1", "1.8.0" }, versions.ConvertAll(v => v.Version));
                // The backslash and n stay as two literal characters in the change history.
                Assert.Equal("c\\nd", versions[0].ChangeHistory);
            }
        }

        [Fact]
        public async Task StatisticsAreSentOnlyWhenAllowed()
        {
            FakeSettings settings = new FakeSettings();
            using (HttpListener listener = startListener(settings))
            {
                Task<string> request = serveOnce(listener, "OK");
                HttpMessageSender sender = new HttpMessageSender(settings);

                sender.SendUsageStatisticsAsync("hidden");
                // Waits until the first send has read consent as false, so only the second message
                // can reach the listener.
                Assert.True(settings.AllowedRead.WaitOne(5000));
                settings.Allowed = true;
                sender.SendUsageStatisticsAsync("shown");

                // Gives up after five seconds instead of hanging when nothing is sent.
                Assert.Same(request, await Task.WhenAny(request, Task.Delay(5000)));
                // The listener serves one request only, so finding message=shown proves the
                // disallowed message never took its place.
                Assert.Contains("message=shown&", await request);
                Assert.Contains("installationId=inst-1", await request);
            }
        }

        [Fact]
        public void ErrorLogThrowsWhenServiceIsUnreachable()
        {
            FakeSettings settings = new FakeSettings();
            // The port was just freed and nothing listens on it, so the connection is refused.
            settings.Address = "http://127.0.0.1:" + freePort() + "/";

            // SendErrorLog is synchronous and lets the WebException escape.
            Assert.Throws<WebException>(() => new HttpMessageSender(settings).SendErrorLog(new Exception("boom")));
        }
    }
}
