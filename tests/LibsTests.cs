using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;
using ZENVIVIK;
using static TestSupport;

// The outside FTP library (stubs/System.Net.FtpClient) as the program joins it: the upload through its UtilFTP.
[Collection("Resource")]
public class LibsTests
{
    public LibsTests()
    {
        // UtilFTP asks Resource for the chosen adapter.
        if (!Resource.hasBeenInitialized())
            Resource.initialize(MinimalConfig("libs-"));
    }

    [Fact]
    public void FtpUploadTellsARefusedLoginApart()
    {
        // The access-point stand-in alone on a loopback address (FTP on port 21: run as root).
        string ip = "127.77.0." + new Random().Next(2, 250), cfg = Path.Combine(Repo(), "ZENVIVIK", "config.cfg");
        var info = new ProcessStartInfo("mono", "AccessPoint.exe \"" + cfg + "\" admin 1234 lo " + ip + "=LabAP1")
            { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false, RedirectStandardOutput = true };
        using (Process ap = Process.Start(info))
        {
            try
            {
                for (int i = 0; i < 50; i++) try { new TcpClient(ip, 21).Close(); break; } catch (SocketException) { Thread.Sleep(100); }
                Type ftp = typeof(Resource).Assembly.GetType("ZENVIVIK.UtilFTP");
                object upload = Activator.CreateInstance(ftp, ip, Path.GetTempFileName(), "firmware/ap.bin", "admin", "wrong");

                Assert.Equal(2, (int)ftp.GetMethod("upload").Invoke(upload, null)); // FTPAPI_ERROR_CANNOT_LOGIN: the callers ask for credentials
            }
            finally
            {
                ap.Kill();
            }
        }
    }
}
