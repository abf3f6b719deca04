/*
 * Serves the help pages from the Web API explorer of a configuration. Index lists every API
 * description. Api finds the first description whose friendly id equals apiId and returns 404 when
 * none matches. The parameterless constructor binds to the global configuration, and the other
 * constructor takes one.
 */
using System.Linq;
using System.Web.Http;
using System.Web.Mvc;

namespace zaldeVan.HIE.IXVIVIK.SVC.Areas.HelpPage.Controllers
{
    /// <summary>
    /// The help pages: the Web API actions of the configuration, and one action's details.
    /// </summary>
    public class HelpController : Controller
    {
        /// <summary>
        /// This constructor chains to the configuration constructor with
        /// GlobalConfiguration.Configuration.
        /// </summary>
        public HelpController()
            : this(GlobalConfiguration.Configuration)
        {
        }

        public HelpController(HttpConfiguration config)
        {
            Configuration = config;
        }

        public HttpConfiguration Configuration { get; private set; }

        public ActionResult Index()
        {
            return View(Configuration.Services.GetApiExplorer().ApiDescriptions);
        }

        public ActionResult Api(string apiId)
        {
            // FirstOrDefault means that if two descriptions share a friendly id, the first one in
            // explorer order wins.
            var apiDescription = Configuration.Services.GetApiExplorer().ApiDescriptions.FirstOrDefault(api => api.GetFriendlyId() == apiId);
            if (apiDescription == null)
            {
                return HttpNotFound();
            }
            return View(apiDescription);
        }
    }
}
