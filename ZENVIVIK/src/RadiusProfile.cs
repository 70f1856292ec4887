/*
 * Holds RADIUS settings for a primary and a secondary server: an active flag, an address string,
 * an authentication port and a secret for each, alongside the ProfileTemplate fields. Setters
 * check ports against 1 to 65535 and secrets against a length of 1 to 64. Addresses come from
 * wrapper.IP or are reset to 0.0.0.0. save writes the base fields and then the eight values in a
 * fixed order, which the BinaryReader constructor reads back one for one.
 */
using System;
using System.IO;

namespace ZENVIVIK
{
    public class RADIUSProfile : ProfileTemplate
    {
        public const bool ACTIVE_SERVER_DEFAULT = false;
        public const string SERVER_ADDRESS_DEFAULT = "0.0.0.0";
        public const int PORT_DEFAULT = 1812;
        public const int PORT_MINIMUM = 1;
        public const int PORT_MAXIMUM = 65535;
        /// <summary>
        /// This is the starting secret for both servers. It is also the value both secret getters
        /// return in place of a blank stored secret.
        /// </summary>
        public const string SECRET_STRING_DEFAULT = "password";
        /// <summary>
        /// These bounds are used by both secret setters, and an empty string bypasses them.
        /// </summary>
        public const int SECRET_STRING_LENGTH_MIN = 1;
        public const int SECRET_STRING_LENGTH_MAX = 64;
        /// <summary>
        /// Primary server settings; the secondary fields below mirror them one for one.
        /// </summary>
        private bool activePrimaryServer;
        private string primaryServerAddress;
        private int primaryAuthPort;
        private string primarySecret;

        private bool activeSecondaryServer;
        private string secondaryServerAddress;
        private int secondaryAuthPort;
        private string secondarySecret;


        public RADIUSProfile()
        {
            this.activePrimaryServer = ACTIVE_SERVER_DEFAULT;
            this.primaryServerAddress = SERVER_ADDRESS_DEFAULT;
            this.primaryAuthPort = PORT_DEFAULT;
            this.primarySecret = SECRET_STRING_DEFAULT;

            this.activeSecondaryServer = ACTIVE_SERVER_DEFAULT;
            this.secondaryServerAddress = SERVER_ADDRESS_DEFAULT;
            this.secondaryAuthPort = PORT_DEFAULT;
            this.secondarySecret = SECRET_STRING_DEFAULT;
        }

        /// <summary>
        /// Used by clone. Every field is a value type or an immutable string, so copying the
        /// references gives an independent profile.
        /// </summary>
        private RADIUSProfile(RADIUSProfile profile) : base(profile)
        {
            this.activePrimaryServer = profile.activePrimaryServer;
            this.primaryServerAddress = profile.primaryServerAddress;
            this.primaryAuthPort = profile.primaryAuthPort;
            this.primarySecret = profile.primarySecret;

            this.activeSecondaryServer = profile.activeSecondaryServer;
            this.secondaryServerAddress = profile.secondaryServerAddress;
            this.secondaryAuthPort = profile.secondaryAuthPort;
            this.secondarySecret = profile.secondarySecret;
        }

        /// <summary>
        /// The base fields are read first through the base constructor, then the primary and
        /// secondary values. Each block is read as bool, string, Int32, string. Order and types
        /// must match save exactly, or every later field is misread.
        /// </summary>
        public RADIUSProfile(BinaryReader br) : base(br)
        {
            this.activePrimaryServer = br.ReadBoolean();
            this.primaryServerAddress = br.ReadString();
            this.primaryAuthPort = br.ReadInt32();
            this.primarySecret = br.ReadString();

            this.activeSecondaryServer = br.ReadBoolean();
            this.secondaryServerAddress = br.ReadString();
            this.secondaryAuthPort = br.ReadInt32();
            this.secondarySecret = br.ReadString();
        }

        public bool getActivePrimaryServer()
        {
            return this.activePrimaryServer;
        }

        public string getPrimaryServerAddress()
        {
            return this.primaryServerAddress;
        }

        public int getPrimaryAuthPort()
        {
            return this.primaryAuthPort;
        }

        public string getPrimarySecret()
        {
            // A null, empty or whitespace secret is reported as the default secret;
            // setPrimarySecret allows an empty one. The stored field itself stays blank.
            if (!string.IsNullOrWhiteSpace(this.primarySecret))
            {
                return this.primarySecret;
            }
            return SECRET_STRING_DEFAULT;
        }

        public bool getActiveSecondaryServer()
        {
            return this.activeSecondaryServer;
        }

        public string getSecondaryServerAddress()
        {
            return this.secondaryServerAddress;
        }

        public int getSecondaryAuthPort()
        {
            return this.secondaryAuthPort;
        }

        public string getSecondarySecret()
        {
            // Same fallback as getPrimarySecret, applied to the secondary server.
            if (!string.IsNullOrWhiteSpace(this.secondarySecret))
            {
                return this.secondarySecret;
            }
            return SECRET_STRING_DEFAULT;
        }

