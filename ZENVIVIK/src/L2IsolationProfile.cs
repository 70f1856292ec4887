/*
 * Holds a layer-2 isolation setting as one semicolon-separated string of MAC addresses, alongside
 * the fields ProfileTemplate keeps. A profile can be built with defaults, copied through clone, or
 * read from a BinaryReader. save writes the base fields first and then the list, which is the same
 * order the reading constructor uses.
 */
using System.IO;

namespace ZENVIVIK
{
    public class L2IsolationProfile : ProfileTemplate
    {
        public const string MAC_SEPARATOR = ";";
        public const string MAC_DEFAULT = "00:00:00:00:00:00";
        public const int MAC_LIST_SIZE = 32;
        private string macList;

        public L2IsolationProfile()
        {
            this.macList = string.Empty;
            for (int i = 0; i < MAC_LIST_SIZE; i++)
            {
                this.macList += MAC_DEFAULT + MAC_SEPARATOR;
            }
            // The loop leaves a trailing separator. Dropping the last character gives 32 default
            // entries joined by 31 semicolons: 32 * 18 - 1 = 575 characters.
            this.macList = this.macList.Substring(0, this.macList.Length - 1);	
        }
        
        private L2IsolationProfile(L2IsolationProfile profile) : base(profile)
        {
            this.macList = profile.macList;
        }

        public L2IsolationProfile(BinaryReader br) : base(br)
        {
            this.macList = br.ReadString();
        }

        public string getMACList()
        {
            return this.macList;
        }

        public void setMACList(string macList)
        {
            // The list is stored as given, with no check of entry count or address format.
            this.macList = macList;
        }

        public override bool isSameContent(object obj)
        {
            L2IsolationProfile o = obj as L2IsolationProfile;
            if (o != null)
            {
                // The strings are compared with ordinal equality, and only after the base content
                // has matched.
                if (base.isSameContent(obj) && this.macList == o.macList)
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
            bw.Write(this.macList);
        }

        public override ProfileTemplate clone()
        {
            L2IsolationProfile profile = new L2IsolationProfile(this);
            return profile;
        }
    }
}
