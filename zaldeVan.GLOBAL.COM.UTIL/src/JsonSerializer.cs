/*
 * Converts objects of T to and from UTF-8 JSON text with DataContractJsonSerializer, so T must be
 * serializable by that serializer.
 */
using System.Linq;
using System.IO;
using System.Text;
using System.Runtime.Serialization.Json;

namespace zaldeVan.GLOBAL.COM.UTIL
{
    /// <summary>
    /// Json I/O 처리
    /// </summary>
    public static class JsonSerializer<T>
    {
        public static string Serialize(T obj)
        {
            // A null object gives null, not the string "null".
            if (obj == null)
                return null;

            var serializer = new DataContractJsonSerializer(typeof(T));
            var mem_stream = new MemoryStream();
            
            serializer.WriteObject(mem_stream, obj);
            var data = mem_stream.ToArray();
            mem_stream.Close();


            return Encoding.UTF8.GetString(data, 0, data.Length);
        }

        public static T Deserialize(string json)
        {
            // Null or empty input returns default(T) without parsing; malformed JSON throws from
            // ReadObject.
            if (string.IsNullOrEmpty(json))
                return default(T);

            var ms = new MemoryStream(Encoding.UTF8.GetBytes(json));
            var serializer = new DataContractJsonSerializer(typeof(T));
            var obj = (T)serializer.ReadObject(ms);

            ms.Close();
            return obj;
        }
    }
}
