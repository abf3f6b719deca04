// Stand-in for the IRM image server (Endpoint_IRM_DomainPortSVC's host, https://localhost:44311): GET
// /dcm/kos/{KosUid}/zip?PatientID=... answers (application/zip) a zip of the files held for that study, as 011's
// ImageStudyExchangeService.GetImageStudy downloads it. A study is held once a submission naming it (its study instance
// UID in a CDA entry's referenceIdList, as AddDocumentIS posts it to AddNotificationInfo; see Puller.cs) reaches the
// notification stand-in: DATA/Irm/<KosUid>/ gets a placeholder KOS object (KOS.dcm, a DICOM preamble with the UID) and
// the patient's id (.patient). An unknown study, or one held for another patient, is answered 404; no PatientID, 400.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;

public static class Irm
{
    static string Folder(string kosUid) { return Path.Combine(Servers.DataFolder, "Irm", Uri.EscapeDataString(kosUid)); }

    public static void Register(string kosUid, string patientId)
    {
        if (string.IsNullOrEmpty(kosUid)) return;
        Directory.CreateDirectory(Folder(kosUid));
        File.WriteAllText(Path.Combine(Folder(kosUid), ".patient"), patientId);
        File.WriteAllBytes(Path.Combine(Folder(kosUid), "KOS.dcm"), new byte[128].Concat(Encoding.ASCII.GetBytes("DICM" + kosUid)).ToArray());
    }

    public static void Handle(HttpListenerContext c)
    {
        Servers.Append("Irm.log", DateTime.Now.ToString("o") + " TRST_ID=" + c.Request.Headers["TRST_ID"] + " " + c.Request.HttpMethod + " " + c.Request.Url.PathAndQuery + "\n");
        string[] path = c.Request.Url.AbsolutePath.Trim('/').Split('/'); // dcm, kos, {KosUid}, zip
        string patient = c.Request.QueryString["PatientID"], kosUid = path.Length == 4 && path[3] == "zip" ? Uri.UnescapeDataString(path[2]) : null;
        string folder = kosUid == null ? null : Folder(kosUid), holder = Path.Combine(folder ?? "", ".patient");
        if (kosUid == null) Servers.Reply(c, 404, "text/plain", "Not a study download: " + c.Request.Url.AbsolutePath);
        else if (string.IsNullOrEmpty(patient)) Servers.Reply(c, 400, "text/plain", "IsNullOrEmptyParameter: PatientID");
        else if (!File.Exists(holder) || File.ReadAllText(holder) != patient) Servers.Reply(c, 404, "text/plain", "No study " + kosUid + " for patient " + patient);
        else
        {
            var zip = new MemoryStream();
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
                foreach (string file in Directory.GetFiles(folder).Where(f => !Path.GetFileName(f).StartsWith(".")))
                    using (Stream entry = archive.CreateEntry(kosUid + "/" + Path.GetFileName(file)).Open())
                    using (Stream content = File.OpenRead(file)) content.CopyTo(entry);
            c.Response.StatusCode = 200;
            c.Response.ContentType = "application/zip";
            c.Response.ContentLength64 = zip.Length;
            zip.WriteTo(c.Response.OutputStream);
            c.Response.Close();
        }
    }
}
