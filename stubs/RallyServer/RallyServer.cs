// Stand-in for a Rally server: the part of its web service 1.10 that the extension calls
// (queries by FormattedID and conversation posts), as XML over HTTP with Basic authentication,
// serving the items of a data file.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace Codice.Client.Extension
{
    public class RallyServer
    {
        public RallyServer(int port, string user, string password, string dataFile)
        {
            mPort = port;
            mAuthorization = "Basic " + Convert.ToBase64String(
                Encoding.UTF8.GetBytes(user + ":" + password));
            mData.Load(dataFile);
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8089;
            string user = args.Length > 1 ? args[1] : "demo";
            string password = args.Length > 2 ? args[2] : "demo";

            new RallyServer(port, user, password, Path.Combine(
                AppDomain.CurrentDomain.BaseDirectory, "RallyData.xml")).Start();
            Console.WriteLine("Rally stand-in listening on http://localhost:{0} as {1}", port, user);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            mListener.Prefixes.Add(string.Format("http://localhost:{0}/", mPort));
            mListener.Start();

            Thread thread = new Thread(new ThreadStart(Serve));
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            mListener.Close();
        }

        // The texts posted on the item with that ObjectID.
        public ArrayList GetPosts(string objectId)
        {
            ArrayList posts = (ArrayList)mPosts[objectId];
            return posts != null ? posts : new ArrayList();
        }

        void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = mListener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                try
                {
                    Answer(context);
                }
                catch (Exception e)
                {
                    Reply(context.Response, 500,
                        "<Error>" + SecurityElement.Escape(e.Message) + "</Error>");
                }
            }
        }

        void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;

            if (request.Headers["Authorization"] != mAuthorization)
            {
                context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"Rally\"");
                Reply(context.Response, 401, "<Error>Not authorized</Error>");
                return;
            }

            string path = request.Url.AbsolutePath;
            int start = path.IndexOf(SERVICE_PATH);
            string resource = start < 0 ? string.Empty : path.Substring(start + SERVICE_PATH.Length);

            if (request.HttpMethod == "POST" && resource == "conversationpost/create")
            {
                CreatePost(context);
                return;
            }

            // Only queries of the exact form (FormattedID = value) are understood, and only for
            // GET. Rally's web service accepts its whole query language, but here any other query
            // gets 404.
            string query = request.QueryString["query"];
            if (request.HttpMethod != "GET" || query == null ||
                !query.StartsWith(QUERY_START) || !query.EndsWith(")"))
            {
                Reply(context.Response, 404, "<Error>Unknown request</Error>");
                return;
            }

            string formattedId = query.Substring(
                QUERY_START.Length, query.Length - QUERY_START.Length - 1).Trim();
            StringBuilder results = new StringBuilder();
            foreach (XmlElement item in mData.DocumentElement.SelectNodes("Item"))
            {
                if (item.GetAttribute("Type") == resource &&
                    item["FormattedID"].InnerText == formattedId)
                    results.Append("<Object>" + item.InnerXml + "</Object>");
            }

            Reply(context.Response, 200,
                "<QueryResult><Results>" + results + "</Results></QueryResult>");
        }

        void CreatePost(HttpListenerContext context)
        {
            XmlDocument post = new XmlDocument();
            post.XmlResolver = null;
            post.Load(context.Request.InputStream);

            string artifact = post.DocumentElement["Artifact"].InnerText;
            string objectId = artifact.Substring(artifact.LastIndexOf('/') + 1);
            string text = post.DocumentElement["Text"].InnerText;

            XmlElement item = null;
            foreach (XmlElement candidate in mData.DocumentElement.SelectNodes("Item"))
            {
                if (candidate["ObjectID"].InnerText == objectId)
                    item = candidate;
            }

            if (item == null)
            {
                Reply(context.Response, 400, "<CreateResult><Errors><Error>No artifact " +
                    SecurityElement.Escape(objectId) + "</Error></Errors></CreateResult>");
                return;
            }

            // Posts are kept only in memory, keyed by ObjectID, and are never added to the data
            // file's items. A real Rally server stores a conversation post as an object that later
            // queries return; here a query never finds a post.
            if (!mPosts.ContainsKey(objectId))
                mPosts[objectId] = new ArrayList();
            ((ArrayList)mPosts[objectId]).Add(text);
            Console.WriteLine("Posted on {0}: {1}", item["FormattedID"].InnerText, text);

            Reply(context.Response, 200, "<CreateResult><Errors/></CreateResult>");
        }

        static void Reply(HttpListenerResponse response, int status, string xml)
        {
            byte[] body = Encoding.UTF8.GetBytes(xml);
            response.StatusCode = status;
            response.ContentType = "text/xml";
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }

        const string SERVICE_PATH = "/webservice/1.10/";
        const string QUERY_START = "(FormattedID =";

        int mPort;
        string mAuthorization;
        XmlDocument mData = new XmlDocument();
        Hashtable mPosts = new Hashtable();
        HttpListener mListener = new HttpListener();
    }
}
