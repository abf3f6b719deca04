using System;
using System.Net;
using System.Net.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace zaldeVan.HIE.IXVIVIK.SVC.Controllers
{
    /// <summary>
    /// Web API filter for the controllers' actions: a request that is not HTTPS is refused with 403.
    /// </summary>
    public class RequireHttpsAttribute : AuthorizationFilterAttribute
    {
        public override void OnAuthorization(HttpActionContext actionContext)
        {
            if (actionContext.Request.RequestUri.Scheme != Uri.UriSchemeHttps)
            {
                actionContext.Response = actionContext.Request.CreateResponse(HttpStatusCode.Forbidden, "HTTPS Required");
            }
        }
    }
}
