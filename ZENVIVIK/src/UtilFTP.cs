using System;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Net.FtpClient;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;

namespace ZENVIVIK
{
    /// <summary>
    /// Status of FTP. 
    /// </summary>
    abstract class FtpStatus
    {
        /// <summary>
        /// Result codes shared by both transfer methods; success is 0 and every failure code is
        /// non-zero, so callers can compare against FTPAPI_SUCCESS.
        /// </summary>
        public const Int32 FTPAPI_SUCCESS = 0;
        public const Int32 FTPAPI_ERROR = 1;
        public const Int32 FTPAPI_ERROR_CANNOT_LOGIN = 2;
        public const Int32 FPTAPI_ERROR_FILE_UNAVAILABLE = 3;
    }

    /// <summary>
    /// FTP handler class
    /// </summary>
    class UtilFTP : FtpStatus
    {
        /// <summary>
        /// Failure code for download; it starts at FTPAPI_SUCCESS and only failure paths assign it,
        /// so a non-zero value here is what download returns.
        /// </summary>
        private int status;
        private Stream stream;
        private FileStream fileStream;
        private FtpWebRequest request;
        private FtpWebResponse response;
        private string ip = "";
        private string srcFile = "";
        private string dstFile = "";
        private string username = "";
        private string password = "";
        private FtpClient ftp = null;
        /// <summary>
        /// Chunk size in bytes for both copy loops.
        /// </summary>
        private Int32 Length = 2048;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ip">Destination IP address</param>
        /// <param name="srcFile">Source file</param>
        /// <param name="dstFile">Destination file</param>
        /// <param name="username">FTP username</param>
        /// <param name="password">FTP passowrd</param>
        public UtilFTP(string ip, string srcFile, string dstFile, string username, string password)
        {
            this.ip = ip;
            this.srcFile = srcFile;
            this.dstFile = dstFile;
            this.username = username;
            this.password = password;
        }

        /// <summary>
        /// Download via FTP
        /// </summary>
        /// <returns>Returns FTPAPI_SUCCESS if operation is sucess. Returns FTPAPI_ERROR if operation is failed.</returns>
        public int download()
        {
            // A null or empty username counts as a login failure, and no connection is attempted.
            if (string.IsNullOrEmpty(this.username))
            {
                return FTPAPI_ERROR_CANNOT_LOGIN;
            }

            try
            {
                // Create FTP object
                this.request = (FtpWebRequest)FtpWebRequest.Create("ftp://" + this.ip + "/" + this.srcFile);
                // Binary mode transfers the bytes unchanged, so the local copy matches the server
                // file byte for byte.
                this.request.Method = WebRequestMethods.Ftp.DownloadFile;

                // Set properties of FTP
                this.request.UseBinary = true;
                this.request.UsePassive = true;
                // KeepAlive false closes the control connection once this single request
                // completes.
                this.request.KeepAlive = false;
                this.request.Credentials = new NetworkCredential(username, password);

                // Set interface if set
                if (Resource.getInstance().getNetworkInterface() != null)
                {
                    // The local source address is chosen here only when an interface is
                    // configured; otherwise the request binds as it normally would.
                    this.request.ServicePoint.BindIPEndPointDelegate = new BindIPEndPoint(bindIpEndPointForDownload);
                }

                // Request
                this.response = (FtpWebResponse)this.request.GetResponse();

                // Response
                try
                {
                    this.stream = response.GetResponseStream();
                    this.fileStream = new FileStream(this.dstFile, FileMode.Create);

                    // Download file from FTP server
                    byte[] bytes = new byte[Length];
                    // Read returns 0 at end of stream, which ends the loop. Each write uses
                    // readLength rather than Length, so the last chunk is not padded; a 5000-byte
                    // file is written as 2048, 2048 and 904 bytes.
                    Int32 readLength = stream.Read(bytes, 0, Length);
                    while (readLength > 0)
                    {
                        this.fileStream.Write(bytes, 0, readLength);
                        readLength = stream.Read(bytes, 0, Length);
                    }

                    this.fileStream.Close();
                    this.stream.Close();
                }
                catch (Exception)
                {
                    // Failures while creating dstFile or copying are recorded rather than
                    // rethrown, so the response below is still closed.
                    this.status = FTPAPI_ERROR;
                }
            }
            catch (WebException ex)
            {
                // The server's reply travels with the exception; when no FTP reply was received it
                // is null and the generic error is used.
                this.response = ex.Response as FtpWebResponse;
                if (response != null)
                {
                    switch (response.StatusCode)
                    {
                        // Reply 530 maps to the login code; replies 450 and 550 map to the
                        // file-unavailable code; any other reply gives FTPAPI_ERROR.
                        case FtpStatusCode.NotLoggedIn:
                            this.status = FTPAPI_ERROR_CANNOT_LOGIN;
                            break;
                        case FtpStatusCode.ActionNotTakenFileUnavailableOrBusy:
                        case FtpStatusCode.ActionNotTakenFileUnavailable:
                            this.status = FPTAPI_ERROR_FILE_UNAVAILABLE;
                            break;
                        default:
                            this.status = FTPAPI_ERROR;
                            break;
                    }
                }
                else
                {
                    this.status = FTPAPI_ERROR;
                }
            }
            catch (Exception)
            {
                this.status = FTPAPI_ERROR;
            }

            // Response
            if (response != null)
            {
                // The response is closed on every path, including when it was taken from the
                // exception.
                response.Close();
            }

            // Request
            this.request = null;

            if (status != FTPAPI_SUCCESS)
            {
                return status;
            }

            return FTPAPI_SUCCESS;
        }

