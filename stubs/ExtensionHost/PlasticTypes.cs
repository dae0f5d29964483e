// Stand-in for the host's extension API: the objects the host and its extensions exchange.
using System;
using System.Net;
using System.Security.Cryptography.X509Certificates;

using Codice.CM.Common;

namespace Codice.Client.Extension
{
    public class PlasticTask
    {
        public string Id;
        public string Title;
        public string Description;
        public string Owner;
        public string Status;
    }

    public class PlasticTaskConfiguration
    {
        public string PlasticPrefix;
        public long TaskId;
    }

    public class PlasticChangeset
    {
        public long Id;
        public string Repository;
        public string Owner;
        public DateTime Date;
        public string Comment;
        public PlasticItem[] Items;
    }

    public class PlasticItem
    {
        public string Name;
    }

    public interface ITestConnection
    {
        void TestConnection(BaseExtensionConfiguration config);
    }

    public class CmExtensionException : Exception
    {
        public CmExtensionException(string key)
            : this(key, new object[0])
        {
        }

        public CmExtensionException(string key, object[] args)
            : base(string.Format(Localization.GetString(key), args))
        {
        }
    }

    // Accepts the tracker server's certificate, self-signed ones included.
    public class ExtensionCertificatePolicy : ICertificatePolicy
    {
        public bool CheckValidationResult(ServicePoint srvPoint,
            X509Certificate certificate, WebRequest request, int certificateProblem)
        {
            return true;
        }
    }
}
