/*
 * Writes transaction logs to text files, each holding status, request, response and status detail
 * joined by "#!#", with CommonMethod.AsteriskSSN applied to the text before every write. The
 * string and XmlDocument overloads of TransLogWrite write synchronously into the given directory
 * and return the file path or a failure message. The generic overloads pack their arguments into a
 * LogModel and queue WriteFileLog or WriteFileLog2 on the thread pool; those callbacks serialize
 * the payloads, add a year/month subfolder and then write. GetClientIP and GetMyIP return the
 * caller's and the local machine's address, or an empty string when lookup fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace zaldeVan.GLOBAL.COM.UTIL
{
    public class LogAssist
    {
        /// <summary>
        /// Takes the InnerXml of both documents and hands it to the string overload; a null
        /// document throws here, outside that overload's try block, so the caller gets the
        /// exception instead of the failure string.
        /// </summary>
        public static string TransLogWrite(string status, string statusDetail, XmlDocument reqXmlString, XmlDocument resXmlString, string directoryPath, string connClientInfo, string transactionName)
        {
            string rtnvalue = LogAssist.TransLogWrite(status, statusDetail, reqXmlString.InnerXml, resXmlString.InnerXml, directoryPath, connClientInfo, transactionName);

            return rtnvalue;
        }

        /// <summary>
        /// Returns the full file path, or "Failure TransLogWrite()" if creating the directory or
        /// building the path throws; FileWrite swallows its own errors, so a path comes back even
        /// when nothing was written.
        /// </summary>
        public static string TransLogWrite(string status, string statusDetail, string reqXmlString, string resXmlString, string directoryPath, string connClientInfo, string transactionName)
        {
            string rtnvalue = string.Empty;

            try
            {
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }

                string fileNamePath = string.Empty;

                // The stamp is yyyyMMddHHmmss plus seven fractional-second digits, so two logs
                // with the same client, transaction and status share a name only within the same
                // tick; unlike the queued writers, this name is not trimmed and no year/month
                // subfolder is added.
                string fileName = string.Format("{0}_{1}_{2}_{3}.txt", connClientInfo, transactionName, status, DateTime.Now.ToString("yyyyMMddHHmmssfffffff"));
                fileNamePath = System.IO.Path.Combine(directoryPath, fileName);

                // A null statusDetail becomes empty so the record always has four "#!#"-separated
                // fields; the payloads are inserted as they are, with no escaping of the
                // separator.
                string preString = string.Format("{0}#!#{1}#!#{2}#!#{3}", status, reqXmlString, resXmlString, statusDetail != null ? statusDetail : string.Empty);

                FileWrite(preString, fileNamePath);

                rtnvalue = fileNamePath;
            }
            catch (Exception ex)
            {
                rtnvalue = "Failure TransLogWrite()";
            }

            return rtnvalue;
        }


        /// <summary>
        /// State object that carries the arguments of a generic TransLogWrite call to its
        /// thread-pool callback; the content types default to empty strings.
        /// </summary>
        private class LogModel
        {
            public string status;
            public string statusDetail;
            public object reqObj;
            public object respObj;
            public string directoryPath;
            public string connClientInfo;
            public string transactionName;
            public string contentTypeReqObj = string.Empty;
            public string contentTypeRespObj = string.Empty;
        }
        /// <summary>
        /// Returns as soon as the work item is queued, so the caller gets no path or error; the
        /// objects are serialized only when the callback runs, so changes made to them after this
        /// call can show up in the log.
        /// </summary>
        public static void TransLogWrite<T, U>(string status, string statusDetail, object reqObj, object respObj,  string directoryPath, string connClientInfo, string transactionName)
        {
            LogAssist.LogModel param = new LogAssist.LogModel();
            param.status = status;
            param.statusDetail = statusDetail;
            param.reqObj = reqObj;
            param.respObj = respObj;
            param.directoryPath = directoryPath;
            param.connClientInfo = connClientInfo;
            param.transactionName = transactionName;

            ThreadPool.QueueUserWorkItem(new WaitCallback(WriteFileLog<T, U>), param);
        }

        /// <summary>
        /// Same queuing as the overload above, but routes to WriteFileLog2, where the content types
        /// choose between JSON and XML for non-string payloads.
        /// </summary>
        public static void TransLogWrite<T, U>(string status, string statusDetail, object reqObj, object respObj, string directoryPath, string connClientInfo, string transactionName,  string contentTypeReqObj, string contentTypeRespObj)
        {
            LogAssist.LogModel param = new LogAssist.LogModel();
            param.status = status;
            param.statusDetail = statusDetail;
            param.reqObj = reqObj;
            param.respObj = respObj;
            param.directoryPath = directoryPath;
            param.connClientInfo = connClientInfo;
            param.transactionName = transactionName;
            param.contentTypeReqObj = contentTypeReqObj;
            param.contentTypeRespObj = contentTypeRespObj;

            ThreadPool.QueueUserWorkItem(new WaitCallback(WriteFileLog2<T, U>), param);
        }


        /// <summary>
        /// If param is not a LogModel, log is null: the serialization step fails quietly and the
        /// directory step then throws and returns, so nothing is written.
        /// </summary>
        public static void WriteFileLog<T, U>(object param)
        {
            LogAssist.LogModel log = param as LogAssist.LogModel;
            string request = string.Empty;
            string response = string.Empty;
            try
            {
                // Both conversions share one try, so a failing request skips the response and both
                // stay empty; a failing response keeps the request already serialized.
                request = XmlSerializer<T>.ObjectToXmlString((T)log.reqObj);

                response = XmlSerializer<U>.ObjectToXmlString((U)log.respObj);

                
            }
            catch (Exception ex)
            {
            }

            try
            {
                // Files go under directoryPath\yyyy\MM; if that folder can't be made, the log is
                // dropped without any signal.
                log.directoryPath = Path.Combine(log.directoryPath, Path.Combine(DateTime.Now.ToString("yyyy"), DateTime.Now.ToString("MM")));

                if (!Directory.Exists(log.directoryPath))
                {
                    Directory.CreateDirectory(log.directoryPath);
                }
            }
            catch (Exception ex)
            {
                return;
            }

            string fileName = string.Format("{0}_{1}_{2}_{3}.txt", log.connClientInfo, log.transactionName, log.status, DateTime.Now.ToString("yyyyMMddHHmmssfffffff"));
            // Trim strips invalid file-name characters only from the two ends of the name, not
            // from inside connClientInfo or transactionName.
            fileName = fileName.Trim(Path.GetInvalidFileNameChars());
            string fileNamePath = System.IO.Path.Combine(log.directoryPath, fileName);
            string preString = string.Format("{0}#!#{1}#!#{2}#!#{3}", log.status, request, response, log.statusDetail != null ? log.statusDetail : string.Empty);

            FileWrite(preString, fileNamePath);

        }


        /// <summary>
        /// For each payload, a string that parses as JSON is re-indented, otherwise it is
        /// XML-serialized; any other object is JSON-serialized unless its content type is null or
        /// contains "application/xml" without "json", which selects XML.
        /// </summary>
        public static void WriteFileLog2<T, U>(object param)
        {
            LogAssist.LogModel log = param as LogAssist.LogModel;
            string request = string.Empty;
            string response = string.Empty;
            try
            {
                // A null reqObj makes GetType throw, which sends control to the outer catch and
                // its single XML attempt.
                if (log.reqObj.GetType() == typeof(string))
                {
                    try
                    {
                        request = JToken.Parse((string)log.reqObj).ToString(Newtonsoft.Json.Formatting.Indented);
                    }
                    catch(Exception ex)
                    {
                        // Casting a string to T only works when T is string or object; if this
                        // fallback throws, the outer catch retries the same conversion and request
                        // stays empty.
                        request = XmlSerializer<T>.ObjectToXmlString((T)log.reqObj);
                    }
                }
                else
                {
                    try
                    {
                        if (log.contentTypeReqObj != null)
                        {
                            //application/json; charset=utf8
                            if (log.contentTypeReqObj.ToLower().Contains("json") || !log.contentTypeReqObj.ToLower().Contains("application/xml"))
                            {
                                request = JsonConvert.SerializeObject(log.reqObj, Newtonsoft.Json.Formatting.Indented);
                            }
                            else
                            {
                                request = XmlSerializer<T>.ObjectToXmlString((T)log.reqObj);

                            }
                        }
                        else
                        {
                            // A null content type falls back to XML serialization as T.
                            request = XmlSerializer<T>.ObjectToXmlString((T)log.reqObj);
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Reached for a null reqObj or a failed string-branch fallback; a failure here
                // leaves request empty and the log is still written.
                try
                {
                    request = XmlSerializer<T>.ObjectToXmlString((T)log.reqObj);
                }
                catch (Exception e)
                {
                }
            }


            try
            {
                // Mirrors the request handling with respObj, contentTypeRespObj and U; a failure
                // on the request side does not stop this attempt.
                if (log.respObj.GetType() == typeof(string))
                {
                    try
                    {
                        response = JToken.Parse((string)log.respObj).ToString(Newtonsoft.Json.Formatting.Indented);
                    }
                    catch (Exception ex)
                    {
                        response = XmlSerializer<U>.ObjectToXmlString((U)log.respObj);
                    }
                }
                else
                {
                    try
                    {
                        if (log.contentTypeRespObj != null)
                        {
                            //application/json; charset=utf8
                            if (log.contentTypeRespObj.ToLower().Contains("json") || !log.contentTypeRespObj.ToLower().Contains("application/xml"))
                            {
                                response = JsonConvert.SerializeObject(log.respObj, Newtonsoft.Json.Formatting.Indented);
                            }
                            else
                            {
                                response = XmlSerializer<U>.ObjectToXmlString((U)log.respObj);

                            }
                        }
                        else
                        {
                            response = XmlSerializer<U>.ObjectToXmlString((U)log.respObj);
                        }
                    }
                    catch
                    { }
                }

            }
            catch (Exception ex)
            {
                try
                {
                    response = XmlSerializer<U>.ObjectToXmlString((U)log.respObj);
                }
                catch (Exception e)
                {
                }
            }


            try
            {
                // Same yyyy\MM subfolder rule as WriteFileLog; a failure here drops the whole log.
                log.directoryPath = Path.Combine(log.directoryPath, Path.Combine(DateTime.Now.ToString("yyyy"), DateTime.Now.ToString("MM")));

                if (!Directory.Exists(log.directoryPath))
                {
                    Directory.CreateDirectory(log.directoryPath);
                }
            }
            catch (Exception ex)
            {
                return;
            }

            string fileName = string.Format("{0}_{1}_{2}_{3}.txt", log.connClientInfo, log.transactionName, log.status, DateTime.Now.ToString("yyyyMMddHHmmssfffffff"));
            fileName = fileName.Trim(Path.GetInvalidFileNameChars());
            string fileNamePath = System.IO.Path.Combine(log.directoryPath, fileName);
            string preString = string.Format("{0}#!#{1}#!#{2}#!#{3}", log.status, request, response, log.statusDetail != null ? log.statusDetail : string.Empty);

            FileWrite(preString, fileNamePath);
        }

        /// <summary>
        /// Masks SSNs, then replaces any existing file at the path using the system default
        /// encoding; every exception, including a null or invalid path, is swallowed.
        /// </summary>
        public static void FileWrite(string logString, string fullfilePath = null, int count = 0)
        {
            try
            {
                logString = CommonMethod.AsteriskSSN(logString);

                File.WriteAllText(fullfilePath, logString, Encoding.Default);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Same masking as FileWrite, but appends to the file, creating it if missing, so repeated
        /// calls add to one file.
        /// </summary>
        public static void FileWriteAppend(string str, string fullfilePath = null, int count = 0)
        {
            try
            {
                str = CommonMethod.AsteriskSSN(str);
                File.AppendAllText(fullfilePath, str, Encoding.Default);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Under WCF, reads the remote endpoint address from the current operation context and
        /// removes colons, so "::1" becomes "1".
        /// </summary>
        public static string GetClientIP()
        {
            string clientAddress = string.Empty;

            try
            {
                OperationContext context = OperationContext.Current;

                MessageProperties prop = context.IncomingMessageProperties;

                RemoteEndpointMessageProperty endpoint =
                    prop[RemoteEndpointMessageProperty.Name] as RemoteEndpointMessageProperty;

                if (!string.IsNullOrEmpty(endpoint.Address))
                {
                    clientAddress = endpoint.Address.Replace(":", "");
                }
            }
            catch (Exception ex)
            {
                // Reached when there is no WCF context or no endpoint property; falls back to the
                // ASP.NET request's host address, and leaves an empty string if that also fails.
                try
                {
                    clientAddress = HttpContext.Current.Request.UserHostAddress;
                }
                catch { }
            }


            return clientAddress;
        }

        public static string GetMyIP()
        {
            string rtnvalue = string.Empty;

            try
            {
                IPHostEntry host;
                host = Dns.GetHostEntry(Dns.GetHostName());

                for (int i = 0; i < host.AddressList.Length; i++)
                {
                    if (host.AddressList[i].AddressFamily == AddressFamily.InterNetwork)
                        rtnvalue = host.AddressList[i].ToString();
                }
            }
            catch (Exception ex)
            {
            }

            return rtnvalue;
        }


    }
}
