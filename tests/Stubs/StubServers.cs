using System;
using System.IO;
using Xunit;

namespace zaldeVan.Tests.Stubs
{
    // The stand-ins of stubs/Servers, started once for the tests of the "Stubs" collection, on the ports of 013's
    // Web.config + Shift (clear of a copy run by the start command), keeping what they receive in a fresh folder.
    public class StubServers : IDisposable
    {
        public const int Shift = 1000;
        public readonly string Data = Path.Combine(Path.GetTempPath(), "stubs-" + Guid.NewGuid().ToString("N"));
        readonly IDisposable servers;

        public StubServers() { servers = Servers.Start(Data, Shift); }

        public string Url(int port, string path) { return "https://localhost:" + (port + Shift) + path; }

        public void Dispose()
        {
            servers.Dispose();
            Directory.Delete(Data, true);
        }
    }

    [CollectionDefinition("Stubs")]
    public class StubsCollection : ICollectionFixture<StubServers> { }
}
