/*
 * Serves the home view, and for the Swagger action redirects only local requests to the ~/swagger
 * path.
 */
using System.Web.Mvc;

namespace zaldeVan.HIE.IXVIVIK.SVC.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult Swagger()
        {
            // Any request that is not local gets the Index view instead of a redirect.
            if (HttpContext.Request.IsLocal)
            {
                return Redirect("~/swagger");
            }
            else
            {
                return View("Index");
            }
        }
    }
}
