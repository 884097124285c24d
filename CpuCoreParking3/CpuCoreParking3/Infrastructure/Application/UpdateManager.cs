/*
 * Checks a web service for a newer release of the running application. IsUpdateAvailable builds a
 * request path from the configured base address, an application id, the caller's install id and
 * the caller's version. It downloads the JSON reply, deserializes it into ApplicationDetails and
 * compares its version with the executing assembly's version. Any failure along that path is
 * caught and reported through the response instead of being thrown.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Text;

namespace CpuCoreParking3.Infrastructure.Application
{
    public class UpdateManager
    {
        private Guid _applicationId;
        /// <summary>
        /// The base address comes from the app setting named after
        /// SettingName.UpdateServiceBaseUrl, with a built-in default when that setting is absent.
        /// </summary>
        private string _baseUrl = ConfigurationManager.AppSettings[SettingName.UpdateServiceBaseUrl.ToString()] ?? "https://melnezo.com/support";

        public UpdateManager()
        {
            _applicationId = new Guid("00000000-0000-0000-0000-000000000000");
        }

        public IsUpdateAvailableResponse IsUpdateAvailable(Guid installId, string version)
        {
            IsUpdateAvailableResponse response = new IsUpdateAvailableResponse();
            response.IsUpdateAvailable = false;
            try
            {
                // The caller's version is sent with every dot replaced by "d", e.g. "3.0.1"
                // becomes "3d0d1".
                if (version.Contains("."))
                {
                    version = version.Replace(".", "d");
                }
                // The comparison below uses the running assembly's version; the version argument
                // is only sent to the server.
                var appVersion = Assembly.GetExecutingAssembly().GetName().Version;
                string apiUrl = String.Format("{0}/api/application/update/{1}/{2}/{3}", _baseUrl, _applicationId,installId.ToString(), version);
                var details = GetApplicationDetailsFromServer(apiUrl);
                if (details == null)
                {
                    // A null reply is turned into an exception so the catch block marks the
                    // response as failed.
                    throw new NullReferenceException();
                }

                if (appVersion.CompareTo(new Version(details.ApplicationVersion)) < 0)
                {
                    response.IsUpdateAvailable = true;
                }
                response.IsSuccess = true;

                response.Details = details;
            }
            catch (Exception e)
            {
                // Network errors, bad JSON and bad versions all land here; Message holds the
                // exception text and Details stays null.
                response.IsSuccess = false;
                response.Message = e.Message;
                response.IsUpdateAvailable = false;
            }

            return response;
        }


        private ApplicationDetails GetApplicationDetailsFromServer(string apiUrl)
        {
            string data = DownloadData(apiUrl);
            return Deserialize<ApplicationDetails>(data);
        }
        private string DownloadData(string apiUrl)
        {

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(apiUrl);
            // GetResponse throws WebException for error status codes, which rises to
            // IsUpdateAvailable's catch.
            using (HttpWebResponse response = (HttpWebResponse)req.GetResponse())
            using (Stream serverStream = response.GetResponseStream())
            using (StreamReader sr = new StreamReader(serverStream))
            {
                return sr.ReadToEnd();
            }
        }

        public static T Deserialize<T>(string json)
        {
            // This instance only supplies the runtime type for the serializer and is then replaced
            // by the deserialized object, so T needs a parameterless constructor.
            T obj = Activator.CreateInstance<T>();
            // The serializer reads from a stream, so the string is first encoded to UTF-16 bytes.
            MemoryStream ms = new MemoryStream(Encoding.Unicode.GetBytes(json));
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(obj.GetType());
            obj = (T)serializer.ReadObject(ms);
            ms.Close();
            return obj;
        }
    }
}
