namespace wrapper
{
    public unsafe partial class IP
    {
        /// <summary>
        /// Takes a dotted IPv4 address; anything else throws FormatException or OverflowException.
        /// </summary>
        public IP(string ip)
        {
            this.ip = Module1.IP_New(ip);
        }

        private IP(selsavo.IP* ip)
        {
            this.ip = ip;
        }

        /// <summary>
        /// The following address; 255 carries into the byte above.
        /// </summary>
        public IP getNextIP()
        {
            return new IP(Module1.IP_getNextIP(this.ip));
        }

        public string toString()
        {
            return Module1.IP_toString(this.ip);
        }
    }
}
