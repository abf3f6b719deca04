/*
 * Checks LogAssist.TransLogWrite, which writes one transaction log file per call with resident
 * numbers masked, and CommonMethod.AsteriskSSN, which does the masking.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using zaldeVan.GLOBAL.COM.UTIL;

namespace zaldeVan.Tests.Util
{
    public class LogAssistTests
    {
        /// <summary>
        /// Public fields, since the log shows the request as XML elements such as &lt;Ssn&gt;.
        /// </summary>
        public class LogRequest
        {
            public string PatientName;
            public string Ssn;
        }

        [Fact]
        public void TransLogWrite_WritesLogUnderFolderWithSsnMasked()
        {
            string dir = Path.Combine(Path.GetTempPath(), "translog-" + Guid.NewGuid().ToString("N"));
            try
            {
                var req = new LogRequest { PatientName = "Hong", Ssn = "9001011234567" };
                // Arguments are status, message, request, response, folder, client address and
                // transaction name; the file name is built from address, transaction and status.
                LogAssist.TransLogWrite<LogRequest, string>("Success", "ok", req, "{\"result\":\"900101-2345678\"}", dir, "127.0.0.1", "XDS-AddDocument");

                string month = Path.Combine(dir, DateTime.Now.ToString("yyyy"), DateTime.Now.ToString("MM"));
                string[] files = new string[0];
                // The file may appear only after the call returns, so the test polls for it, up to
                // 100 times at 100 ms each.
                for (int i = 0; i < 100 && files.Length == 0; i++)
                {
                    Thread.Sleep(100);
                    files = Directory.Exists(month) ? Directory.GetFiles(month, "127.0.0.1_XDS-AddDocument_Success_*.txt") : files;
                }
                Assert.Single(files);
                // Gives the write time to finish before the file is read.
                Thread.Sleep(200);
                string text = File.ReadAllText(files[0]);

                // The text starts with the status and ends with the message, joined by "#!#"; both
                // resident numbers keep their first seven characters and lose the last six.
                Assert.StartsWith("Success#!#", text);
                Assert.Contains("<Ssn>9001011******</Ssn>", text);
                Assert.Contains("900101-2******", text);
                Assert.DoesNotContain("1234567", text);
                Assert.EndsWith("#!#ok", text);
            }
            finally
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Only plausible numbers are masked: one with month 13 is left alone, and so is one that
        /// runs straight on from a letter.
        /// </summary>
        [Theory]
        [InlineData("id 900101-1234567", "id 900101-1******")]
        [InlineData("month 13: 9013011234567", "month 13: 9013011234567")]
        [InlineData("embedded x9001011234567", "embedded x9001011234567")]
        public void AsteriskSSN_MasksOnlyResidentNumbers(string input, string expected)
        {
            Assert.Equal(expected, CommonMethod.AsteriskSSN(input));
        }
    }
}
