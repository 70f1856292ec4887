/*
 * Holds a MAC filtering setting, made of an access control type string and a semicolon-separated
 * MAC list, alongside the ProfileTemplate fields. Instances come from the default constructor,
 * from clone, or from a BinaryReader. save writes the base fields, then the access control type,
 * then the list, which is the order the reading constructor reads them.
 */
using System;
using System.IO;

namespace ZENVIVIK
{
    public class MACFilteringProfile : ProfileTemplate
    {
        public const string MAC_SEPARATOR = ";";
        public const string ACCESS_CONTROL_DEFAULT = "Disable";

        public const string ACCESS_CONTROL_DISABLE = "Disable";
        public const string ACCESS_CONTROL_ALLOW = "Allow";
        public const string ACCESS_CONTROL_DENY = "Deny";

        public const string MAC_DEFAULT = "00:00:00:00:00:00";
        public const int MAC_LIST_SIZE = 128;
        private string accessControlType;
        private string macList;

        public MACFilteringProfile()
        {
            this.accessControlType = ACCESS_CONTROL_DEFAULT;
            this.macList = string.Empty;
            for (int i = 0; i < MAC_LIST_SIZE; i++)
            {
                this.macList += MAC_DEFAULT + MAC_SEPARATOR;
            }
            // Removing the trailing separator leaves 128 default entries and 127 semicolons: 128 *
            // 18 - 1 = 2303 characters.
            this.macList = this.macList.Substring(0, this.macList.Length - 1);	
        }

        private MACFilteringProfile(MACFilteringProfile profile) : base(profile)
        {
            this.accessControlType = profile.accessControlType;
            this.macList = profile.macList;
        }

        public MACFilteringProfile(BinaryReader br) : base(br)
        {
            this.accessControlType = br.ReadString();
            this.macList = br.ReadString();
        }

        public string getAccessControlType()
        {
            return this.accessControlType;
        }

        public string getMACList()
        {
            return this.macList;
        }

        public void setAccessControlType(string accessControlType)
        {
            // Only empty or whitespace-only values are rejected. The value is not checked against
            // the Disable, Allow and Deny constants, and it is stored untrimmed.
            if (!string.IsNullOrWhiteSpace(accessControlType.Trim()))
            {
                this.accessControlType = accessControlType;
            }
            else
            {
                throw new System.ArgumentException("MAC filtering profile : access control type cannot be null or empty");
            }
        }

        public void setMACList(string macList)
        {
            this.macList = macList;
        }

        public override bool isSameContent(object obj)
        {
            MACFilteringProfile o = obj as MACFilteringProfile;
            if (o != null)
            {
                // The result is true only when the other object is a MACFilteringProfile with
                // equal base content and both strings are equal by ordinal comparison. Any other
                // type, or null, gives false.
                if (base.isSameContent(obj) && this.accessControlType == o.accessControlType && this.macList == o.macList)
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
            bw.Write(this.accessControlType);
            bw.Write(this.macList);
        }

        public override ProfileTemplate clone()
        {
            MACFilteringProfile profile = new MACFilteringProfile(this);
            return profile;
        }
    }
}
