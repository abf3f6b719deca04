using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using System.Web.Mvc;
using Xunit;
using zaldeVan.HIE.IXVIVIK.SVC;
using zaldeVan.HIE.IXVIVIK.SVC.Areas.HelpPage;
using zaldeVan.HIE.IXVIVIK.SVC.Areas.HelpPage.Controllers;

namespace zaldeVan.Tests.Site
{
    public class HelpPageTests
    {
        // An action in the form of the site's controllers, for the help page and the route to find.
        public class ProbeServiceController : ApiController
        {
            [zaldeVan.HIE.IXVIVIK.SVC.Controllers.RequireHttps, System.Web.Http.HttpPost]
            public int Twice(int n) { return 2 * n; }
        }

        static HttpConfiguration SiteConfig()
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            config.EnsureInitialized();
            return config;
        }

        [Fact]
        public void Help_ListsTheActionsOfTheApiRoute_AndFindsEachById()
        {
            var help = new HelpController(SiteConfig());
            var apis = (IEnumerable<ApiDescription>)((ViewResult)help.Index()).Model;
            var probe = apis.Single(a => a.ActionDescriptor.ControllerDescriptor.ControllerName == "ProbeService");
            Assert.Equal("POST api/xave/ProbeService/Twice?n={n}", probe.HttpMethod.Method + " " + probe.RelativePath);

            var found = (ApiDescription)((ViewResult)help.Api("POST-api-xave-ProbeService-Twice_n")).Model;
            Assert.Same(probe, found);
            Assert.Equal("n", found.ParameterDescriptions.Single().Name);
            Assert.IsType<HttpNotFoundResult>(help.Api("POST-api-xave-ProbeService-Nothing"));
        }

        [Theory]
        [InlineData("https", HttpStatusCode.OK, "4")]
        [InlineData("http", HttpStatusCode.Forbidden, "\"HTTPS Required\"")]
        public async Task ApiRoute_ServesHttpsOnly(string scheme, HttpStatusCode status, string body)
        {
            using (var client = new HttpClient(new HttpServer(SiteConfig())))
            {
                var response = await client.PostAsync(scheme + "://localhost/api/xave/ProbeService/Twice?n=2", null);
                Assert.Equal(status, response.StatusCode);
                Assert.Equal(body, await response.Content.ReadAsStringAsync());
            }
        }
    }
}
