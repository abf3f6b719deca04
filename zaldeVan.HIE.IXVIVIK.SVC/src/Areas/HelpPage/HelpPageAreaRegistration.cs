/*
 * Registers the HelpPage MVC area by mapping Help/{action}/{apiId} to the Help controller, with
 * Index as the default action and apiId optional, then hands the global Web API configuration to
 * HelpPageConfig.Register.
 */
using System.Web.Http;
using System.Web.Mvc;

namespace zaldeVan.HIE.IXVIVIK.SVC.Areas.HelpPage
{
    public class HelpPageAreaRegistration : AreaRegistration
    {
        public override string AreaName
        {
            get
            {
                return "HelpPage";
            }
        }

        public override void RegisterArea(AreaRegistrationContext context)
        {
            context.MapRoute(
                "HelpPage_Default",
                "Help/{action}/{apiId}",
                new { controller = "Help", action = "Index", apiId = UrlParameter.Optional });

            HelpPageConfig.Register(GlobalConfiguration.Configuration);
        }
    }
}
