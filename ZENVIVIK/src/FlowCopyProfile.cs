/*
 * Downloads a configuration file from each selected access point over FTP and merges the wireless
 * profiles it contains into the shared profile lists obtained from Resource. run drives a retry
 * loop per AP: a download result of 2 opens the credential prompt through FlowCredential, 0 parses
 * the file and hands it to populateProfiles, and any other result is retried until a fourth
 * failure. populateProfiles first drops local profiles whose origin equals the AP's IP, then adds
 * the imported ones in dependency order, renaming clashing profiles and rewriting the references
 * that point at them. isSuccess reports whether any AP was merged during run.
 */
using System;
using System.Collections.Generic;

namespace ZENVIVIK
{
    public class FlowCopyProfile
    {
        /// <summary>
        /// APs to process in order; the constructor rejects null, so run can enumerate it without a
        /// check.
        /// </summary>
        private List<wrapper.AP> selectedApList;

        /// <summary>
        /// Starts false and is only ever set to true, so once any AP's profiles are merged it stays
        /// true even if later APs fail.
        /// </summary>
        private bool success;

        /// <summary>
        /// Initialised before the constructor body runs, so the null-argument message can already
        /// be looked up there.
        /// </summary>
        private Resource resource = Resource.getInstance();

        public FlowCopyProfile(List<wrapper.AP> selectedApList)
        {
            if (selectedApList == null)
            {
                throw new System.ArgumentNullException(resource.getMsg("FlowCopyProfile.FlowCopyProfile.exception"));
            }
            this.selectedApList = selectedApList;
        } //End of constructor

        public void run()
        {
            foreach (wrapper.AP ap in selectedApList)
            {
                // Both counters are declared inside the foreach, so each AP starts with zero
                // failed downloads and zero credential prompts.
                int error = 0;
                uint times = 0;
                string resultPath = resource.getValue("CONFIG_PATH_DOWNLOAD_" + ap.getName());
                // Only this file-name part is used afterwards to parse and delete the downloaded
                // copy; the FTP helper receives both the configured path and this name.
                string resultFilename = System.IO.Path.GetFileName(resultPath);
                int ftp = 0;

                //update CLI credential with GUI credential if credential is not defined
                if (ap.getUsername() == "" && ap.getPassword() == "")
                {
                    // The fallback applies only when both fields are empty; an AP with just one of
                    // them set keeps its own values.
                    ap.setUsername(resource.getUsername());
                    ap.setPassword(resource.getPassword());
                }

                do
                {
                    //FTP
                    UtilFTP FTP = new UtilFTP(ap.getIP(), resultPath, resultFilename, ap.getUsername(), ap.getPassword());
                    // The return code drives the loop: 0 means a file is ready to parse, 2 asks
                    // for credentials, and any other value counts as a failure; the loop only
                    // exits on 0 or the break.
                    ftp = FTP.download();

                    //CLI input window
                    if (ftp == 2)
                    {
                        FlowCredential fDownload = new FlowCredential(ap);
                        // A fresh FlowCredential is built on every prompt, so the prompt count is
                        // handed in and read back to keep it across retries for this AP.
                        fDownload.setTimes(times);
                        fDownload.run();
                        times = fDownload.getTimes();
                        if (fDownload.canceledInput && fDownload.APRemoval)
                        {
                            //other reference to currentAP is affected
                            resource.getAPList().Remove(ap);
                            // Setting ftp to 0 ends the do-while without entering the parse
                            // branch, since the else-if chain has already chosen this branch for
                            // the current pass.
                            ftp = 0;
                        }
                        else if (fDownload.canceledInput && !fDownload.APRemoval)
                        {
                            // Cancelling without removal also stops retrying this AP; when neither
                            // flag is set, ftp stays 2 and the download is tried again with the
                            // AP's current credentials.
                            ftp = 0;
                        }
                    }
                    else if (ftp == 0)
                    {
                        try
                        {
                            // Parses the downloaded file by its bare name; a null profile list
                            // makes populateProfiles throw InvalidDataException, which lands in
                            // the catch below like any other error and leaves success unchanged.
                            ConfigFile configFile = ConfigFileCreator.create(resultFilename, ap.getName());
                            populateProfiles(configFile, ap.getIP(), ap.getName());
                            success = true;

                            // With several APs, SelectedModel ends up holding the name of the last
                            // one merged successfully.
                            resource.SelectedModel = ap.getName();
                        }
                        catch (Exception)
                        {
                            ZACMessageBox.Show(resource.getMsg("IDS_MSG_FLOW_COPY_PROF_RUN_FTPSUCCESS_MESSAGE"),
                                    resource.getMsg("IDS_MSG_FLOW_COPY_PROF_RUN_FTPSUCCESS_TITLE"),
                                    resource.getMsg("IDS_MSG_FLOW_COPY_PROF_RUN_FTPSUCCESS_CAPTION"),
                                    MessageDialogButton.OK,
                                    MessageDialogIcon.Error);
                        }

                        //Remove file in DOWNLOAD
                        System.IO.File.Delete(resultFilename);
                    }
                    else
                    {
                        // error counts earlier failures: after three failed attempts it is 3, so
                        // the fourth failure shows the message and gives up on this AP, and the
                        // foreach moves on to the next one.
                        if (error > 2)
                        {
                            ZACMessageBox.Show(resource.getMsg("IDS_MSG_FLOW_COPY_PROF_RUN_FTPFAIL_MESSAGE"),
                                    resource.getMsg("IDS_MSG_FLOW_COPY_PROF_RUN_FTPFAIL_TITLE") + ap.getIP(),
                                    resource.getMsg("IDS_MSG_FLOW_COPY_PROF_RUN_FTPFAIL_CAPTION"),
                                    MessageDialogButton.OK,
                                    MessageDialogIcon.Error);
                            break;
                        }
                        error++;
                    }
                }
                while (ftp != 0);
            }
        } //End of run()

