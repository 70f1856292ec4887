/*
 * Wraps one native AP record held through the ap pointer. The constructor has Module1.AP_New
 * allocate and fill the record. Each getter turns one of its string handles back into a managed
 * string, and each setter replaces a handle through Module1.setString, which frees the old string
 * first. Firmware goes through AP_setFirmwareVersion instead, so the stored version stays in step
 * with the text.
 */
namespace wrapper
{
    public unsafe partial class AP
    {
        public AP(string systemName, string model, string ip, string mac, string firmware, string channel)
        {
            // Username, password and both support channels start as empty strings, not null.
            this.ap = Module1.AP_New(systemName, model, ip, mac, firmware, channel);
        }

        public string getSystemName()
        {
            return Module1.getString(this.ap->systemName);
        }

        /// <summary>
        /// The model name.
        /// </summary>
        public string getName()
        {
            return Module1.getString(this.ap->model);
        }

        public string getIP()
        {
            return Module1.getString(this.ap->ip);
        }

        public string getMAC()
        {
            return Module1.getString(this.ap->mac);
        }

        public string getChannel()
        {
            return Module1.getString(this.ap->channel);
        }

        public void setChannel(string channel)
        {
            // The previous channel string is freed before the new one is stored, so nothing else
            // may keep using the old handle.
            Module1.setString(ref this.ap->channel, channel);
        }

        public string getFirmwareVersion()
        {
            return Module1.getString(this.ap->firmware);
        }

        /// <summary>
        /// Also sets the version that getVersion returns.
        /// </summary>
        public void setFirmwareVersion(string firmware)
        {
            Module1.AP_setFirmwareVersion(this.ap, firmware);
        }

        public string getUsername()
        {
            return Module1.getString(this.ap->username);
        }

        public void setUsername(string username)
        {
            Module1.setString(ref this.ap->username, username);
        }

        public string getPassword()
        {
            // Gives null only if a null was stored through setPassword, since AP_New starts it as
            // an empty string.
            return Module1.getString(this.ap->password);
        }

        public void setPassword(string password)
        {
            Module1.setString(ref this.ap->password, password);
        }

        public string getSupportChannel1()
        {
            return Module1.getString(this.ap->supportChannel1);
        }

        public void setSupportChannel1(string channel)
        {
            Module1.setString(ref this.ap->supportChannel1, channel);
        }

        public string getSupportChannel2()
        {
            return Module1.getString(this.ap->supportChannel2);
        }

        public void setSupportChannel2(string channel)
        {
            Module1.setString(ref this.ap->supportChannel2, channel);
        }
    }
}
