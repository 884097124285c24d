/*
 * Asks an update service whether a newer version exists. IsUpdateAvailable encodes the ids,
 * version, check type and autostart state into a GET URL, fetches JSON, deserializes it into
 * ApplicationDetails and compares versions. Every failure, from building the URL to parsing the
 * server's version, is caught and reported through IsSuccess and Message instead of being thrown.
 */
using Melnezo.Cpucoreparking.Infrastructure.Model;
using Melnezo.Cpucoreparking.Infrastructure.Service.Message;
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Melnezo.Cpucoreparking.Infrastructure.Service
{
    public class UpdateManager
    {
        
        private Guid _applicationId;
        
        /// <summary>
        /// The base URL comes from the executable's appSettings under the enum member's name, and a
        /// built-in address is used when that entry is missing.
        /// </summary>
        private string _baseUrl = ConfigurationManager.AppSettings[SettingName.UpdateServiceBaseUrl.ToString()] ?? "http://updates.example/support";
        public UpdateManager()
        {
            _applicationId = new Guid("00000000-0000-0000-0000-000000000000");
        }

        public IsUpdateAvailableResponse IsUpdateAvailable(Guid installId, Version currentApplicationVersion, UpdateCheckType checkForUpdateType, bool isAppAutostartEnabled)
        {
            IsUpdateAvailableResponse response = new IsUpdateAvailableResponse();
            response.IsUpdateAvailable = false;
       
            try
            {              
                int autoStartValue = 0;
                if (isAppAutostartEnabled)
                {
                    autoStartValue = 1;
                }

                string versionParameter = currentApplicationVersion.ToString();

                if (versionParameter.Contains("."))
                {
                    versionParameter = versionParameter.Replace(".", "d");
                }
                
                // For an automatic check with autostart off, the path ends in /1d2d3d4/1/0 after
                // the two ids.
                string url = string.Format("{0}/api/application/update/{1}/{2}/{3}/{4}/{5}",
                    _baseUrl, 
                    _applicationId, 
                    installId.ToString(), 
                    versionParameter, 
                    ((int)checkForUpdateType).ToString(), 
                    autoStartValue.ToString());

                ApplicationDetails details = GetApplicationDetailsFromServer(url);

                // A null result is turned into an exception so it ends in the shared catch with
                // IsSuccess false.
                if (details == null)
                {
                    throw new NullReferenceException();
                }

                Version serverApplicationVersion = new Version(details.ApplicationVersion);
                int result = currentApplicationVersion.CompareTo(serverApplicationVersion);
                if (result < 0)
                {
                    response.IsUpdateAvailable = true;
                }

                response.IsSuccess = true;
                response.Details = details;
            }
            catch (Exception ex)
            {
                response.IsSuccess = false;
                response.Message = ex.Message;
                response.IsUpdateAvailable = false;
            }

            return response;
        }

        /// <summary>
        /// Issues a plain GET and reads the whole body as text. Error statuses and network failures
        /// throw from GetResponse and are left for the caller to catch.
        /// </summary>
        private ApplicationDetails GetApplicationDetailsFromServer(string apiUrl)
        {
            
            var request = (HttpWebRequest)WebRequest.Create(apiUrl);
            string jsonResponse;
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                jsonResponse = reader.ReadToEnd();
            }
            return Deserialize<ApplicationDetails>(jsonResponse);

        }

        /// <summary>
        /// Activator.CreateInstance needs a parameterless constructor. The instance only supplies
        /// its runtime type to DataContractJsonSerializer before the parsed object replaces it. The
        /// JSON text is passed as UTF-16 bytes, and its member names must match the property names.
        /// </summary>
        public static T Deserialize<T>(string json)
        {
            T obj = Activator.CreateInstance<T>();
            MemoryStream ms = new MemoryStream(Encoding.Unicode.GetBytes(json));
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(obj.GetType());
            obj = (T)serializer.ReadObject(ms);
            ms.Close();
            return obj;
        }
       
    }
}
