/*
 * Makes camera 1's terminal report one passer at 38.5 degrees, then checks what the form does with
 * that recognition: the speech line it prints, the mail it sends, and the request it sends to the
 * warning light. The last test calls the private LightUrl to check how the alert order chooses
 * among kinds. Tests that need a recognition set Settings.Default first, call Start to show the
 * form and wait for device 0 to connect, and then call Fever.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using facetPlus.Properties;
using sdk.cs.netmanager;
using Xunit;

namespace facetPlus.Tests
{
    /// <summary>
    /// The alerts that each recognition on camera 1 triggers.
    /// </summary>
    public class AlertTests : ProgramTestBase
    {
        /// <summary>
        /// Fails the test unless device 0 reports connected within Wait's limit, so a recognition
        /// sent afterwards has a logged-in form to receive it.
        /// </summary>
        private void Start()
        {
            form.Show();
            Assert.True(Wait(() => form.m_devConnected[0]));
        }

        /// <summary>
        /// The terminal is found through the address camera 1 actually logged in to. The empty ID,
        /// 38.5 degrees and mask value 1 give an unregistered passer with a fever.
        /// </summary>
        private void Fever()
        {
            SimTerminal.Get(form.m_netHandle[0].IP).Pass("", 38.5, 1, null);
        }

        [Fact]
        public void FeverIsSpokenWithItsTemperature()
        {
            // The speech line is awaited by polling, so output may still be written while the test
            // reads it; the synchronized wrapper serializes those writes and reads.
            StringWriter output = new StringWriter();
            TextWriter stdout = Console.Out;
            Console.SetOut(TextWriter.Synchronized(output));
            try
            {
                Start();
                // useSpeech only has to hold when the recognition is handled, so setting it after
                // Start and before Fever is enough.
                form.useSpeech = true;
                Fever();
                // The expected line carries the measured value 38.5 inside the spoken Japanese
                // text.
                Assert.True(Wait(() => output.ToString().Contains("[speech ja-JP] 38.5度C発熱異常です")));
            }
            finally
            {
                Console.SetOut(stdout);
            }
        }

        [Fact]
        public void FeverMailsTheFilledTemplateAndAPassDoesNot()
        {
            StringBuilder data = new StringBuilder();
            // With both flags on and the server pointed at the local sink from SettingsTests,
            // mails end up in data, on the free port that SmtpSink returns.
            Settings.Default.mailCheckBox = true;
            Settings.Default.tempCheckBox = true;
            Settings.Default.fromAddress = "facet@example.com";
            Settings.Default.toAddress = "guard@example.com";
            Settings.Default.mailUser = "user";
            Settings.Default.mailPass = "pass";
            Settings.Default.mailSmtp = "127.0.0.1";
            Settings.Default.mailPort = SettingsTests.SmtpSink(data).ToString();
            Start();
            // A normal 36.5 pass comes first. If it also sent a mail, the text after the first
            // blank line would begin with that mail's body, and the fever values checked below
            // would fail to decode or fail to match.
            SimTerminal.Get(form.m_netHandle[0].IP).Pass("", 36.5, 1, null);
            Fever();
            // The sink appends on its own thread, so data is read under its lock; a blank line
            // means the headers have ended and the body follows.
            Assert.True(Wait(() => { lock (data) return data.ToString().Contains("\r\n\r\n"); }));
            string mail;
            lock (data) mail = data.ToString();
            // Everything after the first blank line is treated as one base64 block: line breaks
            // are removed, then the bytes are decoded as UTF-8.
            string body = Encoding.UTF8.GetString(Convert.FromBase64String(mail.Substring(mail.IndexOf("\r\n\r\n", StringComparison.Ordinal)).Replace("\r\n", "")));
            // The labels are padded with full-width spaces, so the comparison is ordinal and must
            // match character for character.
            Assert.Contains("入場　　　　　：不可\r\n発熱　　　　　：有\r\n測定値　　　　：38.5\r\nマスク　　　　：着用", body, StringComparison.Ordinal);
            Assert.Contains("シリアル番号　：" + form.m_ssi[0].stuDeviceInfo.szSerialNumber, body, StringComparison.Ordinal);
        }

        [Fact]
        public void LightGetsTheCommandOfTheRecognitionAndPrintingDoesNotStopIt()
        {
            // A local HttpListener on a free port takes the light's place. It accepts a single
            // request, keeps its raw URL and answers with the light's success text.
            int port = SettingsTests.FreePort();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string url = null;
            listener.BeginGetContext(r =>
            {
                HttpListenerContext ctx = listener.EndGetContext(r);
                url = ctx.Request.RawUrl;
                byte[] ok = Encoding.ASCII.GetBytes("Success.");
                ctx.Response.OutputStream.Write(ok, 0, ok.Length);
                ctx.Response.Close();
            }, null);
            Settings.Default.light_use = true;
            Settings.Default.light_IPAddr = "127.0.0.1:" + port;
            Settings.Default.light_buzzerFever = true;
            Settings.Default.lightCmd_buzzerFever = "22201xx0";
            Settings.Default.light_voiceFever = true;
            Settings.Default.lightCmd_voiceFever = "100100";
            // Printing is switched on as well, so the assertion shows that the light request still
            // goes out when a print runs for the same recognition.
            Settings.Default.print_exec = true;
            Settings.Default.print_All = true;
            Start();
            Fever();
            Assert.True(Wait(() => url != null));
            // RawUrl holds only the path and query. The buzzer command goes out as acop and the
            // voice command as spop, in one request.
            Assert.Equal("/api/control?acop=22201xx0&spop=100100", url);
            listener.Stop();
        }

        [Fact]
        public void PriorityOrderChoosesAmongTheKindsThatApply()
        {
            // There is no Start here: LightUrl is called directly by reflection, so it needs only
            // the settings and the flag array.
            Settings.Default.light_IPAddr = "10.1.1.1";
            Settings.Default.light_buzzerGateClose = true;
            Settings.Default.lightCmd_buzzerGateClose = "2";
            Settings.Default.light_buzzerFever = true;
            Settings.Default.lightCmd_buzzerFever = "5";
            MethodInfo lightUrl = typeof(FaceMainForm).GetMethod("LightUrl", BindingFlags.NonPublic | BindingFlags.Instance);
            // Indices 1 and 4 are set. The kind listed first in lightAlert_order decides the
            // single acop value, so order 52 gives 5 and order 25 gives 2.
            bool[] refusedFever = { false, true, false, false, true, false };
            Settings.Default.lightAlert_order = "52";
            Assert.Equal("http://10.1.1.1/api/control?acop=5", lightUrl.Invoke(form, new object[] { refusedFever }));
            Settings.Default.lightAlert_order = "25";
            Assert.Equal("http://10.1.1.1/api/control?acop=2", lightUrl.Invoke(form, new object[] { refusedFever }));
            // With only index 0 set, neither configured kind applies, and LightUrl returns null
            // instead of a URL.
            Assert.Null(lightUrl.Invoke(form, new object[] { new[] { true, false, false, false, false, false } }));
        }
    }
}
