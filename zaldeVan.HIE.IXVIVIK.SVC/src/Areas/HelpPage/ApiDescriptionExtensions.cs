/*
 * Turns an API description into an id string: the HTTP method, then the relative path with slashes
 * as dashes and braces removed, then the query-string key names joined by underscores.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Http.Description;

namespace zaldeVan.HIE.IXVIVIK.SVC.Areas.HelpPage
{
    public static class ApiDescriptionExtensions
    {
        public static string GetFriendlyId(this ApiDescription description)
        {
            string[] urlParts = description.RelativePath.Split('?');
            string path = urlParts[0];
            string queryKeyString = null;
            if (urlParts.Length > 1)
            {
                string query = urlParts[1];
                string[] queryKeys = HttpUtility.ParseQueryString(query).AllKeys;
                queryKeyString = String.Join("_", queryKeys);
            }
            StringBuilder sb = new StringBuilder();
            // For GET on api/Values/{id}?x={x}&y={y} this gives GET-api-Values-id_x_y; with no
            // question mark in the path, no underscore part is added.
            sb.AppendFormat("{0}-{1}", description.HttpMethod.Method, path.Replace("/", "-").Replace("{", String.Empty).Replace("}", String.Empty));
            if (queryKeyString != null)
            {
                sb.AppendFormat("_{0}", queryKeyString);
            }
            return sb.ToString();
        }
    }
}