        /// <summary>
        /// Upload via FTP
        /// </summary>
        /// <returns>Returns FTPAPI_SUCCESS if operation is sucess. Returns FTPAPI_ERROR if operation is failed.</returns>
        public int upload()
        {
            if (string.IsNullOrEmpty(this.username))
            {
                return FTPAPI_ERROR_CANNOT_LOGIN;
            }

            try
            {
                this.ftp = new FtpClient();
                this.ftp.Host = this.ip;
                this.ftp.Credentials = new NetworkCredential(username, password);
                this.ftp.NI = Resource.getInstance().getNetworkInterface();

                try
                {
                    // Split path.
                    string directory = Path.GetDirectoryName(this.dstFile);
                    string file = Path.GetFileName(this.dstFile);
                    
                    // Change to working directory.
                    if ((directory != null) && (directory != ""))
                    {
                        // The directory is changed only when dstFile has a directory part, so a
                        // bare file name is written into the server's current directory.
                        this.ftp.SetWorkingDirectory(directory);
                    }

                    // Open source file.
                    this.fileStream = new FileStream(this.srcFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    
                    // Open target file
                    this.stream = this.ftp.OpenWrite(file, FtpDataType.Binary);

                    // Upload file to FTP server
                    byte[] bytes = new byte[Length];
                    // The same chunked copy as in download, running from the local file to the
                    // remote write stream.
                    Int32 readLength = fileStream.Read(bytes, 0, Length);
                    while (readLength != 0)
                    {
                        this.stream.Write(bytes, 0, readLength);
                        readLength = fileStream.Read(bytes, 0, Length);
                    }
                }
                catch (TargetInvocationException ex)
                {
                    // The wrapper is unwrapped to an FtpCommandException; completion code 530
                    // means the login was rejected, and anything else gives FTPAPI_ERROR.
                    FtpCommandException ftpEx = ex.InnerException as FtpCommandException;
                    if ((ftpEx != null) && ftpEx.CompletionCode.Equals("530"))
                    {
                        return FTPAPI_ERROR_CANNOT_LOGIN;
                    }

                    return FTPAPI_ERROR;
                }
                catch (Exception)
                {
                    return FTPAPI_ERROR;
                }
                finally
                {
                    // Flush and Close share one guard because stream may be null or unusable when
                    // the failure happened before OpenWrite. Errors here are swallowed so the
                    // disconnect and file cleanup still run.
                    try
                    {
                        this.stream.Flush();
                        this.stream.Close();
                    }
                    catch (Exception) {}

                    if (this.ftp.IsConnected)
                    {
                        this.ftp.UngracefullDisconnection = true;
                        this.ftp.Disconnect();
                    }

                    if (this.fileStream != null)
                    {
                        this.fileStream.Close();
                        this.fileStream.Dispose();
                    }
                }
            }
            finally
            {
                // The outer finally disposes the client even when one of the inner catch blocks
                // has already returned.
                if (this.ftp != null)
                {
                    this.ftp.Dispose();
                }
            }
            
            // Reached only when the copy loop finished without an exception.
            return FTPAPI_SUCCESS;
        }

        /// <summary>
        /// Called when binding to IP endpoint.
        /// </summary>
        /// <param name="servicePoint">The ServicePoint connected to the target IP Endpoint.</param>
        /// <param name="remoteEndPoint">The IP endpoint being used.</param>
        /// <param name="retryCount">The number of times the bind delegate has been called for the same connection.</param>
        /// <returns>Returns NULL if use default interface.</returns>
        private IPEndPoint bindIpEndPointForDownload(ServicePoint servicePoint, IPEndPoint remoteEndPoint, int retryCount)
        {
            // Used only when download has found a configured interface. On the first bind attempt
            // it returns that interface's first IPv4, non-loopback unicast address with port 0, so
            // the OS picks the local port. On any retry (retryCount above 0), or when the
            // interface has no such address, it returns null and leaves the local endpoint to the
            // framework.
            NetworkInterface networkInterface = Resource.getInstance().getNetworkInterface();
            foreach (UnicastIPAddressInformation infor in networkInterface.GetIPProperties().UnicastAddresses)
            {
                if (infor.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(infor.Address))
                {
                    return retryCount == 0 ? new IPEndPoint(infor.Address, 0) : null;
                }
            }
            return null;
        }
    }
}
