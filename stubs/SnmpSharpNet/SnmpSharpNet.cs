// A stand-in for the SnmpSharpNet library, written from its callers in ZENVIVIK: SNMP v1/v2c
// messages really encoded and decoded in BER, and a UDP client that sends a GET and waits for the reply.
//
// Public API (also used by the access-point stand-in in stubs/AccessPoint):
//   SnmpVersion { Ver1 = 0, Ver2 = 1, Ver3 = 3 }       the number a message carries
//   PduType { Get = 0xA0, Response = 0xA2 }
//   SnmpConstants.SMI_NOSUCHOBJECT (0x80), SMI_NOSUCHINSTANCE (0x81)
//   AsnType: byte Type, ToString(); values Integer32(int), OctetString(string | byte[]),
//     Oid(string), NoSuchObject, NoSuchInstance
//   Vb(Oid, AsnType) .Oid .Value;  VbCollection : List<Vb> with Add(string oid)
//   Pdu(PduType) .Type .RequestId .ErrorStatus .VbList;  Pdu.GetPdu(VbCollection) is a GET
//   SnmpPacket .Community (OctetString) .Pdu; int decode(byte[] buf, int len); byte[] encode();
//     static int GetProtocolVersion(byte[] buf, int len);  concrete: SnmpV1Packet, SnmpV2Packet
//   AgentParameters(SnmpVersion, OctetString) : IAgentParameters
//   UdpTarget(IPAddress peer, int port, int timeoutMs, int retry) .Request(Pdu, IAgentParameters) .Close() .Dispose()
namespace SnmpSharpNet
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;

    public enum SnmpVersion { Ver1 = 0, Ver2 = 1, Ver3 = 3 }

    /// <summary>
    /// Only Get and Response are named here; the library also defines GetNext, Set, GetBulk, trap,
    /// inform and report types. Pdu.decode casts any other tag byte to this enum and reads it with
    /// the Get layout.
    /// </summary>
    public enum PduType { Get = 0xA0, Response = 0xA2 }

    public static class SnmpConstants
    {
        public const byte SMI_NOSUCHOBJECT = 0x80;
        public const byte SMI_NOSUCHINSTANCE = 0x81;
    }

    /// <summary>BER type-length-value helpers.</summary>
    internal static class Ber
    {
        internal static byte[] Tlv(byte type, params byte[][] parts)
        {
            byte[] content = parts.SelectMany(p => p).ToArray();
            List<byte> length = new List<byte>();
            for (int n = content.Length; n > 0 || length.Count == 0; n >>= 8)
            {
                length.Insert(0, (byte)n);
            }
            if (content.Length >= 0x80)
            {
                length.Insert(0, (byte)(0x80 | length.Count));
            }
            return new[] { type }.Concat(length).Concat(content).ToArray();
        }

        /// <summary>Reads one TLV at pos; returns its type, with its content in start/len, and moves pos past it.</summary>
        internal static byte Read(byte[] buf, ref int pos, int end, out int start, out int len)
        {
            if (pos + 2 > end)
            {
                throw new FormatException("BER: message too short");
            }
            byte type = buf[pos++];
            len = buf[pos++];
            if (len >= 0x80)
            {
                int count = len & 0x7F;
                len = 0;
                while (count-- > 0 && pos < end)
                {
                    len = (len << 8) | buf[pos++];
                }
            }
            start = pos;
            pos += len;
            if (len < 0 || pos > end)
            {
                throw new FormatException("BER: length beyond message");
            }
            return type;
        }

        internal static byte[] Int(int value)
        {
            byte[] b = BitConverter.GetBytes(value).Reverse().ToArray();
            int skip = 0;
            while (skip < 3 && ((b[skip] == 0 && b[skip + 1] < 0x80) || (b[skip] == 0xFF && b[skip + 1] >= 0x80)))
            {
                skip++;
            }
            return b.Skip(skip).ToArray();
        }

        internal static int ReadInt(byte[] buf, ref int pos, int end)
        {
            int start, len;
            if (Read(buf, ref pos, end, out start, out len) != 0x02)
            {
                throw new FormatException("BER: integer expected");
            }
            return ((Integer32)AsnType.Decode(0x02, buf, start, len)).Value;
        }
    }

    public abstract class AsnType
    {
        public byte Type { get; protected set; }

        internal abstract byte[] Content();

        internal byte[] encode()
        {
            return Ber.Tlv(Type, Content());
        }

        internal static AsnType Decode(byte type, byte[] buf, int start, int len)
        {
            byte[] data = new byte[len];
            Array.Copy(buf, start, data, 0, len);
            switch (type)
            {
                case 0x02:
                    int value = len > 0 && data[0] >= 0x80 ? -1 : 0;
                    foreach (byte b in data)
                    {
                        value = (value << 8) | b;
                    }
                    return new Integer32(value);
                case 0x04: return new OctetString(data);
                case 0x05: return new Null();
                case 0x06: return new Oid(data);
                case SnmpConstants.SMI_NOSUCHOBJECT: return new NoSuchObject();
                case SnmpConstants.SMI_NOSUCHINSTANCE: return new NoSuchInstance();
                // Only INTEGER, OCTET STRING, NULL, OBJECT IDENTIFIER and the two exception tags
                // decode. Types the library also reads, such as IpAddress, Counter32, Gauge32,
                // TimeTicks, Counter64 and endOfMibView, throw FormatException here, and that
                // fails the whole message.
                default: throw new FormatException("BER: unknown type " + type);
            }
        }
    }

    public class Integer32 : AsnType
    {
        /// <summary>
        /// Value is internal in this stub but public in the library, so code outside the stub can
        /// read the number only through ToString.
        /// </summary>
        internal int Value { get; set; }

        public Integer32(int value)
        {
            Type = 0x02;
            Value = value;
        }

        internal override byte[] Content()
        {
            return Ber.Int(Value);
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }

    public class OctetString : AsnType
    {
        private byte[] data;

        public OctetString(string value) : this(Encoding.UTF8.GetBytes(value)) { }

        public OctetString(byte[] data)
        {
            Type = 0x04;
            this.data = data;
        }

        internal override byte[] Content()
        {
            return data;
        }

        /// <summary>Text when every byte is printable, else the bytes as upper-case hex separated by spaces.</summary>
        public override string ToString()
        {
            if (data.All(b => (b >= 0x20 && b < 0x7F) || b == '\t' || b == '\r' || b == '\n'))
            {
                return Encoding.UTF8.GetString(data);
            }
            return string.Join(" ", data.Select(b => b.ToString("X2")));
        }
    }

    public class Oid : AsnType
    {
        private uint[] parts;

        public Oid(string dotted) : this(Array.ConvertAll(dotted.Trim().Trim('.').Split('.'), uint.Parse)) { }

        private Oid(uint[] parts)
        {
            Type = 0x06;
            this.parts = parts;
        }

        internal Oid(byte[] content)
        {
            Type = 0x06;
            List<uint> list = new List<uint>();
            uint n = 0;
            foreach (byte b in content)
            {
                n = (n << 7) | (uint)(b & 0x7F);
                if (b < 0x80)
                {
                    if (list.Count == 0)
                    {
                        list.Add(Math.Min(n / 40, 2));
                        n -= list[0] * 40;
                    }
                    list.Add(n);
                    n = 0;
                }
            }
            parts = list.ToArray();
        }

        internal override byte[] Content()
        {
            List<byte> content = new List<byte>();
            IEnumerable<uint> subs = parts.Length < 2 ? parts : new[] { parts[0] * 40 + parts[1] }.Concat(parts.Skip(2));
            foreach (uint sub in subs)
            {
                List<byte> b = new List<byte> { (byte)(sub & 0x7F) };
                for (uint n = sub >> 7; n > 0; n >>= 7)
                {
                    b.Insert(0, (byte)(0x80 | (n & 0x7F)));
                }
                content.AddRange(b);
            }
            return content.ToArray();
        }

        public override string ToString()
        {
            return string.Join(".", parts);
        }
    }

    public class Null : AsnType
    {
        internal Null() : this(0x05) { }

        protected Null(byte type)
        {
            Type = type;
        }

        internal override byte[] Content()
        {
            return new byte[0];
        }

        public override string ToString()
        {
            return "Null";
        }
    }

    /// <summary>SNMPv2 exception value: the agent has no such object.</summary>
    public class NoSuchObject : Null
    {
        public NoSuchObject() : base(SnmpConstants.SMI_NOSUCHOBJECT) { }

        public override string ToString()
        {
            return "noSuchObject";
        }
    }

    /// <summary>SNMPv2 exception value: the object has no such instance.</summary>
    public class NoSuchInstance : Null
    {
        public NoSuchInstance() : base(SnmpConstants.SMI_NOSUCHINSTANCE) { }

        public override string ToString()
        {
            return "noSuchInstance";
        }
    }

    /// <summary>Variable binding: an OID and its value (Null in a request).</summary>
    public class Vb
    {
        public Oid Oid { get; set; }
        public AsnType Value { get; set; }

        public Vb(Oid oid, AsnType value)
        {
            Oid = oid;
            Value = value;
        }

        internal Vb(Oid oid) : this(oid, new Null()) { }

        internal Vb(string oid) : this(new Oid(oid)) { }
    }

    /// <summary>
    /// Derived from List&lt;Vb&gt; in this stub; in the library, VbCollection is itself an AsnType.
    /// </summary>
    public class VbCollection : List<Vb>
    {
        public void Add(string oid)
        {
            Add(new Vb(oid));
        }
    }

    public class Pdu
    {
        public PduType Type { get; set; }
        public int RequestId { get; set; }
        public int ErrorStatus { get; set; }
        /// <summary>
        /// ErrorIndex is internal here but public in the library.
        /// </summary>
        internal int ErrorIndex { get; set; }
        public VbCollection VbList { get; private set; }

        public Pdu(PduType type)
        {
            Type = type;
            VbList = new VbCollection();
        }

        /// <summary>A GET request for the OIDs of the collection.</summary>
        public static Pdu GetPdu(VbCollection vbs)
        {
            Pdu pdu = new Pdu(PduType.Get);
            foreach (Vb vb in vbs)
            {
                pdu.VbList.Add(new Vb(vb.Oid));
            }
            return pdu;
        }

        internal byte[] encode()
        {
            byte[] list = Ber.Tlv(0x30, VbList.Select(vb => Ber.Tlv(0x30, vb.Oid.encode(), vb.Value.encode())).ToArray());
            return Ber.Tlv((byte)Type, Ber.Tlv(0x02, Ber.Int(RequestId)), Ber.Tlv(0x02, Ber.Int(ErrorStatus)), Ber.Tlv(0x02, Ber.Int(ErrorIndex)), list);
        }

        internal static Pdu decode(byte[] buf, ref int pos, int end)
        {
            int start, len, listEnd;
            Pdu pdu = new Pdu((PduType)Ber.Read(buf, ref pos, end, out start, out len));
            pos = start;
            pdu.RequestId = Ber.ReadInt(buf, ref pos, end);
            pdu.ErrorStatus = Ber.ReadInt(buf, ref pos, end);
            pdu.ErrorIndex = Ber.ReadInt(buf, ref pos, end);
            Ber.Read(buf, ref pos, end, out start, out len);
            for (pos = start, listEnd = start + len; pos < listEnd;)
            {
                int vbPos, vbLen;
                Ber.Read(buf, ref pos, listEnd, out vbPos, out vbLen);
                int vbEnd = vbPos + vbLen;
                if (Ber.Read(buf, ref vbPos, vbEnd, out start, out len) != 0x06)
                {
                    throw new FormatException("BER: OID expected");
                }
                Oid oid = (Oid)AsnType.Decode(0x06, buf, start, len);
                byte type = Ber.Read(buf, ref vbPos, vbEnd, out start, out len);
                pdu.VbList.Add(new Vb(oid, AsnType.Decode(type, buf, start, len)));
            }
            return pdu;
        }
    }

    /// <summary>An SNMP message: version, community and one PDU.</summary>
    public abstract class SnmpPacket
    {
        internal SnmpVersion Version { get; private set; }
        public OctetString Community { get; set; }
        public Pdu Pdu { get; set; }

        protected SnmpPacket(SnmpVersion version)
        {
            Version = version;
            Community = new OctetString("public");
            Pdu = new Pdu(PduType.Get);
        }

        public byte[] encode()
        {
            return Ber.Tlv(0x30, Ber.Tlv(0x02, Ber.Int((int)Version)), Community.encode(), Pdu.encode());
        }

        /// <summary>Reads a message of this packet's version; throws on anything else. Returns the length read.</summary>
        public int decode(byte[] buf, int len)
        {
            int pos = 0, start, length;
            Ber.Read(buf, ref pos, len, out start, out length);
            int end = pos;
            pos = start;
            if (Ber.ReadInt(buf, ref pos, end) != (int)Version)
            {
                throw new FormatException("SNMP: not a " + Version + " message");
            }
            if (Ber.Read(buf, ref pos, end, out start, out length) != 0x04)
            {
                throw new FormatException("SNMP: community expected");
            }
            Community = (OctetString)AsnType.Decode(0x04, buf, start, length);
            Pdu = Pdu.decode(buf, ref pos, end);
            return end;
        }

        /// <summary>The version number a message carries (compare with (int)SnmpVersion).</summary>
        public static int GetProtocolVersion(byte[] buf, int len)
        {
            int pos = 0, start, length;
            Ber.Read(buf, ref pos, len, out start, out length);
            return Ber.ReadInt(buf, ref start, pos);
        }
    }

    public class SnmpV1Packet : SnmpPacket
    {
        public SnmpV1Packet() : base(SnmpVersion.Ver1) { }
    }

    public class SnmpV2Packet : SnmpPacket
    {
        public SnmpV2Packet() : base(SnmpVersion.Ver2) { }
    }

    public interface IAgentParameters
    {
        SnmpVersion Version { get; }
        OctetString Community { get; }
    }

    public class AgentParameters : IAgentParameters
    {
        public SnmpVersion Version { get; private set; }
        public OctetString Community { get; private set; }

        public AgentParameters(SnmpVersion version, OctetString community)
        {
            Version = version;
            Community = community;
        }
    }

    /// <summary>SNMP agent reached over UDP.</summary>
    public class UdpTarget : IDisposable
    {
        protected Socket _socket;
        private IPAddress peer;
        private int timeout;
        private int retry;
        private static Random random = new Random();

        public int Port { get; set; }

        public UdpTarget(IPAddress peer, int port, int timeout, int retry)
        {
            this.peer = peer;
            Port = port;
            this.timeout = timeout;
            this.retry = retry;
        }

        /// <summary>
        /// Sends the request (opening a socket if none is open), waits timeout ms for the reply with the
        /// same request id, sends again up to retry times, then throws. Returns an SnmpV1Packet for Ver1
        /// and an SnmpV2Packet otherwise.
        /// </summary>
        public SnmpPacket Request(Pdu pdu, IAgentParameters agentParameters)
        {
            if (_socket == null)
            {
                _socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            }
            // Any version but Ver1, Ver3 included, is sent as a v2c message. The stub has no
            // SNMPv3, which the library handles through SecureAgentParameters.
            SnmpPacket packet = agentParameters.Version == SnmpVersion.Ver1 ? (SnmpPacket)new SnmpV1Packet() : new SnmpV2Packet();
            packet.Community = agentParameters.Community;
            packet.Pdu = pdu;
            lock (random)
            {
                pdu.RequestId = random.Next(1, int.MaxValue);
            }
            byte[] message = packet.encode();
            byte[] inbuf = new byte[65535];
            for (int attempt = 0; attempt <= retry; attempt++)
            {
                _socket.SendTo(message, new IPEndPoint(peer, Port));
                DateTime deadline = DateTime.Now.AddMilliseconds(timeout);
                for (TimeSpan left; (left = deadline - DateTime.Now) > TimeSpan.Zero;)
                {
                    if (!_socket.Poll((int)left.TotalMilliseconds * 1000, SelectMode.SelectRead))
                    {
                        break;
                    }
                    EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    int len = _socket.ReceiveFrom(inbuf, ref from);
                    SnmpPacket reply = agentParameters.Version == SnmpVersion.Ver1 ? (SnmpPacket)new SnmpV1Packet() : new SnmpV2Packet();
                    try
                    {
                        reply.decode(inbuf, len);
                    }
                    catch (FormatException)
                    {
                        continue;
                    }
                    if (((IPEndPoint)from).Address.Equals(peer) && reply.Pdu.RequestId == pdu.RequestId)
                    {
                        return reply;
                    }
                }
            }
            // The library reports exhausted retries with its own SnmpException, not
            // TimeoutException, so a catch written for one does not catch the other.
            throw new TimeoutException("SNMP: no reply from " + peer + " after " + (retry + 1) + " attempts");
        }

        public void Close()
        {
            if (_socket != null)
            {
                _socket.Close();
                _socket = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}
