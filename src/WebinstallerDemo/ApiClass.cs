/*
 * Carries the trial demo's server calls and keeps local state in step with them. getInstalledby
 * fills staticRes.logininfo, whose UserId get_customerInfo later sends. submit_ParticipantDetails
 * creates a session from staticRes.participants, saves its payload and id in webinstallerdemo.ini
 * and sets staticRes.sessionid. submit_SessionDetails completes that session with ratings and
 * feedback, then uploads an audit CSV. initEndDemo rebuilds participants from a saved payload and
 * opens the feedback window. Every JSON post goes through postRequest, which turns any failure
 * into an empty string.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Configuration;
using System.Windows;
using Newtonsoft.Json.Linq;
using System.Reflection;
using log4net;
using System.Windows.Markup;
using System.IO;
using System.Collections.Specialized;

namespace WebinstallerDemo
{
    class ApiClass
    {
        /// <summary>
        /// Base address for every endpoint below, read once per instance; a missing key gives null,
        /// which concatenation treats as empty.
        /// </summary>
        string gftserverpath = ConfigurationManager.AppSettings["gftserverpath"];
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Posts a customer_contacts request and returns the raw response text. The employee id
        /// comes from staticRes.logininfo, so getInstalledby should have run first. An empty string
        /// comes back both when postRequest fails and when building the request throws; the second
        /// case is also shown and logged.
        /// </summary>
        public string get_customerInfo(string customerId)
        {
            string responseFromServer = "";
            try
            {

                string webAddr = gftserverpath + "/service/handle_json_request.php";
                string postData = new JObject
                                    {
                                        { "purpose","customer_contacts" },
                                        { "customerId",customerId },
                                        {"employeeId",staticRes.logininfo.UserId}
                                    }.ToString();

                responseFromServer = postRequest(webAddr, postData);
                return responseFromServer;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "Trial Demo", MessageBoxButton.OK, MessageBoxImage.Error);
                log.Error(exp.ToString());
                return responseFromServer;
            }
        }
        /// <summary>
        /// Creates a trial session and returns its id, or -1 when the post fails, the server
        /// reports FAILURE or anything throws. Every path except the exception path also stores the
        /// result in staticRes.sessionid.
        /// </summary>
        public int submit_ParticipantDetails(string userName, string custId, string productSkew, string verticalId, List<int> joinEmpList, string demo_db_id)
        {
            try
            {
                JObject session = new JObject
                {
                    { "empUserName",userName}
                    , { "customerId",custId}
                    , { "product",productSkew}
                    , { "vertical",verticalId}
                    , { "demo_db_id",demo_db_id},
                    { "mode","trial"}
                };
                // Only the first joint employee is sent, as a one-element string array: a list of
                // 12 and 40 becomes ["12"]. An empty list omits the key.
                if (joinEmpList.Count != 0)
                {
                    session["jointEmployees"] = new JArray(joinEmpList[0].ToString());
                }
                JArray participantArray = new JArray();
                // Each participant field passes through JsonText, so a null name, phone or mail
                // becomes an empty string and a designation such as 7 becomes "7".
                foreach (User user in staticRes.participants)
                {
                    participantArray.Add(new JObject
                    {
                        { "name", JsonText(user.Name) },
                        { "phoneNumber", JsonText(user.Mobile) },
                        { "emailId", JsonText(user.Mail) },
                        { "designation", JsonText(user.DesignationId) }
                    });
                }
                session["participants"] = participantArray;
                String objects = session.ToString();
                string webAddr = gftserverpath + "/track_demo.php?purpose=createSession";
                // The payload is saved before posting, so it stays in the ini file even if the
                // request fails; it is stored as base64 of its UTF-8 text, which initEndDemo
                // decodes.
                IniFile ini = new IniFile(AppDomain.CurrentDomain.BaseDirectory + "webinstallerdemo.ini");
                ini.IniWriteValue("session", "startobj", Convert.ToBase64String(ObjectToByteArray(objects)));
                string responseFromServer = postRequest(webAddr, objects);
                // postRequest returns "" on failure.
                if (responseFromServer != "")
                {
                    JObject jresponse = JObject.Parse(responseFromServer);
                    // Status is compared case-insensitively; without a status token SelectToken
                    // returns null and ToString throws into the catch, giving -1.
                    if (jresponse.SelectToken("status").ToString().ToUpper() == "FAILURE")
                    {
                        string errormsg = jresponse.SelectToken("message").ToString();
                        log.Error(errormsg);
                        staticRes.sessionid = -1;
                    }
                    else
                    {

                        // Success marks the session started in the ini file and keeps the id,
                        // which EndDemo later passes to submit_SessionDetails.
                        var sessionValue = Convert.ToInt32(jresponse.SelectToken("sessionId"));
                        ini.IniWriteValue("demo", "status", "started");
                        ini.IniWriteValue("demo", "sessionid", sessionValue.ToString());
                        staticRes.sessionid = sessionValue;
                    }
                }
                else
                {
                    staticRes.sessionid = -1;
                }
                ini = null;
                return staticRes.sessionid;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Trial Demo", MessageBoxButton.OK, MessageBoxImage.Error);
                log.Error(e.ToString());
                return -1;
            }
        }
        /// <summary>
        /// Completes the session, then generates and uploads its audit CSV. Returns true once the
        /// server accepts the completion, even if the audit step fails; false on a FAILURE status,
        /// an empty response or a caught exception. end_time is written before the post, status
        /// keys only after acceptance.
        /// </summary>
        public bool submit_SessionDetails(string sessionId, string duration, int rating, string feedback, string edition)
        {

            // This setup runs before the try block, so a folder or file error here reaches the
            // caller instead of being shown and logged.
            if ((System.IO.Directory.Exists((AppDomain.CurrentDomain.BaseDirectory + "Audit"))) == false)
            {

                System.IO.Directory.CreateDirectory((AppDomain.CurrentDomain.BaseDirectory + "Audit"));
            }
            string fileorg = AppDomain.CurrentDomain.BaseDirectory + "Audit\\" + "auditlog" + sessionId + ".csv";
            // A file left by an earlier attempt for the same session id is removed before a new
            // audit log is produced.
            if ((System.IO.File.Exists(fileorg)))
            {
                System.IO.File.Delete(fileorg);
            }
            
            string inipath=AppDomain.CurrentDomain.BaseDirectory + "webinstallerdemo.ini";
            IniFile ini = new IniFile(inipath);
            ini.IniWriteValue("Demo", "end_time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            string installedVersion = ini.IniReadValue("details", "InstalledProduct");
            // The product name selects the datalayer for the audit log; "RPOS6.5" is passed on as
            // "RPOS6", any other value unchanged.
            if (installedVersion.Equals("RPOS6.5"))
            {
                installedVersion = "RPOS6";
            }
            try
            {
                // duration goes out as the given string, and audio_remarks is the text "null", not
                // a JSON null.
                JObject sessionObj = new JObject
                                    {
                                        { "sessionId",sessionId},
                                        { "durationInSeconds",duration},
                                        {"rating",rating},
                                        {"description",feedback},
                                        {"audio_remarks","null" },
                                        {"mode","trial"},
                                        {"edition_name",edition},
                                        {"demo_type","2"}
                                };
                JArray participantArray = new JArray();
                log.Info("Participants");
                // Only phone number, participant rating and comment are sent here, each through
                // JsonText so nulls become empty strings.
                foreach (User user in staticRes.participants)
                {
                    participantArray.Add(new JObject
                    {
                        { "phoneNumber", JsonText(user.Mobile) },
                        { "rating", JsonText(user.Prating) },
                        { "comment", JsonText(user.feedback) }
                    });
                    log.Info("Mobile Number : "+user.Mobile+ "\tRating : "+user.Prating + "\tFeedback : "+user.feedback);
                }
                sessionObj["participants"] = participantArray;
                String obj = sessionObj.ToString();

                string webAddr = gftserverpath + "/track_demo.php?purpose=completeSession";
                string responseFromServer = postRequest(webAddr, obj);
                if (responseFromServer != "")
                {
                    JObject jsonresponse = JObject.Parse(responseFromServer);
                    if (jsonresponse.SelectToken("status").ToString().ToUpper() == "FAILURE")
                    {

                        // A FAILURE response shows the server message and returns false without
                        // touching the status keys in the ini file.
                        System.Windows.Forms.MessageBox.Show(jsonresponse.SelectToken("message").ToString());
                        return false;
                    }
                    else
                    {
                        // demolog is set to pending before the audit work, so it turns to success
                        // only if generation and upload both complete.
                        ini = new IniFile(inipath);
                        ini.IniWriteValue("demo", "status", "completed");
                        ini.IniWriteValue("demolog", "status", "pending");
                        // Audit errors are only logged; the method still returns true because the
                        // session itself was completed.
                        try
                        {
                            WebinstallerDemo_datalayer.WebinstallerDemo_datalayer datalayer = new WebinstallerDemo_datalayer.WebinstallerDemo_datalayer(installedVersion);
                            // The audit window runs from start_time in the ini file to the current
                            // time, read again here, so it ends slightly after the end_time
                            // written above.
                            datalayer.getAuditlog(sessionId.ToString(), fileorg, installedVersion, ini.IniReadValue("Demo", "start_time"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            string url = gftserverpath + "/file_uploader.php?purpose=demoAuditFile&sessionId=" + sessionId;
                            string[] filePaths = new string[] { (AppDomain.CurrentDomain.BaseDirectory + "Audit\\auditlog" + sessionId + ".csv") };
                            NameValueCollection nvc = new NameValueCollection();
                            nvc.Add("FileName", System.IO.Path.GetFileName(filePaths[0]));
                            nvc.Add("Name", "audit_file");
                            JObject resp = JObject.Parse(UploadFilesToRemoteUrl(url, filePaths, nvc));
                            // Unlike the other status checks this comparison is exact, so
                            // "Success" would leave demolog at pending.
                            if (((string)resp.GetValue("status")) == "success")
                            {
                                ini.IniWriteValue("demolog", "status", "success");
                            }
                            ini = null;
                            webAddr = null;

                        }
                        catch(Exception ex){
                            log.Error(ex.ToString());
                        }
                        ini = null;
                        return true;
                    }
                }
        
            return false;

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Trial Demo", MessageBoxButton.OK, MessageBoxImage.Error);
                log.Error(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Posts data as a string body and returns the response text. Any exception is logged and
        /// becomes an empty string, so callers cannot tell a failed call from an empty reply.
        /// </summary>
        public string postRequest(string uri, string data)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    return client.UploadString(uri, data);
                }
            }
            catch (Exception e)
            {
                log.Error(e.ToString());
                return "";
            }
        }
        /// <summary>
        /// Looks up an employee by mobile number sent in the query string with an empty body.
        /// Success fills staticRes.logininfo and returns true; another status shows the server
        /// message and returns false. A non-JSON reply or a missing token throws to the caller, as
        /// nothing here catches.
        /// </summary>
        public bool getInstalledby(string installedby)
        {
            string webAddr = gftserverpath + "/service/process_the_request.php?purpose=employee_info_from_mobile&ph_no=" + installedby;
            string responseFromServer = postRequest(webAddr, "");
            if (responseFromServer != "")
            {

                JObject jsonresponse = JObject.Parse(responseFromServer);
                if (jsonresponse.SelectToken("status").ToString().ToLower().Equals("success"))
                {
                    staticRes.logininfo.MobileNo = installedby;
                    staticRes.logininfo.UserId = Convert.ToInt32(jsonresponse.SelectToken("id").ToString());
                    staticRes.logininfo.UserName = jsonresponse.SelectToken("user_name").ToString();
                    return true;

                }
                else
                {
                    MessageBox.Show(jsonresponse.SelectToken("message").ToString(), "Trial Demo", MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }
            else
                return false;
        }
        /// <summary>
        /// Builds a multipart/form-data body in memory, posts it and returns the response text.
        /// Form fields come first, then each file under the field name uplTheFile, then the closing
        /// boundary. Nothing is caught, so file and HTTP errors reach the caller.
        /// </summary>
        public string UploadFilesToRemoteUrl(string url, string[] files, NameValueCollection formFields = null)
        {
            // The boundary is a run of dashes plus the current tick count in hex; ticks of 255
            // would give the suffix "ff".
            string boundary = "----------------------------" + DateTime.Now.Ticks.ToString("x");

            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.ContentType = "multipart/form-data; boundary=" + boundary;
            httpWebRequest.Method = "POST";
            httpWebRequest.KeepAlive = true;
            Stream memStream = new MemoryStream();
            var beginBoundary = Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
            var endBoundary = Encoding.ASCII.GetBytes("\r\n--" + boundary + "--");
            string formdataTemplate = "\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"{0}\";\r\n\r\n{1}";
            if (formFields != null)
            {
                foreach (string key in formFields.Keys)
                {
                    string formitem = string.Format(formdataTemplate, key, formFields[key]);
                    byte[] formitembytes = System.Text.Encoding.UTF8.GetBytes(formitem);
                    memStream.Write(formitembytes, 0, formitembytes.Length);
                }
            }
            string headerTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: application/octet-stream\r\n\r\n";
            for (int i = 0; i < files.Length; i++)
            {

                memStream.Write(beginBoundary, 0, beginBoundary.Length);
                // The filename parameter carries the path exactly as given, directory included.
                string header = string.Format(headerTemplate, "uplTheFile", files[i]);
                var headerbytes = Encoding.UTF8.GetBytes(header);
                memStream.Write(headerbytes, 0, headerbytes.Length);

                // File content is copied in chunks of up to 1024 bytes until Read returns 0.
                using (var fileStream = new FileStream(files[i], FileMode.Open, FileAccess.Read))
                {
                    var buffer = new byte[1024];
                    var bytesRead = 0;
                    while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                    {
                        memStream.Write(buffer, 0, bytesRead);
                    }
                }
            }
            memStream.Write(endBoundary, 0, endBoundary.Length);
            // ContentLength must be set before GetRequestStream; buffering the whole body in
            // memory makes the length known here.
            httpWebRequest.ContentLength = memStream.Length;

            using (Stream requestStream = httpWebRequest.GetRequestStream())
            {
                memStream.Position = 0;
                byte[] tempBuffer = new byte[memStream.Length];
                memStream.Read(tempBuffer, 0, tempBuffer.Length);
                memStream.Close();
                requestStream.Write(tempBuffer, 0, tempBuffer.Length);
            }

            using (var response = httpWebRequest.GetResponse())
            {
                var stream = response.GetResponseStream();
                var reader = new StreamReader(stream);
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Rebuilds staticRes.participants from base64 of UTF-8 JSON with a participants array, as
        /// submit_ParticipantDetails saves it, then shows the feedback window modally. Each entry
        /// needs name and phoneNumber; the other fields get defaults, designation 7. Entries are
        /// appended to the existing list, and bad base64 or JSON throws to the caller.
        /// </summary>
        internal void initEndDemo(string endobj)
        {
            JObject pt = JObject.Parse(ByteArrayToObject(Convert.FromBase64String(endobj)).ToString());
            JArray jarr = JArray.Parse((pt.SelectToken("participants")).ToString());
            for (int i = 0; i <= jarr.Count - 1; i++)
            {
                string p_name = (jarr[i]["name"]).ToString();
                string p_number = (jarr[i]["phoneNumber"]).ToString();
                User usr = new User();
                usr.Name = p_name;
                usr.Mobile = p_number;
                usr.Mail = "";
                usr.Prating = 0;
                usr.feedback = "";
                usr.DesignationId = 7;
                staticRes.participants.Add(usr);
                usr = null;


            }
            EndDemo endDemo = new EndDemo();
            endDemo.ShowDialog();
        }

        /// <summary>
        /// Turns a participant field into JSON text: null becomes an empty string, anything else
        /// its ToString result.
        /// </summary>
        private static string JsonText(object value)
        {
            return value == null ? "" : value.ToString();
        }

        // Convert an object to a byte array
        private static byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null)
                return null;

            return Encoding.UTF8.GetBytes(obj.ToString());
        }
        /// <summary>
        /// Reverses ObjectToByteArray by decoding UTF-8 back to a string, typed as object.
        /// </summary>
        public static Object ByteArrayToObject(byte[] arrBytes)
        {
            return Encoding.UTF8.GetString(arrBytes);
        }
    }
}
