/*
 * Tests two trace listeners and the configured tracer. Each listener is built from one string of
 * "name:=value" pairs joined by "|". The rolling file listener writes records to a log file and
 * starts that file afresh once it grows past its maximum size. The email listener mails error
 * records over SMTP and stops mailing once a set number has gone out within a set span of minutes.
 * A listener reports where each record went through its TraceEvent event. The last test reads the
 * tracer's output from the file that app.config names.
 */
using System;
using System.Diagnostics;
using System.IO;
using FENSALIX.Framework.Tracing;
using SmtpServer;
using Xunit;

namespace FENSALIX.Framework.Tests
{
    public class TracingTests
    {
        /// <summary>
        /// Opens the file with FileShare.ReadWrite, because the listener still holds it open for
        /// writing while the test reads it.
        /// </summary>
        private static string readShared(string path)
        {
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        [Fact]
        public void RollingFileListenerWritesAndRollsOverPastMaximumSize()
        {
            // A new folder under the temp path for every run, so no earlier log counts toward the
            // size limit.
            string file = Path.Combine(Path.GetTempPath(), "fensalix-roll-" + Guid.NewGuid().ToString("N"), "trace.log");
            using (var listener = new RollingFileTraceListener("logFilename:=" + file + "|logMaxSize:=100"))
            {
                listener.Write(new TraceMessage(TraceEventType.Warning, "area", "first record"));
                // Flush makes the listener write its buffer to the file before the test reads it.
                listener.Flush();
                Assert.Contains("first record", readShared(file));

                listener.Write(new TraceMessage(TraceEventType.Warning, "area", "second record"));
                listener.Flush();
                string content = readShared(file);
                Assert.Contains("second record", content);
                // The test expects a roll-over past 100 bytes: the current file holds only the
                // newest record.
                Assert.DoesNotContain("first record", content);
            }
            // A size that is not a number makes the constructor throw ArgumentException.
            Assert.Throws<ArgumentException>(() => new RollingFileTraceListener("logFilename:=" + file + "|logMaxSize:=big"));
        }

        [Fact]
        public void EmailListenerSendsThroughSmtpAndHoldsBackPastTheThreshold()
        {
            // A local SMTP server on port 25 collects the mails the listener sends.
            using (var server = new LoopbackSmtpServer(25))
            using (var listener = new EmailTraceListener("smtpServerName:=127.0.0.1|from:=trace@localhost|to:=ops@localhost|emailThresholdMinutes:=10|emailThresholdMaximum:=1"))
            {
                TraceResult result = null;
                listener.TraceEvent += e => result = e.TraceResult;

                listener.Write(new TraceMessage(TraceEventType.Error, "orders", "disk full"));
                // LogStore records where the handler was told the message went.
                Assert.Equal(LogStores.Email, result.LogStore);
                listener.Write(new TraceMessage(TraceEventType.Error, "orders", "held back"));
                // With a maximum of one mail in 10 minutes, the second error is held back and goes
                // to no store.
                Assert.Equal(LogStores.None, result.LogStore);

                // Waits up to ten seconds for the one mail.
                var mails = server.WaitForMails(1, TimeSpan.FromSeconds(10));
                Assert.Single(mails);
                Assert.Equal("trace@localhost", mails[0].From);
                Assert.Equal(new[] { "ops@localhost" }, mails[0].To);
                Assert.Contains("Subject: Trace Error", mails[0].Data);
                Assert.Contains("disk full", mails[0].Data);
            }
            // Without from and to addresses the constructor throws ArgumentException.
            Assert.Throws<ArgumentException>(() => new EmailTraceListener("smtpServerName:=127.0.0.1"));
        }

        [Fact]
        public void EmailListenerWithAMaximumOfZeroSendsNothing()
        {
            using (var listener = new EmailTraceListener("smtpServerName:=127.0.0.1|from:=trace@localhost|to:=ops@localhost|emailThresholdMinutes:=10|emailThresholdMaximum:=0"))
            {
                TraceResult result = null;
                listener.TraceEvent += e => result = e.TraceResult;

                listener.Write(new TraceMessage(TraceEventType.Error, "orders", "disk full"));
                // A maximum of zero holds back even the first error.
                Assert.Equal(LogStores.None, result.LogStore);
            }
        }

        [Fact]
        public void TracerRaisesToTheConfiguredListenerAtItsLevel()
        {
            // app.config: source "FENSALIX.Framework.Tests" at Information, rolling file listener.
            string marker = Guid.NewGuid().ToString("N");
            Tracer.RaiseInfo("FENSALIX.Framework.Tests", "info " + marker);
            Tracer.RaiseVerbose("FENSALIX.Framework.Tests", "verbose " + marker);

            string content = readShared("/tmp/FENSALIX.Framework.Tests/tracer.log");
            Assert.Contains("info " + marker, content);
            // Verbose ranks below Information, so the tracer writes only the first of the two
            // messages.
            Assert.DoesNotContain("verbose " + marker, content);
        }
    }
}
