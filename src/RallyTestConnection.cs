/*
 * Checks the Rally settings by sending one authenticated query and parsing the reply, and success
 * means no exception is thrown.
 */
using System.IO;
using System.Net;

namespace Codice.Client.Extension
{
    public class RallyTestConnection : ITestConnection
    {
        public void TestConnection(BaseExtensionConfiguration config)
        {
            RallyExtensionConfiguration rallyConfig = 
                config as RallyExtensionConfiguration;

            // A fixed defect query. Only reachability, credentials and a parseable XML reply
            // matter, not whether a DE0 item exists.
            string queryUri = "/webservice/1.10/defect?query=(FormattedID = DE0)";
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(rallyConfig.RallyBaseUrl + queryUri);
            NetworkCredential myNetworkCredential =
                new NetworkCredential(rallyConfig.User, rallyConfig.Password);
            request.Credentials = myNetworkCredential;
            request.Method = "GET";
            request.ContentType = "text/xml";
            request.Timeout = 10000;
            // HTTP errors, timeouts after 10 seconds and XML load failures reach the caller as
            // exceptions, and the parsed result is discarded.
            HttpWebResponse response = 
                (HttpWebResponse)request.GetResponse();
                        
            Stream ReceiveStream = response.GetResponseStream();
            
            try
            {
                RallyXMLParser.Parse(ReceiveStream);
            }
            finally
            {
                ReceiveStream.Close();
                response.Close();
            }
        }
    }
}
