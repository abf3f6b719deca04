using System.Web.Http;

namespace zaldeVan.HIE.IXVIVIK.SVC
{
    public static class WebApiConfig
    {
        /// <summary>
        /// Every controller has several POST actions, so the action is part of the URL:
        /// api/xave/{Service}/{Action} (008 APITypeUri).
        /// </summary>
        public static void Register(HttpConfiguration config)
        {
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/xave/{controller}/{action}/{id}",
                defaults: new { id = RouteParameter.Optional });
        }
    }
}
