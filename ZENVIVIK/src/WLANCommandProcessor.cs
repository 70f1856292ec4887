/*
 * Reads the lines of one wlan slot block one at a time and writes them back in a fixed order. Each
 * parse call recognises the slot header, activate, output-power, ssid profile and ap profile
 * lines, and keeps any other line verbatim. activate and setOutputPower pick their value from an
 * array by the slot index derived from name, so the header line must be parsed before they are
 * called. isNewFW is set by an output-power or ssid profile line, and it decides whether
 * output-power and SSID lines are written.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ZENVIVIK
{
    public class WLANCommandProcessor : CommandProcessor
    {
        public const string     WLAN_COMMAND_NAME = "wlan";
        /// <summary>
        /// These are full header strings stored in name; parse rebuilds them from the second token
        /// of a "wlan" line.
        /// </summary>
        public const string     WLAN_NAME = "wlan slot";
        public const string     WLAN1_NAME = "wlan slot1";
        public const string     WLAN2_NAME = "wlan slot2";
        public const string     WLAN3_NAME = "wlan slot3";
        public const string     WLAN_ACTIVATE = "activate";
        public const string     WLAN_AP = "ap";
        public const string     WLAN_SSID = "ssid";
        public const string     WLAN_PROFILE = "profile";
        /// <summary>
        /// These two-word forms are used only when writing, because parse matches the first and
        /// second tokens separately.
        /// </summary>
        public const string     WLAN_AP_PROFILE = "ap profile";
        public const string     WLAN_SSID_PROFILE = "ssid profile";
        public const string     WLAN_OUTPUT_POWER = "output-power";

        #region Private members

        private string          name;
        private string          radioProfileName;
        private bool            isActivated;
        private List<string>    unknownCommands;
        private List<string>    ssidList;
        private string          outputPower;
        private bool            isNewFW;

        #endregion

        #region Public memebr functions
        #region Constructor

        /// <summary>
        /// name stays null until a wlan header is parsed; until then activate clears isActivated,
        /// setOutputPower does nothing, and the header written is an empty line.
        /// </summary>
        public WLANCommandProcessor()
        {
            radioProfileName = "";
            isActivated = false;
            unknownCommands = new List<string>();
            ssidList = new List<string>();
            outputPower = "";
            isNewFW = false;
        }
        #endregion

        #region Member functions
        /// <summary>
        /// "wlan slot" and slot1 read index 0, slot2 reads index 1 and slot3 reads index 2. For
        /// example, slot2 with [true, false] gives false, while slot3 with a two-element array
        /// leaves isActivated unchanged.
        /// </summary>
        public void         activate(bool[] activeRadios)
        {
            switch(name)
            {
                case WLAN_NAME:
                case WLAN1_NAME:
                    isActivated = activeRadios[0];
                    break;
                case WLAN2_NAME:
                    if (activeRadios.Length >= 2)
                        isActivated = activeRadios[1];
                    break;
                case WLAN3_NAME:
                    if (activeRadios.Length >= 3)
                        isActivated = activeRadios[2];
                    break;
                default:
                    isActivated = false;
                    break;
            }
        }

        /// <summary>
        /// Slots map to indexes as in activate, and null or empty entries keep the current value;
        /// isNewFW is not set here, so the value is written only if an output-power or ssid profile
        /// line was parsed.
        /// </summary>
        public void         setOutputPower(string[] outputPower)
        {           
            switch(name)
            {
                case WLAN_NAME:
                case WLAN1_NAME:
                    if (!string.IsNullOrEmpty(outputPower[0]))
                        this.outputPower = outputPower[0];
                    break;
                case WLAN2_NAME:
                    if (outputPower.Length >= 2)
                        if (!string.IsNullOrEmpty(outputPower[1]))
                            this.outputPower = outputPower[1];
                    break;
                case WLAN3_NAME:
                    if (outputPower.Length >= 3)
                        if (!string.IsNullOrEmpty(outputPower[2]))
                            this.outputPower = outputPower[2];
                    break;
                default:
                    break;
            }
        }

        public string     getRadioProfileName()
        {
            return radioProfileName;
        }

        /// <summary>
        /// Null entries keep later SSIDs at their positions; writeToStream skips null or empty
        /// names without renumbering.
        /// </summary>
        public void         addSSIDProfile(SSIDProfile profile)
        {
            ssidList.Add((profile == null) ? null : profile.getName());
        }

        public override void        parse(string command)
        {
            //WLANCommandProcessor works differently.
            //Each time, it process a single line of command.
            //Because for now, we may want to keep sequence of commands,
            //But handle each command individually.
            if (command == null)
                throw new ArgumentNullException(command);

            command = command.Trim();

            //split a command to sub-term;
            string[] cmdSplit = command.Split(' ');

            switch (cmdSplit[0])
            {
                case WLAN_COMMAND_NAME:
                    // An unrecognised slot word is written back as plain "wlan slot": "wlan slot4"
                    // becomes "wlan slot". A bare "wlan" throws IndexOutOfRangeException.
                    switch (cmdSplit[1])
                    {
                        case "slot":
                            name = WLAN_NAME;
                            break;
                        case "slot1":
                            name = WLAN1_NAME;
                            break;
                        case "slot2":
                            name = WLAN2_NAME;
                            break;
                        case "slot3":
                            name = WLAN3_NAME;
                            break;
                        default:
                            name = WLAN_NAME;
                            break;
                    }
                    break;
                case WLAN_ACTIVATE:
                    isActivated = true;
                    break;
                case WLAN_OUTPUT_POWER:
                    outputPower = cmdSplit[1];
                    isNewFW = true;
                    break;
                // Only the flag is kept; the profile names come solely from addSSIDProfile, and
                // "ssid" lines of any other form are not kept.
                case WLAN_SSID:
                    if (cmdSplit[1] == WLAN_PROFILE)
                    {      
                            isNewFW = true;
                    }
                    break;
                // "ap profile X" stores X; "ap" lines of any other form are not kept.
                case WLAN_AP:                 
                    if (cmdSplit[1] == WLAN_PROFILE)
                    {
                            radioProfileName = cmdSplit[2];
                    }               
                    break;
                default:
                    unknownCommands.Add(command);
                    break;
            };
        }

        /// <summary>
        /// The header is written unindented, every following line is indented one space, and "!"
        /// closes the block.
        /// </summary>
        protected override void         writeToStream(StreamWriter writer)
        {
            writer.WriteLine(name);
            if (isActivated)
                writer.WriteLine(' ' + WLAN_ACTIVATE);
            if (!string.IsNullOrEmpty(radioProfileName))
                writer.WriteLine(' ' + WLAN_AP_PROFILE + ' ' + radioProfileName);

            if (isNewFW)
            {
                //write output-power - New FW
                if (!string.IsNullOrEmpty(outputPower))
                {
                    writer.WriteLine(' ' + WLAN_OUTPUT_POWER + ' ' + outputPower);
                }
                //write SSID Profile - New FW
                for (int i = 1; i <= ssidList.Count; ++i)
                {
                    if (!string.IsNullOrEmpty(ssidList[i - 1]))
                    {
                        writer.WriteLine(' ' + WLAN_SSID_PROFILE + ' ' + i + ' ' + ssidList[i - 1]);
                    }
                }
            }
            

            // Unknown lines are written last, in the order they were parsed.
            foreach (string uCommand in unknownCommands)
			{
	             writer.WriteLine(' ' + uCommand);
			}
            writer.WriteLine("!");
        }

        #endregion

        #endregion
    }
}
