/*
 * Loads a text file of CLI commands into an ordered list of command processors, lets callers read
 * profiles from them, rewrites them from edited SSID profiles and saves them back in the same
 * order. A line starting with a known profile keyword opens a block that runs until a line equal
 * to "!". Any other line becomes a one-line unknown command. The radio and wlan processors are
 * held both in the main list and in their own lists, so settings changed through those lists
 * appear in the saved output. update must run after loading, on a file that has at least one radio
 * profile, because every rebuilt block is placed just before the first radio processor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace ZENVIVIK
{
    /// <summary>
    /// Holds the parsed commands of one file and edits them in place; save writes the result to any
    /// path.
    /// </summary>
    public class CLIConfigFile : ConfigFile
    {
        /// <summary>
        /// Every processor in file order, unknown lines included. save writes them in exactly this
        /// order, and the update methods remove and reinsert entries here.
        /// </summary>
        private List<CommandProcessor> processorList;

        /// <summary>
        /// The same radio processor instances that are in processorList, in file order. The list
        /// index decides which SSIDs a radio gets, and element 0 marks where rebuilt blocks are
        /// inserted.
        /// </summary>
        private List<RadioCommandProcessor> radioList;
        /// <summary>
        /// The same wlan processor instances that are in processorList, in file order. Each one
        /// names the radio profile it uses, which _isRadioProfileUsed checks.
        /// </summary>
        private List<WLANCommandProcessor> wlanList;

        public CLIConfigFile(String path)
        {
            // A null path is rejected before any list is created.
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }

            processorList = new List<CommandProcessor>();
            radioList = new List<RadioCommandProcessor>();
            wlanList = new List<WLANCommandProcessor>();
            
            StreamReader sr = null;

            try
            {
                sr = new StreamReader(path);
                String line = null;
                while ((line = sr.ReadLine()) != null)
                {
                    // The untrimmed line is kept so an unknown command is stored with its original
                    // spacing.
                    String tmp = line;
                    line = line.Trim();
                    // Only the first space-separated token is used to choose the processor. For
                    // example, "wlan-radio-profile r1" selects the radio case, and an empty line
                    // falls to the unknown case.
                    String[] strArray = line.Split(' ');

                    CommandProcessor processor = null;
                    // Matching is exact and case-sensitive. "wlan" matches only when it is the
                    // whole first token.
                    switch (strArray[0])
                    {
                        case "wlan-ssid-profile":
                            processor = new SSIDCommandProcessor();
                            break;
                        case "wlan-security-profile":
                            processor = new SecurityCommandProcessor();
                            break;
                        case "wlan-macfilter-profile":
                            processor = new MACCommandProcessor();
                            break;
                        case "wlan-l2isolation-profile":
                            processor = new L2CommandProcessor();
                            break;
                        case "wlan-radio-profile":
                            processor = new RadioCommandProcessor();
                            radioList.Add(processor as RadioCommandProcessor);
                            break;
                        case "wlan":
                            processor = new WLANCommandProcessor();
                            wlanList.Add(processor as WLANCommandProcessor);
                            break;
                        default:
                            processor = new UnknownCommandProcessor();
                            processor.parse(tmp); // Unknown parameter should just parse the first line itself
                            break;
                    }

                    // A known block passes its trimmed header and every following raw line to
                    // parse, until a line exactly equal to "!". The "!" itself is not parsed.
                    // Reaching end of file inside a block makes ReadLine return null, and calling
                    // Equals on it throws.
                    if (!(processor is UnknownCommandProcessor))
                    {
                        do
                        {
                            processor.parse(line);
                        } while (!(line = sr.ReadLine()).Equals("!"));
                    }

                    if (processor != null)
                    {
                        processorList.Add(processor);
                    }
                }

            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // The reader is closed whether parsing finished or threw.
                if (sr != null)
                {
                    sr.Close();
                }
            }               
        }

        /// <summary>
        /// Returns one profile per SSID processor, in the order the blocks sit in processorList.
        /// </summary>
        public List<SSIDProfile> getSSIDProfiles()
        {
            List<SSIDProfile> ssidProfileList = new List<SSIDProfile>();
            foreach (CommandProcessor processor in processorList)
            {
                SSIDCommandProcessor ssidProcessor = processor as SSIDCommandProcessor;
                if (ssidProcessor != null)
                {
                    ssidProfileList.Add(ssidProcessor.getSSIDProfile());
                }
            }
            return ssidProfileList;
        }

        public List<SecurityProfile> getSecurityProfiles()
        {
            List<SecurityProfile> securityProfileList = new List<SecurityProfile>();
            foreach (CommandProcessor processor in processorList)
            {
                SecurityCommandProcessor securityProcessor = processor as SecurityCommandProcessor;
                if (securityProcessor != null)
                {
                    securityProfileList.Add(securityProcessor.getSecurityProfile());
                }
            }
            return securityProfileList;
        }

        /// <summary>
        /// Only security processors that carry a RADIUS profile add an entry, so this list can be
        /// shorter than getSecurityProfiles.
        /// </summary>
        public List<RADIUSProfile> getRADIUSProfiles()
        {
            List<RADIUSProfile> radiusProfileList = new List<RADIUSProfile>();
            foreach (CommandProcessor processor in processorList)
            {
                SecurityCommandProcessor securityProcessor = processor as SecurityCommandProcessor;
                if (securityProcessor != null)
                {
                    RADIUSProfile radiusProfile = securityProcessor.getRADIUSProfile();
                    if (radiusProfile != null)
                    {
                        radiusProfileList.Add(radiusProfile);
                    }
                }
            }
            return radiusProfileList;
        }

        public List<MACFilteringProfile> getMACFilteringProfiles()
        {
            List<MACFilteringProfile> macProfileList = new List<MACFilteringProfile>();
            foreach (CommandProcessor processor in processorList)
            {
                MACCommandProcessor macProcessor = processor as MACCommandProcessor;
                if (macProcessor != null)
                {
                    macProfileList.Add(macProcessor.getMACProfile());
                }
            }
            return macProfileList;
        }

        public List<L2IsolationProfile> getL2IsolationProfiles()
        {
            List<L2IsolationProfile> l2ProfileList = new List<L2IsolationProfile>();
            foreach (CommandProcessor processor in processorList)
            {
                L2CommandProcessor l2Processor = processor as L2CommandProcessor;
                if (l2Processor != null)
                {
                    l2ProfileList.Add(l2Processor.getL2Profile());
                }
            }
            return l2ProfileList;
        }

        /// <summary>
        /// Each processor writes its own text in list order. The writer is flushed and closed even
        /// if a processor throws.
        /// </summary>
        public void save(String path)
        {
            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter(path);
                foreach (CommandProcessor processor in processorList)
                {
                    processor.save(sw);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Flush();
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Each of the four rebuild calls reinserts its blocks just before the first radio
        /// processor, after the blocks inserted by the calls before it. The saved order is
        /// therefore security, MAC, L2 isolation, SSID, then the radio profile.
        /// </summary>
        public void update(List<SSIDProfile> ssidProfileList, bool[] activeRadios, String[] selectedChannels, String[] selectedOutputPowers)
        {
            updateSecurityProfiles(ssidProfileList);
            updateMACProfiles(ssidProfileList);
            updateL2IsolationProfiles(ssidProfileList);
            updateSSIDProfiles(ssidProfileList);

            updateUnknownCommand(selectedChannels);

            // SSIDs go to radios in groups of eight: entry i goes to radio i / 8, so with two
            // radios entry 10 goes to radio 1 and entries from 16 on are ignored. If no wlan names
            // that radio, the SSID goes to the next radio instead, when there is one.
            for (int i = 0; i < ssidProfileList.Count && i < radioList.Count * 8; ++i)
            {
                int radioIndex = i / 8;
                if (_isRadioProfileUsed(radioList[radioIndex].getRadioProfileName()))
                {
                    radioList[radioIndex].addSSIDProfile(ssidProfileList[i]);
                }
                // Change to other band radio
                else if (radioIndex + 1 < radioList.Count)
                {
                    radioList[radioIndex + 1].addSSIDProfile(ssidProfileList[i]);
                }
            }

            // Only radios named by some wlan get a channel. Entry 0 is used for 2.4 GHz radios and
            // entry 1 for 5 GHz radios, each only if the array is long enough.
            for (int i = 0; i < radioList.Count; ++i)
            {
                RadioCommandProcessor.CHANNEL_BAND band = radioList[i].getBand();
                if (_isRadioProfileUsed(radioList[i].getRadioProfileName()))
                {
                    if (band == RadioCommandProcessor.CHANNEL_BAND.BAND_24G && selectedChannels.Length >= 1)
                    {
                        radioList[i].setChannel2G(selectedChannels[0]);
                    }
                    if (band == RadioCommandProcessor.CHANNEL_BAND.BAND_5G && selectedChannels.Length >= 2)
                    {
                        radioList[i].setChannel5G(selectedChannels[1]);
                    }
                }
            }
                       
            // Output power entry i goes to radio i, or to radio i + 1 when radio i is not named by
            // any wlan. In that case, if radio i + 1 is named by a wlan, the next iteration sets
            // it again from entry i + 1.
            for (int i = 0; i < radioList.Count && i < selectedOutputPowers.Length; ++i)
            {
                if (_isRadioProfileUsed(radioList[i].getRadioProfileName()))
                {
                    radioList[i].setOutputPower(selectedOutputPowers[i]);
                }
                // Change to other band radio
                else if (i + 1 < radioList.Count)
                {
                    radioList[i + 1].setOutputPower(selectedOutputPowers[i]);
                }
            }

            // SSIDs are spread over the wlan processors eight at a time, in the same way as for
            // radios, but without checking whether the radio is used.
            for (int i = 0; i < ssidProfileList.Count && i < wlanList.Count * 8; ++i)
            {
                int wlanIndex = i / 8;
                wlanList[wlanIndex].addSSIDProfile(ssidProfileList[i]);
            }
            // Every wlan gets the full active-radio flags and the full output power array.
            for (int i = 0; i < wlanList.Count; ++i)
            {
                wlanList[i].activate(activeRadios);
                wlanList[i].setOutputPower(selectedOutputPowers);
            }
        }

        /// <summary>
        /// Replaces all SSID blocks with one block per distinct, non-null profile among the first
        /// radioList.Count * 8 entries. If the first radio processor is not in processorList, the
        /// old blocks are removed and none are added.
        /// </summary>
        private void updateSSIDProfiles(List<SSIDProfile> ssidProfileList)
        {
            // Remove all of the SSIDProcessor commands
            processorList.RemoveAll(delegate(CommandProcessor processor) { return processor is SSIDCommandProcessor; });

            // Update all new SSIDProcessor commands
            int startIndex = processorList.IndexOf(radioList[0]);
            if (startIndex != -1)
            {
                HashSet<SSIDProfile> profileSet = new HashSet<SSIDProfile>(); // Avoid duplication
                for (int i = 0; i < radioList.Count * 8 && i < ssidProfileList.Count; ++i)
                {
                    if (ssidProfileList[i] != null)
                    {
                        profileSet.Add(ssidProfileList[i]);
                    }
                }

                foreach (SSIDProfile profile in profileSet)
                {
                    // Each insert at the same index pushes earlier inserts down, so the blocks end
                    // up in reverse order of the set's enumeration.
                    processorList.Insert(startIndex, new SSIDCommandProcessor(profile));
                }
            }
        }

        /// <summary>
        /// Rebuilds security blocks from the security profiles that the SSIDs reference. Each
        /// profile is looked up by name and model in the shared Resource lists. A security
        /// profile's RADIUS profile is found the same way, and the block is built with or without
        /// it.
        /// </summary>
        private void updateSecurityProfiles(List<SSIDProfile> ssidProfileList)
        {
            // Remove all of the SecurityCommandProcessor commands
            processorList.RemoveAll(delegate(CommandProcessor processor) { return processor is SecurityCommandProcessor; });

            // Update all new SecurityCommandProcessor commands
            int startIndex = processorList.IndexOf(radioList[0]);
            ProfileList<SecurityProfile> securityProfileList = Resource.getInstance().getSecurityList();
            if (startIndex != -1)
            {
                HashSet<SecurityProfile> profileSet = new HashSet<SecurityProfile>(); // Avoid duplication
                SecurityProfile profile;
                for (int i = 0; i < radioList.Count * 8 && i < ssidProfileList.Count; ++i)
                {
                    if (ssidProfileList[i] != null)
                    {
                        // An SSID whose security name or model finds no profile adds nothing, so
                        // no block is made for it.
                        profile = securityProfileList.getProfile(ssidProfileList[i].getSecurityProfile(), ssidProfileList[i].getModel());
                        if (profile != null)
                        {
                            profileSet.Add(profile);
                        }
                    }                    
                }

                RADIUSProfile radiusProfile;
                foreach (SecurityProfile securityProfile in profileSet)
                {
                    // A null result means no RADIUS profile matched, and the security block is
                    // then written without one.
                    radiusProfile = Resource.getInstance().getRADIUSList().getProfile(securityProfile.getRadiusProfile(), securityProfile.getModel());
                    if (radiusProfile != null)
                    {
                        processorList.Insert(startIndex, new SecurityCommandProcessor(securityProfile, radiusProfile));
                    }
                    else
                    {
                        processorList.Insert(startIndex, new SecurityCommandProcessor(securityProfile));
                    }
                }
            }

        }

        /// <summary>
        /// Rebuilds MAC filter blocks from the distinct MAC filtering profiles found for the first
        /// radioList.Count * 8 SSIDs. The lookup uses each SSID's MAC filtering profile name and
        /// its model.
        /// </summary>
        private void updateMACProfiles(List<SSIDProfile> ssidProfileList)
        {
            // Remove all of the MACCommandProcessor commands
            processorList.RemoveAll(delegate(CommandProcessor processor) { return processor is MACCommandProcessor; });

            // Update all new MACCommandProcessor commands
            int startIndex = processorList.IndexOf(radioList[0]);
            ProfileList<MACFilteringProfile> macProfileList = Resource.getInstance().getMACFilterList();
            if (startIndex != -1)
            {
                HashSet<MACFilteringProfile> profileSet = new HashSet<MACFilteringProfile>(); // Avoid duplication
                for (int i = 0; i < radioList.Count * 8 && i < ssidProfileList.Count; ++i)
                {
                    if (ssidProfileList[i] != null)
                    {
                        MACFilteringProfile profile = macProfileList.getProfile(ssidProfileList[i].getMACFilteringProfile(), ssidProfileList[i].getModel());
                        if (profile != null)
                        {
                            profileSet.Add(profile);
                        }
                    }
                }

                foreach (MACFilteringProfile profile in profileSet)
                {              
                    processorList.Insert(startIndex, new MACCommandProcessor(profile));
                }
            }
        }

        /// <summary>
        /// Rebuilds L2 isolation blocks in the same way, from each SSID's L2 isolation profile name
        /// and model. SSIDs whose lookup fails add nothing.
        /// </summary>
        private void updateL2IsolationProfiles(List<SSIDProfile> ssidProfileList)
        {
            // Remove all of the L2CommandProcessor commands
            processorList.RemoveAll(delegate(CommandProcessor processor) { return processor is L2CommandProcessor; });

            // Update all new L2CommandProcessor commands
            int startIndex = processorList.IndexOf(radioList[0]);
            ProfileList<L2IsolationProfile> l2ProfileList = Resource.getInstance().getL2IsolationList();
            if (startIndex != -1)
            {
                HashSet<L2IsolationProfile> profileSet = new HashSet<L2IsolationProfile>(); // Avoid duplication
                for (int i = 0; i < radioList.Count * 8 && i < ssidProfileList.Count; ++i)
                {
                    if (ssidProfileList[i] != null)
                    {
                        L2IsolationProfile profile = l2ProfileList.getProfile(ssidProfileList[i].getL2IsolationProfile(), ssidProfileList[i].getModel());
                        if (profile != null)
                        {
                            profileSet.Add(profile);
                        }
                    }
                }

                foreach (L2IsolationProfile profile in profileSet)
                {
                    processorList.Insert(startIndex, new L2CommandProcessor(profile));
                }
            }
        }

        /// <summary>
        /// Turns the DCS command on or off based on the channel choices. "no dcs activate" becomes
        /// "dcs activate" when any entry equals "dcs". "dcs activate" becomes "no dcs activate"
        /// only when no entry is "dcs" and at least one entry is non-empty, for example {"6",
        /// "36"}. Commands are compared after trimming, with exact case.
        /// </summary>
        private void updateUnknownCommand(String[] selectedChannels)
        {
            foreach (CommandProcessor processor in processorList)
            {
                UnknownCommandProcessor unknownProcessor = processor as UnknownCommandProcessor;
                // Update DCS
                if (unknownProcessor != null)
                {
                    // Disable DCS
                    if (unknownProcessor.getCommand().Trim().Equals("no dcs activate"))
                    {
                        if (selectedChannels.Contains("dcs"))
                        {
                            unknownProcessor.setCommand("dcs activate");
                        }
                    }
                    // Enable DCS
                    else if (unknownProcessor.getCommand().Trim().Equals("dcs activate"))
                    {
                        // Contains non-empty string
                        if (!selectedChannels.Contains("dcs") && selectedChannels.Count(c => c == String.Empty) != selectedChannels.Count())
                        {
                            unknownProcessor.setCommand("no dcs activate");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when any wlan processor names this radio profile, using an exact,
        /// case-sensitive comparison, and false when there are no wlans.
        /// </summary>
        private Boolean _isRadioProfileUsed(String radioName)
        {
            for (int i = 0; i < wlanList.Count; ++i)
            {
                if (wlanList[i].getRadioProfileName().Equals(radioName))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
