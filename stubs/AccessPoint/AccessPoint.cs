// A stand-in for access points (a device), written from the program's callers: each simulated AP has its
// own address in the network namespace that start-aps.sh makes (the namespace's kernel answers ping) and
// answers SNMP v1/v2c GET on UDP 161, FTP on TCP 21 and HTTP on AP_WEB_PORT. After a configuration or
// firmware upload it reboots: its address goes away for a few seconds, so it stops answering, then returns.
// OIDs, communities, file paths and formats come from the program's config.cfg, so both sides agree.
//
// Usage: AccessPoint.exe <config.cfg> <ftp user> <ftp password> <device> <ip>=<model> ...
namespace AccessPoint
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using SnmpSharpNet;

    class Program
    {
        static void Main(string[] args)
        {
            Dictionary<string, string> cfg = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(args[0]))
            {
                int i = line.IndexOf('=');
                if (i > 0)
                {
                    cfg[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
                }
            }
            foreach (string ap in args.Skip(4))
            {
                string[] parts = ap.Split('=');
                new AP(cfg, args[1], args[2], args[3], IPAddress.Parse(parts[0]), parts[1]).Start();
            }
            Console.WriteLine("ready");
            Thread.Sleep(Timeout.Infinite);
        }
    }

    /// <summary>One simulated AP: its state, its SNMP agent, FTP server and web page.</summary>
    class AP
    {
        /// <summary>Where each format keeps the current channel of radio 1 and radio 2.</summary>
        private static readonly Dictionary<string, string[]> channelPatterns = new Dictionary<string, string[]>
        {
            { "INI", new[] { @"^AP_PRIMARY_CH(?:_1)?=(\w+)", @"^AP_PRIMARY_CH_2=(\w+)" } },
            { "CLI", new[] { @"^\s*2g-channel (\w+)", @"^\s*5g-channel (\w+)" } },
            { "XML", new[] { @"name=""Channel"" value=""(\w+)""", @"(?!)" } },
        };

        private Dictionary<string, string> cfg;
        private Dictionary<string, Func<AsnType>> oids = new Dictionary<string, Func<AsnType>>();
        private string user, password, device, model, name, format, downloadPath, uploadPath, firmwarePath;
        private IPAddress ip;
        private byte[] mac;
        private string firmware = "V5.30(LAB.0)";
        private string[] channels = { "", "" };
        private byte[] configFile;
        private volatile bool down;

        public AP(Dictionary<string, string> cfg, string user, string password, string device, IPAddress ip, string model)
        {
            this.cfg = cfg;
            this.user = user;
            this.password = password;
            this.device = device;
            this.ip = ip;
            this.model = model;
            byte last = ip.GetAddressBytes()[3];
            name = model + "-" + last;
            mac = new byte[] { 0x02, 0x5A, 0x50, 0x00, 0x00, last };
            format = cfg["CONFIG_FILE_FORMAT_" + model];
            downloadPath = Resolve("/", cfg["CONFIG_PATH_DOWNLOAD_" + model]);
            uploadPath = Resolve("/", cfg["CONFIG_PATH_UPLOAD_" + model]);
            firmwarePath = Resolve("/", Value("FIRMWARE_UPGRADE_" + model));
            setConfigFile(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ap." + format.ToLower())));

            Add("AP_SYSTEM_NAME", () => new OctetString(name));
            Add("AP_MODEL_NAME", () => new OctetString(model));
            Add("AP_FIRMWARE_VERSION", () => new OctetString(firmware));
            Add("AP_OPERATION_MODE", () => new Integer32(1));
            Add("AP_MAC_ADDRESS1", () => new OctetString(mac));
            Add("AP_CURRENT_CHANNEL1", () => Channel(channels[0]));
            Add("AP_SUPPORT_CHANNEL1", () => new OctetString("1,2,3,4,5,6,7,8,9,10,11"));
            if (Value("RADIO_TYPE_" + model) == "2")
            {
                Add("AP_CURRENT_CHANNEL2", () => Channel(channels[1]));
                Add("AP_SUPPORT_CHANNEL2", () => new OctetString("36,40,44,48"));
            }
        }

        public void Start()
        {
            Run(Snmp);
            Run(() => Listen(21, Ftp));
            Run(() => Listen(int.Parse(cfg["AP_WEB_PORT"]), Http));
        }

        private string Value(string key)
        {
            string value;
            return cfg.TryGetValue(key, out value) ? value : "";
        }

        private void Add(string key, Func<AsnType> value)
        {
            if (cfg.ContainsKey(key))
            {
                oids[new Oid(cfg[key]).ToString()] = value;
            }
        }

        private static AsnType Channel(string channel)
        {
            int number;
            if (channel == "")
            {
                return new NoSuchInstance();
            }
            return int.TryParse(channel, out number) ? (AsnType)new Integer32(number) : new OctetString(channel);
        }

        /// <summary>Takes a configuration file; the channels it holds become the ones the AP reports.</summary>
        private void setConfigFile(byte[] data)
        {
            configFile = data;
            string text = Encoding.UTF8.GetString(data);
            for (int radio = 0; radio < 2; radio++)
            {
                Match match = Regex.Match(text, channelPatterns[format][radio], RegexOptions.Multiline);
                if (match.Success)
                {
                    channels[radio] = match.Groups[1].Value;
                }
            }
        }

        private static void Run(ThreadStart start)
        {
            new Thread(start) { IsBackground = true }.Start();
        }

        private void Listen(int port, Action<NetworkStream> session)
        {
            TcpListener listener = new TcpListener(ip, port);
            listener.Start();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Run(() =>
                {
                    try
                    {
                        using (client)
                        {
                            session(client.GetStream());
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(name + ": " + e.Message);
                    }
                });
            }
        }

        /// <summary>
        /// GET only. A wrong community gets no answer; an OID the AP does not hold gets noSuchObject (v2c)
        /// or error status noSuchName with the request's bindings (v1).
        /// </summary>
        private void Snmp()
        {
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.Bind(new IPEndPoint(ip, 161));
            byte[] buffer = new byte[65535];
            while (true)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int length = socket.ReceiveFrom(buffer, ref from);
                try
                {
                    bool v1 = SnmpPacket.GetProtocolVersion(buffer, length) == (int)SnmpVersion.Ver1;
                    SnmpPacket request = v1 ? (SnmpPacket)new SnmpV1Packet() : new SnmpV2Packet();
                    request.decode(buffer, length);
                    // Only GET requests get an answer. GetNext, GetBulk and Set are dropped with
                    // no reply, whereas an SNMP agent that follows the standard answers each of
                    // them, with an error status if nothing else, so a client sending them here
                    // waits until its timeout.
                    if (down || request.Pdu.Type != PduType.Get
                        || request.Community.ToString() != Value(v1 ? "SNMPV1_GET_COMMUNITY" : "SNMPV2_GET_COMMUNITY"))
                    {
                        continue;
                    }
                    SnmpPacket response = v1 ? (SnmpPacket)new SnmpV1Packet() : new SnmpV2Packet();
                    response.Community = request.Community;
                    response.Pdu = new Pdu(PduType.Response) { RequestId = request.Pdu.RequestId };
                    foreach (Vb vb in request.Pdu.VbList)
                    {
                        Func<AsnType> value;
                        if (oids.TryGetValue(vb.Oid.ToString(), out value))
                        {
                            response.Pdu.VbList.Add(new Vb(vb.Oid, value()));
                        }
                        else
                        {
                            // v1 has no exception values: the agent answers an object of the vendor's
                            // MIB that this model lacks with an empty string.
                            response.Pdu.VbList.Add(new Vb(vb.Oid, v1 ? (AsnType)new OctetString("") : new NoSuchObject()));
                        }
                    }
                    socket.SendTo(response.encode(), from);
                }
                catch (Exception)
                {
                    // Not an SNMP message: ignored, as an agent does.
                }
            }
        }

        /// <summary>Absolute form of path, taken from directory dir.</summary>
        private static string Resolve(string dir, string path)
        {
            List<string> parts = new List<string>();
            foreach (string part in ((path.StartsWith("/") ? "" : dir) + "/" + path).Split('/'))
            {
                if (part == ".." && parts.Count > 0)
                {
                    parts.RemoveAt(parts.Count - 1);
                }
                else if (part != "" && part != "." && part != "..")
                {
                    parts.Add(part);
                }
            }
            return "/" + string.Join("/", parts);
        }

        private bool IsDirectory(string dir)
        {
            return new[] { downloadPath, uploadPath, firmwarePath }.Any(path => path.StartsWith(dir.TrimEnd('/') + "/"));
        }

        /// <summary>
        /// Passive-mode FTP server with one user. The AP's configuration file is at its download path;
        /// STOR to the upload path replaces it, STOR of any other file is a firmware upgrade. Either reboots it.
        /// </summary>
        private void Ftp(NetworkStream stream)
        {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
            string login = null, dir = "/";
            bool loggedIn = false;
            TcpListener passive = null;
            writer.WriteLine("220 " + name + " FTP server ready");
            for (string line; (line = reader.ReadLine()) != null;)
            {
                int space = line.IndexOf(' ');
                string command = (space < 0 ? line : line.Substring(0, space)).ToUpperInvariant();
                string argument = space < 0 ? "" : line.Substring(space + 1);
                Console.WriteLine(name + " ftp: " + (command == "PASS" ? "PASS ***" : line));
                if (command == "USER")
                {
                    login = argument;
                    writer.WriteLine("331 Password required");
                }
                else if (command == "PASS")
                {
                    loggedIn = login == user && argument == password;
                    writer.WriteLine(loggedIn ? "230 Logged in" : "530 Login incorrect");
                }
                else if (command == "QUIT")
                {
                    writer.WriteLine("221 Goodbye");
                    break;
                }
                else if (!loggedIn)
                {
                    writer.WriteLine("530 Not logged in");
                }
                else if (command == "PWD" || command == "XPWD")
                {
                    writer.WriteLine("257 \"" + dir + "\" is the current directory");
                }
                else if (command == "CWD" || command == "CDUP")
                {
                    string target = Resolve(dir, command == "CDUP" ? ".." : argument);
                    bool exists = IsDirectory(target);
                    dir = exists ? target : dir;
                    writer.WriteLine(exists ? "250 Directory changed" : "550 No such directory");
                }
                else if (command == "PASV" || command == "EPSV")
                {
                    if (passive != null)
                    {
                        passive.Stop();
                    }
                    passive = new TcpListener(ip, 0);
                    passive.Start();
                    int port = ((IPEndPoint)passive.LocalEndpoint).Port;
                    writer.WriteLine(command == "PASV"
                        ? "227 Entering Passive Mode (" + ip.ToString().Replace('.', ',') + "," + (port >> 8) + "," + (port & 255) + ")"
                        : "229 Entering Extended Passive Mode (|||" + port + "|)");
                }
                else if (command == "SIZE")
                {
                    writer.WriteLine(Resolve(dir, argument) == downloadPath ? "213 " + configFile.Length : "550 No such file");
                }
                else if (command == "RETR" || command == "STOR")
                {
                    string path = Resolve(dir, argument);
                    if (command == "RETR" ? path != downloadPath : !IsDirectory(path.Substring(0, path.LastIndexOf('/') + 1)))
                    {
                        writer.WriteLine("550 No such file or directory");
                        continue;
                    }
                    if (passive == null || !passive.Server.Poll(10000000, SelectMode.SelectRead))
                    {
                        writer.WriteLine("425 Use PASV first");
                        continue;
                    }
                    writer.WriteLine("150 Opening BINARY mode data connection");
                    MemoryStream data = new MemoryStream();
                    using (TcpClient client = passive.AcceptTcpClient())
                    {
                        if (command == "RETR")
                        {
                            client.GetStream().Write(configFile, 0, configFile.Length);
                        }
                        else
                        {
                            client.GetStream().CopyTo(data);
                        }
                    }
                    passive.Stop();
                    passive = null;
                    writer.WriteLine("226 Transfer complete");
                    if (command == "STOR")
                    {
                        Stored(path, data.ToArray());
                    }
                }
                else if (new[] { "TYPE", "MODE", "STRU", "NOOP", "OPTS", "ALLO" }.Contains(command))
                {
                    writer.WriteLine("200 OK");
                }
                else if (command == "SYST")
                {
                    writer.WriteLine("215 UNIX Type: L8");
                }
                else
                {
                    // PORT and EPRT land here with 502, though RFC 959 lists PORT among the
                    // commands every server must take, so only passive transfers work. LIST, NLST,
                    // DELE, MKD and the other file commands are refused the same way.
                    writer.WriteLine("502 Command not implemented");
                }
            }
            if (passive != null)
            {
                passive.Stop();
            }
        }

        /// <summary>
        /// A configuration gives the AP its channels; a firmware file gives it the version named on its
        /// first line (a text file), else in its file name. Then the AP reboots.
        /// </summary>
        private void Stored(string path, byte[] data)
        {
            if (path == uploadPath)
            {
                setConfigFile(data);
            }
            else
            {
                byte[] line = data.Take(64).TakeWhile(b => b != '\r' && b != '\n').ToArray();
                firmware = line.Length > 0 && line.All(b => b >= 0x20 && b < 0x7F)
                    ? Encoding.ASCII.GetString(line).Trim() : Path.GetFileNameWithoutExtension(path);
            }
            Run(() =>
            {
                Thread.Sleep(1000);
                Console.WriteLine(name + ": rebooting, firmware " + firmware + ", channels " + string.Join("/", channels));
                down = true;
                IpAddress("del");
                Thread.Sleep(6000);
                IpAddress("add");
                down = false;
                Console.WriteLine(name + ": up");
            });
        }

        private void IpAddress(string action)
        {
            using (Process process = Process.Start(new ProcessStartInfo("ip", "addr " + action + " " + ip + "/32 dev " + device) { UseShellExecute = false }))
            {
                process.WaitForExit();
            }
        }

        /// <summary>A plain page naming the AP.</summary>
        private void Http(NetworkStream stream)
        {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            while (!string.IsNullOrEmpty(reader.ReadLine()))
            {
            }
            byte[] body = Encoding.UTF8.GetBytes("<html><head><title>" + name + "</title></head><body><h1>" + name + "</h1><p>Model " + model
                + ", firmware " + firmware + ", IP " + ip + "</p></body></html>\n");
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Type: text/html; charset=utf-8\r\nContent-Length: " + body.Length
                + "\r\nConnection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(body, 0, body.Length);
        }
    }
}
