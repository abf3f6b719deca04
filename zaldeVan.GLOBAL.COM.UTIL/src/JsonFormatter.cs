using Newtonsoft.Json.Linq;

namespace zaldeVan.GLOBAL.COM.UTIL
{
    /// <summary>
    /// JSON 문자열 들여쓰기 (Formatter에서 사용)
    /// </summary>
    public class JsonFormatter
    {
        private readonly string json;

        public JsonFormatter(string json)
        {
            this.json = json;
        }

        /// <summary>
        /// Indented JSON. Text that does not parse throws; Formatter then returns its input.
        /// </summary>
        public string Format()
        {
            return JToken.Parse(json).ToString(Newtonsoft.Json.Formatting.Indented);
        }
    }
}
