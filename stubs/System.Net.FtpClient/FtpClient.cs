// A stand-in for the System.Net.FtpClient library, written from its caller UtilFTP.upload: the members
// it calls, with the transfer handed on to .NET's FtpWebRequest (as UtilFTP.download does).
namespace System.Net.FtpClient
{
    using System.IO;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Reflection;

    public enum FtpDataType { Binary }

    /// <summary>The server refused a command; CompletionCode is its reply code (e.g. "530").</summary>
    public class FtpCommandException : Exception
    {
        public string CompletionCode { get; private set; }

        public FtpCommandException(string code, string message) : base(message)
        {
            CompletionCode = code;
        }
    }

    public class FtpClient : IDisposable
    {
        private string directory = "";
        private FtpWebRequest request;

        public string Host { get; set; }
        public NetworkCredential Credentials { get; set; }
        /// <summary>The interface whose first IPv4 address the connection leaves from; null lets the system choose.</summary>
        public NetworkInterface NI { get; set; }
        /// <summary>When set, Disconnect drops the connection without waiting for the server's last reply.</summary>
        public bool UngracefullDisconnection { get; set; }

        public bool IsConnected
        {
            get { return request != null; }
        }

        /// <summary>Later paths are taken relative to this directory.</summary>
        public void SetWorkingDirectory(string path)
        {
            directory = path.Replace('\\', '/').TrimEnd('/') + "/";
        }

        /// <summary>
        /// Logs in and starts storing path. A refused login (530) comes as TargetInvocationException
        /// around FtpCommandException, as the library UtilFTP was written for reports it.
        /// </summary>
        public Stream OpenWrite(string path, FtpDataType type)
        {
            request = (FtpWebRequest)WebRequest.Create("ftp://" + Host + "/" + directory + path);
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.UseBinary = type == FtpDataType.Binary;
            request.UsePassive = true;
            request.KeepAlive = false;
            request.Credentials = Credentials;
            if (NI != null)
            {
                request.ServicePoint.BindIPEndPointDelegate = bind;
            }
            try
            {
                return request.GetRequestStream();
            }
            catch (WebException ex)
            {
                FtpWebResponse response = ex.Response as FtpWebResponse;
                request = null;
                if (response != null && response.StatusCode == FtpStatusCode.NotLoggedIn)
                {
                    throw new TargetInvocationException(new FtpCommandException("530", response.StatusDescription));
                }
                throw;
            }
        }

        public void Disconnect()
        {
            if (request != null)
            {
                if (!UngracefullDisconnection)
                {
                    request.GetResponse().Close();
                }
                request.Abort();
                request = null;
            }
        }

        /// <summary>Drops the connection if it is still open.</summary>
        public void Dispose()
        {
            UngracefullDisconnection = true;
            Disconnect();
        }

        private IPEndPoint bind(ServicePoint servicePoint, IPEndPoint remoteEndPoint, int retryCount)
        {
            foreach (UnicastIPAddressInformation address in NI.GetIPProperties().UnicastAddresses)
            {
                if (address.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(address.Address))
                {
                    return retryCount == 0 ? new IPEndPoint(address.Address, 0) : null;
                }
            }
            return null;
        }
    }
}
