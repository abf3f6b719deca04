// Data of the gateway REST stand-ins (SupportCommon.cs, RadiologyLinkage.cs). JSON is handled in DataContract's
// JSON-as-XML form (<root type="object">, array entries named <item>). stubs/Servers/seed.json holds one array per
// reply model; a field whose name starts with "_" is a key the stand-ins match on and is left out of replies. What
// the stand-ins are sent is kept in FILE.json under the data folder (Keep).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml;
using System.Xml.Linq;

public static class Seed
{
    static readonly object KeepLock = new object();

    public static XElement Parse(string json)
    {
        using (var r = JsonReaderWriterFactory.CreateJsonReader(Encoding.UTF8.GetBytes(json), XmlDictionaryReaderQuotas.Max))
        {
            XElement root = XElement.Load(r);
            foreach (XElement none in root.DescendantsAndSelf().Where(e => (string)e.Attribute("type") == "null").ToList())
                none.ReplaceWith(new XElement(none.Name, none.Attributes())); // read with empty text, which the writer refuses
            return root;
        }
    }

    public static string Write(XElement root)
    {
        var data = new MemoryStream();
        using (var w = JsonReaderWriterFactory.CreateJsonWriter(data, Encoding.UTF8, false)) root.WriteTo(w);
        return Encoding.UTF8.GetString(data.ToArray());
    }

    // seed.json: stubs/Servers/seed.json in a folder above the program (stubs/Servers/bin/ or a test's bin/).
    public static IEnumerable<XElement> Records(string model)
    {
        for (var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
        {
            string file = Path.Combine(d.FullName, "stubs/Servers/seed.json");
            if (File.Exists(file)) return Parse(File.ReadAllText(file)).Elements(model).Elements("item").ToList();
        }
        throw new FileNotFoundException("stubs/Servers/seed.json not found");
    }

    // The records that match the query. Each filter is "param=field" (equal), "param~field" (contains), "param@field"
    // (one of the field's comma-separated values) or just "param"; a parameter missing or empty does not filter,
    // unless the filter starts with "!" (required): then it is an error.
    public static IEnumerable<XElement> Match(IEnumerable<XElement> records, NameValueCollection query, IEnumerable<string> filters)
    {
        foreach (string filter in filters)
        {
            string spec = filter.TrimStart('!');
            int op = spec.IndexOfAny(new[] { '=', '~', '@' });
            string param = op < 0 ? spec : spec.Substring(0, op), value = query[param];
            if (string.IsNullOrEmpty(value))
            {
                if (filter.StartsWith("!")) throw new ArgumentException("IsNullOrEmptyParameter: " + param);
                continue;
            }
            if (op < 0) continue;
            string name = spec.Substring(op + 1);
            char kind = spec[op];
            records = records.Where(r =>
            {
                string field = (string)r.Element(name) ?? "";
                return kind == '=' ? string.Equals(field, value, StringComparison.OrdinalIgnoreCase)
                     : kind == '~' ? field.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0
                     : field.Split(',').Contains(value);
            }).ToList();
        }
        return records;
    }

    // A record as sent back: an array entry without its "_" keys.
    public static XElement Item(XElement record, string name = "item")
    {
        return new XElement(name, record.Attributes(), record.Elements().Where(e => !e.Name.LocalName.StartsWith("_")));
    }

    public static XElement Array(IEnumerable<XElement> records) { return new XElement("root", new XAttribute("type", "array"), records.Select(r => Item(r))); }
    public static XElement Object(XElement record) { return record == null ? Value(null) : Item(record, "root"); }
    public static XElement Value(string value)
    {
        return value == null ? new XElement("root", new XAttribute("type", "null")) : new XElement("root", new XAttribute("type", "string"), value);
    }
    public static XElement Field(string name, string value) { return new XElement(name, new XAttribute("type", "string"), value ?? ""); }

    public static void Reply(HttpListenerContext c, XElement root, int status = 200)
    {
        Servers.Reply(c, status, "application/json; charset=utf-8", Write(root));
    }

    // Runs change on the kept records of FILE.json (one array per kind, made when missing) and saves them.
    public static T Keep<T>(string file, Func<XElement, T> change)
    {
        string path = Path.Combine(Servers.DataFolder, file);
        lock (KeepLock)
        {
            XElement root = File.Exists(path) ? Parse(File.ReadAllText(path)) : new XElement("root", new XAttribute("type", "object"));
            T result = change(root);
            File.WriteAllText(path, Write(root));
            return result;
        }
    }

    // The kept array of one kind (made when missing).
    public static XElement Kept(XElement root, string kind)
    {
        XElement list = root.Element(kind);
        if (list == null) root.Add(list = new XElement(kind, new XAttribute("type", "array")));
        return list;
    }
}
