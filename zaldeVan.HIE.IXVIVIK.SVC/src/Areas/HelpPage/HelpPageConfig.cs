/*
 * The help page area calls this hook with the global Web API configuration; its Register body
 * leaves that configuration unchanged.
 */
using System.Web.Http;
using System.Web.Http.Description;
using System.Xml.XPath;

namespace zaldeVan.HIE.IXVIVIK.SVC.Areas.HelpPage
{
    public static class HelpPageConfig
    {
        public static void Register(HttpConfiguration config)
        {
        }
    }
}
