// Stand-in for the update and exception report web service that UpdateManager and
// ExceptionManager call: it answers update checks with the latest version it was started with and
// keeps the reports posted to it.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace UpdateService
{
    /// <summary>
    /// Serves GET {base}/api/application/update/{applicationId}/{installId}/{version}, optionally
    /// followed by /{checkType}/{autostart}, and POST {base}/api/application/report; any other
    /// request answers 404.
    /// </summary>
    public class UpdateWebService : IDisposable
    {
        public const string ReportPath = "api/application/report";
        private const string UpdatePath = "api/application/update/";

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _basePath;
        private readonly string _latestVersion;
        private readonly string _releaseDateShort;
        private readonly string _updateUrl;
        private readonly string _updateUrlText;
        private readonly List<string> _reports = new List<string>();

        /// <param name="prefix">Listening prefix, ending in "/", such as http://127.0.0.1:5080/support/.</param>
        public UpdateWebService(string prefix, string latestVersion, string releaseDateShort, string updateUrl, string updateUrlText)
        {
            _listener.Prefixes.Add(prefix);
            _basePath = new Uri(prefix).AbsolutePath;
            _latestVersion = latestVersion;
            _releaseDateShort = releaseDateShort;
            _updateUrl = updateUrl;
            _updateUrlText = updateUrlText;
        }

        /// <summary>
        /// The JSON bodies of the reports received so far, oldest first.
        /// </summary>
        public IList<string> Reports
        {
            get
            {
                lock (_reports)
                {
                    return _reports.ToArray();
                }
            }
        }

        public void Start()
        {
            _listener.Start();
            Thread listenThread = new Thread(Listen);
            listenThread.IsBackground = true;
            listenThread.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    // Dispose closed the listener.
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                using (HttpListenerResponse response = context.Response)
                {
                    Answer(context.Request, response);
                }
            }
        }

        private void Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            string path = request.Url.AbsolutePath;
            path = path.StartsWith(_basePath) ? path.Substring(_basePath.Length) : string.Empty;
            if (request.HttpMethod == "GET" && path.StartsWith(UpdatePath))
            {
                string[] segments = path.Substring(UpdatePath.Length).Split('/');
                Guid applicationId;
                if ((segments.Length == 3 || segments.Length == 5) && Guid.TryParse(segments[0], out applicationId))
                {
                    Write(response, HttpStatusCode.OK, JsonConvert.SerializeObject(new
                    {
                        ApplicationId = applicationId,
                        ApplicationVersion = _latestVersion,
                        ReleaseDateShort = _releaseDateShort,
                        UpdateUrl = _updateUrl,
                        UpdateUrlText = _updateUrlText
                    }));
                    return;
                }
            }
            else if (request.HttpMethod == "POST" && path == ReportPath)
            {
                string body;
                using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                try
                {
                    JToken.Parse(body);
                }
                catch (JsonReaderException)
                {
                    Write(response, HttpStatusCode.BadRequest, string.Empty);
                    return;
                }
                lock (_reports)
                {
                    _reports.Add(body);
                }
                Write(response, HttpStatusCode.OK, string.Empty);
                return;
            }
            Write(response, HttpStatusCode.NotFound, string.Empty);
        }

        private static void Write(HttpListenerResponse response, HttpStatusCode status, string json)
        {
            byte[] body = Encoding.UTF8.GetBytes(json);
            response.StatusCode = (int)status;
            // A connection kept open would outlive a service that a test disposes.
            response.KeepAlive = false;
            response.ContentType = "application/json; charset=utf-8";
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
