using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using Xunit;
using zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic;

namespace zaldeVan.Tests.Jobs
{
    // The stand-ins of stubs/Servers, started once for the tests of the "Jobs" collection on the ports of 013's Web.config
    // + Shift (clear of a copy run by the start command), keeping what they receive in a fresh folder; and 012's Config
    // as Web.config sets it, on those ports, before any job runs (Mono takes static readonly fields as constants in the
    // code it compiles after their class is set up, so every test that reaches 012 is in this collection).
    public class StandIns : IDisposable
    {
        public const int Shift = 1000;
        public readonly string Data = Path.Combine(Path.GetTempPath(), "stubs-" + Guid.NewGuid().ToString("N"));
        readonly IDisposable servers;

        public StandIns()
        {
            servers = Servers.Start(Data, Shift);
            Configure();
        }

        public static string Url(int port, string path) { return "https://localhost:" + (port + Shift) + path; }

        // A path of the repository (the test assembly is built under tests/).
        public static string Root(string path)
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "zaldeVan.HIE.IXVIVIK.SVC"))) dir = dir.Parent;
            return Path.Combine(dir.FullName, path);
        }

        // The text with each local port of the site and the stand-ins + Shift.
        public static string Shifted(string text)
        {
            return Regex.Replace(text, @"(?<=localhost:)44\d\d\d", m => (int.Parse(m.Value) + Shift).ToString());
        }

        // Config reads Web.config's appSettings of its name (an endpoint path after Endpoint_GW_DomainPort). Transaction log
        // files and the endpoint auto-setting (see SiteTests) stay off.
        static void Configure()
        {
            Dictionary<string, string> settings = XDocument.Parse(Shifted(File.ReadAllText(Root("zaldeVan.HIE.IXVIVIK.SVC/Web.config")))).Descendants("appSettings")
                .Elements("add").ToDictionary(a => (string)a.Attribute("key"), a => (string)a.Attribute("value"));
            Type config = typeof(SupportCommonServiceBL).Assembly.GetType("zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic.Config");
            foreach (FieldInfo field in config.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => settings.ContainsKey(f.Name)))
                field.SetValue(null, field.FieldType == typeof(bool) ? false
                    : field.Name.StartsWith("Endpoint_") && settings[field.Name].StartsWith("/") ? settings["Endpoint_GW_DomainPort"] + settings[field.Name] : settings[field.Name]);
        }

        // The records (each after "=== ") of a stand-in's log that hold the text, once there are `count` of them (audits and
        // transaction logs are sent from pool threads).
        public string[] Records(string log, string text, int count)
        {
            for (int i = 0; ; i++)
            {
                string[] records = (File.Exists(Path.Combine(Data, log)) ? File.ReadAllText(Path.Combine(Data, log)) : "")
                    .Split(new[] { "=== " }, StringSplitOptions.RemoveEmptyEntries).Where(r => r.Contains(text)).ToArray();
                if (records.Length >= count || i == 200) return records;
                Thread.Sleep(100);
            }
        }

        // "transaction EventID" of each audit message of the user that reached the audit record repository stand-in.
        public string[] Audits(string user, int count)
        {
            return Records("Audit.log", "UserID=\"" + user + "\"", count).Select(m => Regex.Match(m, "<EventTypeCode csd-code=\"([^\"]*)\"").Groups[1] + " " +
                Regex.Match(m, "<EventID csd-code=\"([^\"]*)\"").Groups[1]).ToArray();
        }

        public void Dispose()
        {
            servers.Dispose();
            Directory.Delete(Data, true);
        }
    }

    [CollectionDefinition("Jobs")]
    public class JobsCollection : ICollectionFixture<StandIns> { }
}
