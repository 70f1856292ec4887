using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using SnmpSharpNet;
using Xunit;
using ZENVIVIK;
using static TestSupport;

// The outside libraries (stubs/SnmpSharpNet, stubs/System.Net.FtpClient) as the program joins them:
// SNMP GETs through its BoundUdpTarget, the FTP upload through its UtilFTP.
[Collection("Resource")]
public class LibsTests
{
    const string NAME = "1.3.6.1.2.1.1.5.0", MAC = "1.3.6.1.2.1.2.2.1.6.1", MODE = "1.3.6.1.4.1.64999.1.3.0";

    public LibsTests()
    {
        // BoundUdpTarget and UtilFTP ask Resource for the chosen adapter.
        if (!Resource.hasBeenInitialized())
            Resource.initialize(MinimalConfig("libs-"));
    }

    /// <summary>A loopback agent that answers GETs of one SNMP version only (0 = v1, 1 = v2c).</summary>
    static UdpClient Agent(int version)
    {
        UdpClient agent = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        Task.Run(() =>
        {
            try
            {
                while (true)
                {
                    IPEndPoint from = null;
                    byte[] message = agent.Receive(ref from);
                    if (SnmpPacket.GetProtocolVersion(message, message.Length) != version) continue;
                    SnmpPacket packet = version == 0 ? (SnmpPacket)new SnmpV1Packet() : new SnmpV2Packet();
                    packet.decode(message, message.Length);
                    packet.Pdu.Type = PduType.Response;
                    foreach (Vb vb in packet.Pdu.VbList)
                    {
                        string oid = vb.Oid.ToString();
                        vb.Value = oid == NAME ? new OctetString("AP-1")
                            : oid == MAC ? new OctetString(new byte[] { 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E })
                            : (AsnType)new NoSuchObject();
                    }
                    byte[] reply = packet.encode();
                    agent.Send(reply, reply.Length, from);
                }
            }
            catch (Exception) { } // closed
        });
        return agent;
    }

    static int Port(UdpClient agent) { return ((IPEndPoint)agent.Client.LocalEndPoint).Port; }

    static AgentParameters Community(SnmpVersion version) { return new AgentParameters(version, new OctetString("public")); }

    [Fact]
    public void SnmpGetReadsSeveralValues()
    {
        using (UdpClient agent = Agent(1))
        using (BoundUdpTarget target = new BoundUdpTarget(IPAddress.Loopback, Port(agent), 1000, 1))
        {
            var reply = (SnmpV2Packet)target.Request(Pdu.GetPdu(new VbCollection { NAME, MAC, MODE }), Community(SnmpVersion.Ver2));

            VbCollection values = reply.Pdu.VbList;
            Assert.Equal("AP-1", values[0].Value.ToString());
            // DialogAPDiscovering turns a MAC octet string into colon form.
            Assert.Equal("00:1A:2B:3C:4D:5E", values[1].Value.ToString().Replace(' ', ':'));
            Assert.Equal(SnmpConstants.SMI_NOSUCHOBJECT, values[2].Value.Type);
        }
    }

    [Fact]
    public void SnmpV2TimesOutThenV1AnswersOnTheDisposedTarget()
    {
        // As DialogAPDiscovering falls back to v1 and the polling loops dispose and reuse their target.
        using (UdpClient agent = Agent(0))
        using (BoundUdpTarget target = new BoundUdpTarget(IPAddress.Loopback, Port(agent), 200, 1))
        {
            Pdu pdu = Pdu.GetPdu(new VbCollection { NAME });
            Assert.Throws<TimeoutException>(() => target.Request(pdu, Community(SnmpVersion.Ver2)));
            target.Dispose();

            SnmpPacket reply = target.Request(pdu, Community(SnmpVersion.Ver1));
            Assert.IsType<SnmpV1Packet>(reply);
            Assert.Equal("AP-1", reply.Pdu.VbList[0].Value.ToString());
        }
    }

    [Fact]
    public void FtpUploadTellsARefusedLoginApart()
    {
        // The access-point stand-in alone on a loopback address (FTP on port 21: run as root).
        string ip = "127.77.0." + new Random().Next(2, 250), cfg = Path.Combine(Repo(), "001_ZENVIVIK", "config.cfg");
        var info = new ProcessStartInfo("mono", "AccessPoint.exe \"" + cfg + "\" admin 1234 lo " + ip + "=LabAP1")
            { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false, RedirectStandardOutput = true };
        using (Process ap = Process.Start(info))
        {
            try
            {
                for (int i = 0; i < 50; i++) try { new TcpClient(ip, 21).Close(); break; } catch (SocketException) { Thread.Sleep(100); }
                string src = Path.GetTempFileName();
                File.WriteAllText(src, "V9.99(TEST.1)\n");
                Type ftp = typeof(Resource).Assembly.GetType("ZENVIVIK.UtilFTP");
                Func<string, int> upload = password =>
                    (int)ftp.GetMethod("upload").Invoke(Activator.CreateInstance(ftp, ip, src, "firmware/ap.bin", "admin", password), null);

                Assert.Equal(2, upload("wrong")); // FTPAPI_ERROR_CANNOT_LOGIN: the callers ask for credentials
                Assert.Equal(0, upload("1234"));
                // The stand-in takes the firmware version from the file's first line.
                string line;
                while ((line = ap.StandardOutput.ReadLine()) != null && !line.Contains("rebooting")) { }
                Assert.Contains("firmware V9.99(TEST.1)", line);
            }
            finally
            {
                ap.Kill();
            }
        }
    }

    [Fact]
    public void User32CallOfMainReachesTheStandIn()
    {
        // The first line of Program.Main: without libuser32.so and the dllmap it throws DllNotFoundException.
        var call = typeof(Resource).Assembly.GetType("ZENVIVIK.Program").GetMethod("SetProcessDPIAware");
        Assert.True((bool)call.Invoke(null, null));
    }
}