        public void setActivePrimaryServer(bool activePrimaryServer)
        {
            this.activePrimaryServer = activePrimaryServer;
        }

        public void setPrimaryServerAddress()
        {
            this.primaryServerAddress = SERVER_ADDRESS_DEFAULT;
        }
        
        public void setPrimaryServerAddress(wrapper.IP primaryServerAddress)
        {
            // Only the text from wrapper.IP.toString is kept; the IP object is not stored.
            this.primaryServerAddress = primaryServerAddress.toString();
        }

        public void setPrimaryAuthPort(int primaryAuthPort)
        {
            // The range is inclusive: 1 and 65535 are accepted. 0 or 65536 throws and leaves the
            // old port in place.
            if (primaryAuthPort >= PORT_MINIMUM && primaryAuthPort <= PORT_MAXIMUM)
            {
                this.primaryAuthPort = primaryAuthPort;
            }
            else
            {
                throw new System.ArgumentException("Radius profile : primary authentication port must be a value between " +
                                                    PORT_MINIMUM + " and " + PORT_MAXIMUM);
            }
        }

        public void setPrimarySecret(string primarySecret)
        {
            // An empty secret is accepted as a way to clear it, skipping the length check.
            // getPrimarySecret then returns the default.
            if (primarySecret == string.Empty)
            {
                this.primarySecret = primarySecret;
                return;
            }

            // Otherwise the length must be 1 to 64 characters. A 65-character secret throws and
            // the previous secret is kept.
            if (primarySecret.Length >= SECRET_STRING_LENGTH_MIN && primarySecret.Length <= SECRET_STRING_LENGTH_MAX)
            {
                this.primarySecret = primarySecret;
            }
            else
            {
                throw new System.ArgumentException("Radius profile : primary secret must be a string with length between " +
                                                    SECRET_STRING_LENGTH_MIN + " and " + SECRET_STRING_LENGTH_MAX);
            }
        }

        public void setActiveSecondaryServer(bool activeSecondaryServer)
        {
            this.activeSecondaryServer = activeSecondaryServer;
        }

        public void setSecondaryServerAddress()
        {
            this.secondaryServerAddress = SERVER_ADDRESS_DEFAULT;
        }
        
        public void setSecondaryServerAddress(wrapper.IP secondaryServerAddress)
        {
            this.secondaryServerAddress = secondaryServerAddress.toString();
        }

        public void setSecondaryAuthPort(int secondaryAuthPort)
        {
            // Same inclusive 1 to 65535 rule as the primary port.
            if (secondaryAuthPort >= PORT_MINIMUM && secondaryAuthPort <= PORT_MAXIMUM)
            {
                this.secondaryAuthPort = secondaryAuthPort;
            }
            else
            {
                throw new System.ArgumentException("Radius profile : secondary authentication port must be a value between " +
                                                    PORT_MINIMUM + " and " + PORT_MAXIMUM);
            }
        }

        public void setSecondarySecret(string secondarySecret)
        {
            // Mirrors setPrimarySecret: an empty string clears the secret, and any other value
            // must be 1 to 64 characters.
            if (secondarySecret == string.Empty)
            {
                this.secondarySecret = secondarySecret;
                return;
            }

            if (secondarySecret.Length >= SECRET_STRING_LENGTH_MIN && secondarySecret.Length <= SECRET_STRING_LENGTH_MAX)
            {
                this.secondarySecret = secondarySecret;
            }
            else
            {
                throw new System.ArgumentException("Radius profile : secondary secret must be a string with length between " +
                                                    SECRET_STRING_LENGTH_MIN + " and " + SECRET_STRING_LENGTH_MAX);
            }
        }

        public override bool isSameContent(object obj)
        {
            RADIUSProfile o = obj as RADIUSProfile;
            if (o != null)
            {
                // The raw stored secrets are compared, not the getters' fallback. A blank secret
                // and the default secret therefore count as different content.
                if (base.isSameContent(obj) && this.activePrimaryServer == o.activePrimaryServer &&
                    this.primaryServerAddress == o.primaryServerAddress && this.primaryAuthPort == o.primaryAuthPort &&
                    this.primarySecret == o.primarySecret && this.activeSecondaryServer == o.activeSecondaryServer &&
                    this.secondaryServerAddress == o.secondaryServerAddress && this.secondaryAuthPort == o.secondaryAuthPort &&
                    this.secondarySecret == o.secondarySecret)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public override void save(BinaryWriter bw)
        {
            base.save(bw);
            // The field order here must stay in step with the BinaryReader constructor. A new
            // field has to be added at the same position in both.
            bw.Write(this.activePrimaryServer);
            bw.Write(this.primaryServerAddress);
            bw.Write(this.primaryAuthPort);
            bw.Write(this.primarySecret);
            bw.Write(this.activeSecondaryServer);
            bw.Write(this.secondaryServerAddress);
            bw.Write(this.secondaryAuthPort);
            bw.Write(this.secondarySecret);
        }

        public override ProfileTemplate clone()
        {
            RADIUSProfile profile = new RADIUSProfile(this);
            return profile;
        }
    }
}
