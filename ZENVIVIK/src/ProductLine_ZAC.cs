/*
 * Implements the user-facing flows: loading and saving the five profile lists held by Resource to
 * and from .zac files, creating or editing single profiles through typed dialogs, refreshing each
 * AP's channel over SNMP, and opening the firmware upgrade dialog. The file flows keep their last
 * chosen path in a static field and loop their file dialogs until the user cancels, declines, or
 * the operation completes. FlowFileSaving writes the lists in a fixed order and FlowFileLoading
 * reads them back in that same order, so the two must change together. Each profile flow pairs a
 * FlowProfileTemplate subclass with a ProfileDialog subclass that supplies the created profile.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace ZENVIVIK {

    /// <summary>
    /// Lets the user pick a .zac file and loads the five profile lists in Resource from it;
    /// isSuccess reports whether a load got through all five lists.
    /// </summary>
    class FlowFileLoading
    {
        /// <summary>
        /// Static, so the value fed to InitialDirectory carries over between instances and runs;
        /// each accepted dialog overwrites it with the chosen file's full path.
        /// </summary>
        static String selectedDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal); 
        /// <summary>
        /// Stays false unless a load in run reaches its end without throwing.
        /// </summary>
        private bool success;

        public FlowFileLoading()
        {
            success = false;
        }

        /// <summary>
        /// Repeats the open dialog until flag is set. Cancelling, declining the replace
        /// confirmation or a complete load ends the loop, while a wrong extension or a load
        /// exception shows an error and reopens the dialog.
        /// </summary>
        public void run()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = selectedDirectory;
            dialog.Filter = "ZAC file |*.zac|All file (*.*)|*.*";
            bool flag;
            do
            {
                flag = false;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    selectedDirectory = dialog.FileName;
                    String filePath = dialog.FileName;
                    // The extension test is exact and case-sensitive, so a file ending in .ZAC is
                    // rejected as invalid.
                    if (Path.GetExtension(filePath).Equals(".zac"))
                    {
                        // The replace confirmation is asked only when some profile list already
                        // holds entries; with all five lists empty the || short-circuits and the
                        // load starts without a message box.
                        if (isNoProfile() || ZACMessageBox.Show(
                                                                Resource.getInstance().getMsg("IDS_MSG_FLOW_FILELOADING_RUN_CONFIRM_MESSAGE",""),
                                                                Resource.getInstance().getMsg("IDS_MSG_FLOW_FILELOADING_RUN_CONFIRM_TITLE",""),
                                                                Resource.getInstance().getMsg("IDS_MSG_FLOW_FILELOADING_RUN_CONFIRM_CAPTION",""),
                                                                MessageDialogButton.YesNo,
                                                                MessageDialogIcon.Exclamation
                                                               ) == MessageDialogResult.Accepted)
                        {
                            try
                            {
                                FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                                BinaryReader reader = new BinaryReader(fileStream);
                                Resource resource = Resource.getInstance();

                                // Lists are read in the same order FlowFileSaving writes them
                                // (SSID, security, RADIUS, MAC filter, L2 isolation); reordering
                                // either side would hand each load a different list's section of
                                // the stream.
                                resource.getSSIDList().load(reader);
                                resource.getSecurityList().load(reader);
                                resource.getRADIUSList().load(reader);
                                resource.getMACFilterList().load(reader);
                                resource.getL2IsolationList().load(reader);

                                reader.Close();
                                fileStream.Close();

                                // Both flags are set only after all five loads and the closes
                                // succeed, so any exception skips them and the loop shows the
                                // dialog again.
                                success = true;
                                flag = true;
                            }
                            catch (Exception)
                            {
                                ZACMessageBox.Show(
                                                   Resource.getInstance().getMsg("IDS_MSG_FLOW_FILELOADING_RUN_LOADINGFAIL_MESSAGE",""),
                                                   Resource.getInstance().getMsg("IDS_MSG_FLOW_FILELOADING_RUN_LOADINGFAIL_TITLE",""),
                                                   Resource.getInstance().getMsg("IDS_MSG_FLOW_FILELOADING_RUN_LOADINGFAIL_CAPTION",""),
                                                   MessageDialogButton.OK,
                                                   MessageDialogIcon.Error
                                                  );
                            }
                        }
                        else
                        {
                            // Declining the confirmation ends the flow without loading anything;
                            // success is left as it was.
                            flag = true;
                        }
                    }
                    else
                    {
                        ZACMessageBox.Show(
                                           Resource.getInstance().getMsg("IDS_MSG_FLOW_FILELOADING_RUN_INVALIDFILE_MESSAGE",""),
                                           Resource.getInstance().getMsg("IDS_MSG_FLOW_FILELOADING_RUN_INVALIDFILE_TITLE",""),
                                           Resource.getInstance().getMsg("IDS_MSG_FLOW_FILELOADING_RUN_INVALIDFILE_CAPTION",""),
                                           MessageDialogButton.OK,
                                           MessageDialogIcon.Error
                                          );
                    }
                }
                else
                {
                    // Cancel on the file dialog ends the loop.
                    flag = true;
                }
            } while (!flag);
        }

        /// <summary>
        /// True only when all five lists are empty, meaning a load has nothing to overwrite.
        /// </summary>
        private bool isNoProfile()
        {
            Resource resource = Resource.getInstance();
            return resource.getSSIDList().Count == 0
                && resource.getSecurityList().Count == 0
                && resource.getRADIUSList().Count == 0
                && resource.getMACFilterList().Count == 0
                && resource.getL2IsolationList().Count == 0;
        }

        public bool isSuccess()
        {
            return success;
        }
    }


    /// <summary>
    /// Writes the five profile lists from Resource into a user-chosen .zac file, or shows a message
    /// instead when every list is empty.
    /// </summary>
    class FlowFileSaving
    {
        /// <summary>
        /// Static like its loading counterpart, so the last chosen path seeds InitialDirectory for
        /// later saves; the two classes keep separate values.
        /// </summary>
        static String selectedDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal); 
        private bool success;

        public FlowFileSaving()
        {
            success = false;
        }

        public void run()
        {
            Resource resource =  Resource.getInstance();

            if (isHasProfile(resource))
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.InitialDirectory = selectedDirectory;
                dialog.Filter = "ZAC file|*.zac";
                // The built-in overwrite prompt is off because the code appends .zac itself and
                // asks its own question about that final path.
                dialog.OverwritePrompt = false;
                bool flag;
                do
                {
                    flag = false;
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        selectedDirectory = dialog.FileName;
                        String filePath = dialog.FileName;

                        // A name typed without the extension gets it appended: "backup" becomes
                        // "backup.zac". The test is case-sensitive, so "backup.ZAC" becomes
                        // "backup.ZAC.zac".
                        if (!filePath.EndsWith(".zac"))
                        {
                            filePath += ".zac";
                        }

                            // A path that does not exist is written at once; for an existing one
                            // the user must confirm, and answering no leaves flag false so the
                            // save dialog opens again.
                            if (!File.Exists(filePath) || (
                                ZACMessageBox.Show(
                                                   Path.GetFileName(filePath) + resource.getMsg("IDS_MSG_FLOW_FILESAVING_RUN_FILE_EXISTED_MESSAGE", ""),
                                                   resource.getMsg("IDS_MSG_FLOW_FILESAVING_RUN_FILE_EXISTED_TITLE", ""),
                                                   resource.getMsg("IDS_MSG_FLOW_FILESAVING_RUN_FILE_EXISTED_CAPTION", ""),
                                                   MessageDialogButton.YesNo,
                                                   MessageDialogIcon.Exclamation
                                                  ) == MessageDialogResult.Accepted))
                            {
                                try
                                {
                                    // FileMode.Create truncates an existing file, so an overwrite
                                    // replaces its whole content.
                                    FileStream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                                    BinaryWriter writer = new BinaryWriter(fileStream);

                                    // Each section is an Int32 count followed by that list's own
                                    // save output, in the order FlowFileLoading reads back.
                                    writer.Write(resource.getSSIDList().Count);
                                    resource.getSSIDList().save(writer);
                                    writer.Write(resource.getSecurityList().Count);
                                    resource.getSecurityList().save(writer);
                                    writer.Write(resource.getRADIUSList().Count);
                                    resource.getRADIUSList().save(writer);
                                    writer.Write(resource.getMACFilterList().Count);
                                    resource.getMACFilterList().save(writer);
                                    writer.Write(resource.getL2IsolationList().Count);
                                    resource.getL2IsolationList().save(writer);

                                    writer.Close();
                                    fileStream.Close();

                                    // Reached only when all writes and closes succeed; an
                                    // exception instead shows the failure box and reopens the
                                    // dialog.
                                    success = true;
                                    flag = true;
                                }
                                catch (Exception)
                                {
                                    ZACMessageBox.Show(
                                                       resource.getMsg("IDS_MSG_FLOW_FILESAVING_RUN_SAVINGFAIL_MESSAGE", ""),
                                                       resource.getMsg("IDS_MSG_FLOW_FILESAVING_RUN_SAVINGFAIL_TITLE", ""),
                                                       resource.getMsg("IDS_MSG_FLOW_FILESAVING_RUN_SAVINGFAIL_CAPTION", ""),
                                                       MessageDialogButton.OK,
                                                       MessageDialogIcon.Error
                                                      );
                                }
                            }
                    }
                    else
                    {
                        flag = true;
                    }
                } while (!flag);
            }
            else
            {
                ZACMessageBox.Show(
                                   resource.getMsg("IDS_MSG_FLOW_FILESAVING_RUN_NOPROFILE_MESSAGE", ""),
                                   resource.getMsg("IDS_MSG_FLOW_FILESAVING_RUN_NOPROFILE_TITLE", ""),
                                   resource.getMsg("IDS_MSG_FLOW_FILESAVING_RUN_NOPROFILE_CAPTION", ""),
                                   MessageDialogButton.OK,
                                   MessageDialogIcon.Exclamation
                                  );
            }
        }

        /// <summary>
        /// True when at least one of the five lists has an entry; the negation of
        /// FlowFileLoading.isNoProfile.
        /// </summary>
        private bool isHasProfile(Resource resource)
        {
            return resource.getSSIDList().Count > 0
                || resource.getSecurityList().Count > 0
                || resource.getRADIUSList().Count > 0
                || resource.getMACFilterList().Count > 0
                || resource.getL2IsolationList().Count > 0;
        }

        public bool isSuccess()
        {
            return success;
        }
    }

    /// <summary>
    /// Base for the create and edit profile flows. Subclasses must assign dialog in their
    /// constructors, because run and getCreatedProfile both dereference it. The model is either
    /// given directly for a new profile or taken from the profile being edited.
    /// </summary>
    public abstract class FlowProfileTemplate<T> where T : ProfileTemplate
    {
        protected String model;
        protected ProfileDialog<T> dialog;

        public FlowProfileTemplate(String model)
        {
            if (model == null)
            {
                throw new ArgumentNullException("model");
            }
            this.model = model;
        }
        
        /// <summary>
        /// Edit constructor: the model comes from the existing profile, and getCreatedProfile later
        /// applies it to the result.
        /// </summary>
        public FlowProfileTemplate(T profile)
        {
            if (profile == null)
            {
                throw new ArgumentNullException("profile");
            }
            model = profile.getModel();
        }

        /// <summary>
        /// Blocks until the modal dialog closes; call it before getCreatedProfile, which only reads
        /// what the dialog stored.
        /// </summary>
        public void run()
        {
            dialog.ShowDialog();
        }
        
        /// <summary>
        /// Returns null when the dialog stored no profile; otherwise setModel is called on the
        /// result with this flow's model before it is returned.
        /// </summary>
        public T getCreatedProfile() 
        {
            T profile  = dialog.createProfile();
            if(profile != null)
                profile.setModel(model);
            return profile;
        }
    }
    
    
    /// <summary>
    /// Pairs the template with the L2 isolation dialog: the string constructor starts a new profile
    /// for a model, the profile constructor edits an existing one.
    /// </summary>
    public class FlowL2IsolationProfile : FlowProfileTemplate<L2IsolationProfile>
    {
        public FlowL2IsolationProfile(String model) : base(model)
        {
            dialog = new DialogL2isolationProfile(model);
        }
        
        public FlowL2IsolationProfile(L2IsolationProfile profile) : base(profile)
        {
            dialog = new DialogL2isolationProfile(profile);
        }

    }

    /// <summary>
    /// Same pairing for MAC filtering profiles, using DialogMacFilterProfile.
    /// </summary>
    public class FlowMACFilteringProfile : FlowProfileTemplate<MACFilteringProfile>
    {
        public FlowMACFilteringProfile(String model) : base(model)
        {
            dialog = new DialogMacFilterProfile(model);
        }
        
        public FlowMACFilteringProfile(MACFilteringProfile profile) : base(profile)
        {
            dialog = new DialogMacFilterProfile(profile);
        }

    }

    /// <summary>
    /// Base form for profile dialogs: subclasses set createdProfile, which createProfile hands back
    /// unchanged to FlowProfileTemplate.
    /// </summary>
    public abstract class ProfileDialog<T> : CustomForm where T : ProfileTemplate
    {
        protected T createdProfile;
        protected string oldProfileName;

        public ProfileDialog()
        {
            // Starts with no created profile, so createProfile returns default(T) until a subclass
            // stores one.
            createdProfile = default(T);
            oldProfileName = null;
        }


        /// <summary>
        /// Edit constructor: runs the parameterless one first, then records the profile's current
        /// name in oldProfileName; for a new profile that field stays null.
        /// </summary>
        public ProfileDialog(T profile)
            : this()
        {
            if (profile == null)
            {
                throw new ArgumentNullException("profile");
            }
            oldProfileName = profile.getName();
        }

        public T createProfile()
        {
            return createdProfile;
        }
    }
    
    /// <summary>
    /// Refreshes the channel shown for every AP in Resource by querying each one over SNMP, one
    /// after another.
    /// </summary>
    class FlowRefreshChannel
    {
        public FlowRefreshChannel()
        {
        }
        
        /// <summary>
        /// An AP whose query yields no channel gets the resource error text instead, so the
        /// previous value is always replaced; Update then copies the channel to entries matching
        /// name, IP and MAC and notifies the list's listeners.
        /// </summary>
        public void run()
        {
            foreach (wrapper.AP ap in Resource.getInstance().getAPList())
            {
                String newValue = "";
                newValue = _getNewValueOfChannel(ap);
                
                if (!String.IsNullOrEmpty(newValue))
                {
                    ap.setChannel(newValue);
                }
                else
                {
                    ap.setChannel(Resource.getInstance().getMsg("IDS_MSG_FLOW_REFRESH_CHANNEL_ERROR",""));
                }
                
                Resource.getInstance().getAPList().Update(ap);
            }
        }
        
        /// <summary>
        /// Sends one SNMP v2 GET for three OIDs read from resource keys and builds a display string
        /// from the answers; any failure yields an empty string.
        /// </summary>
        private String _getNewValueOfChannel(wrapper.AP ap)
        {
            String main_channel = "";
            String extension_channel = "";
            
            SnmpSharpNet.VbCollection oids = new SnmpSharpNet.VbCollection();
            oids.Add(Resource.getInstance().getValue("AP_CURRENT_CHANNEL1", "Unknown"));
            oids.Add(Resource.getInstance().getValue("AP_CURRENT_CHANNEL2", "Unknown"));
            oids.Add(Resource.getInstance().getValue("AP_CURRENT_CHANNEL_NWA1100N", "Unknown"));
            
            SnmpSharpNet.Pdu pdu = SnmpSharpNet.Pdu.
                                    GetPdu(oids);
    
            // 161 is the standard SNMP agent port; the target is disposed in finally whether the
            // request succeeds or throws.
            BoundUdpTarget target = new BoundUdpTarget(System.Net.IPAddress.Parse(ap.getIP()),
                                                       161,
                                                       1000,
                                                       3);
                                                       
            SnmpSharpNet.AgentParameters param = new SnmpSharpNet.AgentParameters(
                                                    SnmpSharpNet.SnmpVersion.Ver2, 
                                                    new SnmpSharpNet.OctetString(Resource.getInstance().getCommunity(
                                                                                SnmpSharpNet.SnmpVersion.Ver2))
                                                 );
            
            try
            {
                // A null reply or a non-zero error status leaves both channels empty, as does any
                // exception, which is swallowed.
                SnmpSharpNet.SnmpV2Packet outcome_pkt = (SnmpSharpNet.SnmpV2Packet)target.Request(pdu, param);
                if (outcome_pkt != null && outcome_pkt.Pdu.ErrorStatus == 0)
                {
                    SnmpSharpNet.VbCollection result  = outcome_pkt.Pdu.VbList;

                    // noSuchObject and noSuchInstance mean the agent lacks that OID, so they count
                    // as no value instead of being shown as text.
                    main_channel = result[0].Value.Type == SnmpSharpNet.SnmpConstants.SMI_NOSUCHOBJECT
                                || result[0].Value.Type == SnmpSharpNet.SnmpConstants.SMI_NOSUCHINSTANCE
                                        ? "" : result[0].Value.ToString();

                    extension_channel = result[1].Value.Type == SnmpSharpNet.SnmpConstants.SMI_NOSUCHOBJECT
                                        || result[1].Value.Type == SnmpSharpNet.SnmpConstants.SMI_NOSUCHINSTANCE
                                                ? "" : result[1].Value.ToString();
                    // For this one AP name the third OID replaces the main channel; the extension
                    // channel still comes from the second.
                    if (ap.getName().Equals("NWA1100-N"))
                    {
                        main_channel = result[2].Value.Type == SnmpSharpNet.SnmpConstants.SMI_NOSUCHOBJECT
                               || result[2].Value.Type == SnmpSharpNet.SnmpConstants.SMI_NOSUCHINSTANCE
                                       ? "" : result[2].Value.ToString();
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                target.Dispose();
            }
            
            String returnStr = main_channel;
            // When the resource value for RADIO_TYPE_ plus the AP name is "2", both channels are
            // combined: "6" and "11" give "6/11", while "6" and "" give "6". Any other value
            // returns the main channel only.
            String type = Resource.getInstance().getValue("RADIO_TYPE_" + ap.getName(), "");
            if (type == "2")
            {
                if (!String.IsNullOrEmpty(main_channel) && !String.IsNullOrEmpty(extension_channel))
                {
                    returnStr = main_channel + "/" + extension_channel;
                }
                else
                {
                    returnStr = main_channel + extension_channel;
                }
            }
            return returnStr;
            
            
        }

    }

    /// <summary>
    /// Same pairing for SSID profiles, using DialogSSIDProfile.
    /// </summary>
    public class FlowSSIDProfile : FlowProfileTemplate<SSIDProfile>
    {
        
        public FlowSSIDProfile(String model) : base(model)
        {
            dialog = new DialogSSIDProfile(model);
        }
        
        public FlowSSIDProfile(SSIDProfile profile) : base(profile)
        {
            dialog = new DialogSSIDProfile(profile);
        }

    }

    /// <summary>
    /// Shows the firmware upgrade dialog for the given APs, owned by the main window.
    /// </summary>
    class FlowUpgradeFirmware
    {
        /// <summary>
        /// Win32 call used to bring the dialog to the front before it is shown modally.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        List<wrapper.AP> selectedAPs = null;
        private bool success;

        public FlowUpgradeFirmware(List<wrapper.AP> selectedAPs)
        {
            this.selectedAPs = selectedAPs;
        }

        public void run()
        {
            DialogUpgradeFirmware dialog = new DialogUpgradeFirmware(selectedAPs);
            dialog.Owner = MainWindow.hThis;
            // Reading Handle creates the window handle if needed, so the foreground call has a
            // real window to act on before ShowDialog.
            SetForegroundWindow(dialog.Handle);
            dialog.ShowDialog();
            // Set once the dialog closes, whatever happened inside it, so isSuccess reports only
            // that the dialog ran.
            success = true;
            
        }

        public bool isSuccess()
        {
            return success;
        }

    }
}
