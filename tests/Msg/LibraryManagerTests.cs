using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using zaldeVan.HIE.IHE.MSG.PIXv3;
using zaldeVan.HIE.IHE.MSG.XDSb;

namespace zaldeVan.Tests.Msg
{
    // The PIX and XDS.b service libraries build their one shared instance and binding on first use. Calls that arrive
    // together at a freshly started site must each get it whole (a burst's first calls failed with "Object reference
    // not set" from LibraryManager while another call was still building it).
    [Collection("Jobs")]
    public class LibraryManagerTests
    {
        [Theory]
        [InlineData(typeof(MessagingPIXv3), "zaldeVan.HIE.IHE.MSG.PIXv3.Service.PIXManagerServiceLibrary")]
        [InlineData(typeof(MessagingXDSb), "zaldeVan.HIE.IHE.MSG.XDSb.Service.RegistryServiceLibrary")]
        [InlineData(typeof(MessagingXDSb), "zaldeVan.HIE.IHE.MSG.XDSb.Service.RepositoryServiceLibrary")]
        public void FirstCallsAtOnce_EachGetTheInstanceWithItsWholeBinding(Type facade, string library)
        {
            Type type = facade.Assembly.GetType(library, true);
            PropertyInfo manager = type.GetProperty("LibraryManager");
            FieldInfo instance = type.GetField("Library", BindingFlags.NonPublic | BindingFlags.Static);
            FieldInfo binding = type.GetField("Binding", BindingFlags.NonPublic | BindingFlags.Instance);
            for (int round = 0; round < 20; round++)
            {
                lock (type) instance.SetValue(null, null);  // as before the first call
                var start = new Barrier(16);
                Task<object>[] calls = Enumerable.Range(0, 16).Select(_ => Task.Factory.StartNew(() =>
                {
                    start.SignalAndWait();
                    return binding.GetValue(manager.GetValue(null));
                }, TaskCreationOptions.LongRunning)).ToArray();
                Assert.All(calls, call => Assert.Equal(SecurityMode.Transport, ((WSHttpBinding)call.Result).Security.Mode));
            }
        }
    }
}
