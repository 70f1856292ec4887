/*
 * Reads an L2 isolation profile block one command line at a time into an L2IsolationProfile and
 * writes it back out as indented lines ending in "!". parse sets the name from the header line and
 * puts each unrecognised first token into the next free slot of the profile's semicolon-separated
 * MAC list; writeToStream prints that list, skipping all-zero entries.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace ZENVIVIK{
	public class L2CommandProcessor : CommandProcessor{

		public const string L2_NAME = "wlan-l2isolation-profile";

		private L2IsolationProfile profile;
		private int macCount;

		public L2CommandProcessor(){
			profile = new L2IsolationProfile();
			macCount = 0;
		}

		public L2CommandProcessor(L2IsolationProfile profile){
			if(profile==null){
				throw new ArgumentNullException("profile");
			}
			this.profile = profile;
		}

		public override void parse(string command){
			command = command.Trim();
			string[] c = command.Split(' ');
	
			switch(c[0]){
				case COMMAND_EXIT:
				case COMMAND_NO:
				case "":
					break;
				case L2_NAME:
					profile.setName(c[1]);
					break;
				default:   // to retrieve mac address
                    // The profile's existing list decides how many slots there are: with two
                    // entries, a third address line is ignored. Each address overwrites slot
                    // macCount, and the list is rejoined with the trailing ';' cut off.
                    string[] macs = profile.getMACList().Split(";".ToCharArray());
                    if (macCount < macs.Length)
                    {
                        macs[macCount] = c[0];
                        macCount++;
                        string tmp = string.Empty;
                        foreach (string s in macs)
                        {
                            tmp += s + ";";
                        }
                        profile.setMACList(tmp.Substring(0, tmp.Length - 1));
                    }
                    break;      
			}
		}

		public L2IsolationProfile getL2Profile(){
			return profile;
		}
        
        // don't output the "00:00:00:00:00:00" address, it is not on RFS
        protected override void writeToStream(StreamWriter writer){
        	if(writer==null) {
				throw new ArgumentNullException("writer");
			}
            
            writer.WriteLine(L2_NAME + ' ' + profile.getName());
            
            string[] macs = profile.getMACList().Split(";".ToCharArray());
            foreach (string mac in macs)
            {
                if (!mac.Equals("00:00:00:00:00:00"))
                {
                    writer.WriteLine(' ' + mac);
                }
            }
            
            writer.WriteLine("!");
        }
	}
}