        public bool isSuccess()
        {
            return success;
        } //End of isSuccess()

        /// <summary>
        /// comeFrom is the AP's IP string and model its name; every imported profile is tagged with
        /// both before being added.
        /// </summary>
        private void populateProfiles(ConfigFile configFile, string comeFrom, string model)
        {
            List<SSIDProfile> ssidProfiles = configFile.getSSIDProfiles();
            List<SecurityProfile> securityProfiles = configFile.getSecurityProfiles();
            List<RADIUSProfile> radiusProfiles = configFile.getRADIUSProfiles();
            List<MACFilteringProfile> macFilteringProfiles = configFile.getMACFilteringProfiles();
            List<L2IsolationProfile> l2IsolationProfiles = configFile.getL2IsolationProfiles();

            // This check runs before any shared list is touched, so a file with a missing section
            // leaves the local profiles as they were.
            if (ssidProfiles == null || securityProfiles == null || radiusProfiles == null || macFilteringProfiles == null || l2IsolationProfiles == null)
            {
                throw new System.IO.InvalidDataException();
            }

            Resource resource = Resource.getInstance();
            ProfileList<SSIDProfile> localSSIDProfiles = resource.getSSIDList();
            ProfileList<SecurityProfile> localSecurityProfiles = resource.getSecurityList();
            ProfileList<RADIUSProfile> localRADIUSProfiles = resource.getRADIUSList();
            ProfileList<MACFilteringProfile> localMACFilteringProfiles = resource.getMACFilterList();
            ProfileList<L2IsolationProfile> localL2IsolationProfiles = resource.getL2IsolationList();

            // FindAll returns a new list, so each removal loop walks that snapshot while remove
            // changes the ProfileList; removal uses the name together with the current model.
            List<SSIDProfile> temp0 = localSSIDProfiles.getList().FindAll(profile =>
            {
                return profile.getComeFrom().Equals(comeFrom);
            });
            foreach (SSIDProfile ssidProfile in temp0)
            {
                localSSIDProfiles.remove(ssidProfile.getName(), model);
            }

            List<SecurityProfile> temp1 = localSecurityProfiles.getList().FindAll(profile =>
            {
                return profile.getComeFrom().Equals(comeFrom);
            });
            foreach (SecurityProfile securityProfile in temp1)
            {
                localSecurityProfiles.remove(securityProfile.getName(), model);
            }

            List<RADIUSProfile> temp2 = localRADIUSProfiles.getList().FindAll(profile =>
            {
                return profile.getComeFrom().Equals(comeFrom);
            });
            foreach (RADIUSProfile radiusProfile in temp2)
            {
                localRADIUSProfiles.remove(radiusProfile.getName(), model);
            }

            List<MACFilteringProfile> temp3 = localMACFilteringProfiles.getList().FindAll(profile =>
            {
                return profile.getComeFrom().Equals(comeFrom);
            });
            foreach (MACFilteringProfile macFilteringProfile in temp3)
            {
                localMACFilteringProfiles.remove(macFilteringProfile.getName(), model);
            }

            List<L2IsolationProfile> temp4 = localL2IsolationProfiles.getList().FindAll(profile =>
            {
                return profile.getComeFrom().Equals(comeFrom);
            });
            foreach (L2IsolationProfile l2IsolationProfile in temp4)
            {
                localL2IsolationProfiles.remove(l2IsolationProfile.getName(), model);
            }

            // Profiles are added in dependency order: L2 isolation and MAC filtering before the
            // SSID profiles that name them, RADIUS before the security profiles that name it, and
            // security before SSID, so every rename is written into the referencing profiles
            // before those are added and compared.
            foreach (L2IsolationProfile l2IsolationProfile in l2IsolationProfiles)
            {
                l2IsolationProfile.setModel(model);
                l2IsolationProfile.setComeFrom(new wrapper.IP(comeFrom));
                // A failed add followed by isContentExist returning true means an equal profile is
                // already present, so the import is dropped and no references change; otherwise
                // the profile is renamed with makeUniqueName and added again.
                if (!localL2IsolationProfiles.add(l2IsolationProfile))
                {
                    if (!localL2IsolationProfiles.isContentExist(l2IsolationProfile))
                    {
                        string oldName = l2IsolationProfile.getName();
                        string uniqueName = localL2IsolationProfiles.makeUniqueName(oldName, model);
                        l2IsolationProfile.setName(uniqueName);
                        localL2IsolationProfiles.add(l2IsolationProfile);

                        // Only the imported SSID list is rewritten; e.g. if an imported L2
                        // isolation profile "Guest" clashes and makeUniqueName returns, say,
                        // "Guest2", every imported SSID profile whose L2 isolation reference is
                        // "Guest" now names "Guest2". oldName is the receiver of Equals, so a null
                        // reference compares false instead of throwing.
                        foreach(SSIDProfile profile in ssidProfiles)
                        {
                            if(oldName.Equals(profile.getL2IsolationProfile()))
                            {
                                profile.setL2IsolationProfile(uniqueName);
                            }
                        }
                    }
                }
            }

            // Same add-or-rename pattern as the L2 isolation pass; renames are pushed into the
            // imported SSID profiles' MAC filtering references.
            foreach (MACFilteringProfile macFilteringProfile in macFilteringProfiles)
            {
                macFilteringProfile.setModel(model);
                macFilteringProfile.setComeFrom(new wrapper.IP(comeFrom));
                if (!localMACFilteringProfiles.add(macFilteringProfile))
                {
                    if (!localMACFilteringProfiles.isContentExist(macFilteringProfile))
                    {
                        string oldName = macFilteringProfile.getName();
                        string uniqueName = localMACFilteringProfiles.makeUniqueName(oldName, model);
                        macFilteringProfile.setName(uniqueName);
                        localMACFilteringProfiles.add(macFilteringProfile);

                        foreach(SSIDProfile profile in ssidProfiles)
                        {
                            if(oldName.Equals(profile.getMACFilteringProfile()))
                            {
                                profile.setMACFilteringProfile(uniqueName);
                            }
                        }
                    }
                }
            }

            // Renamed RADIUS profiles are propagated into the imported security profiles, which is
            // why this pass must run before the security pass.
            foreach (RADIUSProfile radiusProfile in radiusProfiles)
            {
                radiusProfile.setModel(model);
                radiusProfile.setComeFrom(new wrapper.IP(comeFrom));
                if (!localRADIUSProfiles.add(radiusProfile))
                {
                    if (!localRADIUSProfiles.isContentExist(radiusProfile))
                    {
                        string oldName = radiusProfile.getName();
                        string uniqueName = localRADIUSProfiles.makeUniqueName(oldName, model);
                        radiusProfile.setName(uniqueName);
                        localRADIUSProfiles.add(radiusProfile);

                        foreach(SecurityProfile profile in securityProfiles)
                        {
                            if(oldName.Equals(profile.getRadiusProfile()))
                            {
                                profile.setRadiusProfile(uniqueName);
                            }
                        }
                    }
                }
            }

            // Security profiles arrive here already carrying any renamed RADIUS references; their
            // own renames are then pushed into the SSID profiles.
            foreach (SecurityProfile securityProfile in securityProfiles)
            {
                securityProfile.setModel(model);
                securityProfile.setComeFrom(new wrapper.IP(comeFrom));
                if (!localSecurityProfiles.add(securityProfile))
                {
                    if (!localSecurityProfiles.isContentExist(securityProfile))
                    {
                        string oldName = securityProfile.getName();
                        string uniqueName = localSecurityProfiles.makeUniqueName(oldName, model);
                        securityProfile.setName(uniqueName);
                        localSecurityProfiles.add(securityProfile);

                        foreach(SSIDProfile profile in ssidProfiles)
                        {
                            if(oldName.Equals(profile.getSecurityProfile()))
                            {
                                profile.setSecurityProfile(uniqueName);
                            }
                        }
                    }
                }
            }

            // Processed last so it sees every rename from the passes above; nothing here refers to
            // SSID profiles, so a rename needs no follow-up.
            foreach (SSIDProfile ssidProfile in ssidProfiles)
            {
                ssidProfile.setModel(model);
                ssidProfile.setComeFrom(new wrapper.IP(comeFrom));
                if (!localSSIDProfiles.add(ssidProfile))
                {
                    if (!localSSIDProfiles.isContentExist(ssidProfile))
                    {
                        ssidProfile.setName(localSSIDProfiles.makeUniqueName(ssidProfile.getName(), model));
                        localSSIDProfiles.add(ssidProfile);
                    }
                }
            }
        } //End of populateProfiles
    } //End of class FlowCopyProfile
} //End of namespace
