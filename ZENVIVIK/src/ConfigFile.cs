/*
 * Declares what a configuration source must provide: lists of each profile kind, saving to a path,
 * and updating from SSID profiles plus per-index radio settings.
 */
using System;
using System.Collections.Generic;

namespace ZENVIVIK
{
    public interface ConfigFile
    {
        List<SSIDProfile> getSSIDProfiles();
        List<SecurityProfile> getSecurityProfiles();
        List<RADIUSProfile> getRADIUSProfiles();
        List<MACFilteringProfile> getMACFilteringProfiles();
        List<L2IsolationProfile> getL2IsolationProfiles();
        void save(String path);
        void update(List<SSIDProfile> ssidProfileList, bool[] activeRadios, string[] selectedChannels, string[] selectedOutputPowers);
    }
}
