/*
 * Base class for a named, model-bound profile: it validates and normalises names and models,
 * defines equality by name alone, and reads and writes the common fields in a versioned binary
 * layout. The reader constructor recognises a leading version marker, or treats that first string
 * as the name itself for the oldest layout, then reads model and comeFrom. save always writes the
 * newest marker, so a profile loaded in an older layout is written back in the newest one. Derived
 * classes supply clone and may extend save and isSameContent.
 */
using System;
using System.IO;
using System.Linq;

namespace ZENVIVIK
{
    // v110: GS-2200, has no availableFWVersion.
    // v120: GS-2200, support new GS-2200.
    // v130: Media TV bridge.
    // v110 to v130 is still supported for Arrange and Upgrade. Eventhough does not set parameters to v110 format vCLI.
    // v140: Fix profile name description, profile name did not change after load.
    //       A case that vCLI does not set parameters.
    public abstract class ProfileTemplate
    {
        /// <summary>
        /// Numbered layout versions; the reader constructor sets the member matching the header it
        /// finds.
        /// </summary>
        public enum PROFILE_VER
        {
            V110_PROFILE = 1,
            V120_PROFILE = 2,
            V130_PROFILE = 3,
            V140_PROFILE = 4
        }

        public const string DEFAULT_PROFILE_NAME = "IxtaNix";
        /// <summary>
        /// Longer names are cut by setName, and makeUniqueName shortens bases so the suffixed
        /// result stays within this limit.
        /// </summary>
        public const int PROFILE_NAME_MAX_LENGTH = 31;
        public const int PROFILE_NAME_MIN_LENGTH = 1;
        /// <summary>
        /// Inclusive range of character codes setName accepts, printable ASCII from space (32) to
        /// tilde (126).
        /// </summary>
        public const int PROFILE_NAME_MIN_ASCII = 32;
        public const int PROFILE_NAME_MAX_ASCII = 126;
        public const string PLEASE_SELECT = "Please select";

        /// <summary>
        /// Header markers written before the name; the reader compares the first string against
        /// each of them.
        /// </summary>
        public const string PROFILE_VER120 = "zYxELv2_";       // version 1.2.0
        public const string PROFILE_VER130 = "_v130zYXel_";    // version 1.3.0
        public const string PROFILE_VER140 = "_V140IxtaNix_";    // version 1.4.0

        /// <summary>
        /// Set by the reader constructor or the Version property; the other constructors leave it
        /// at its default.
        /// </summary>
        private PROFILE_VER version;
        private string name;
        private string model;
        private string comeFrom;

        public PROFILE_VER Version
        {
            get
            {
                return version;
            }
            set
            {
                version = value;
            }
        }

        /// <summary>
        /// Starts with the default name and empty model and comeFrom, assigned directly without the
        /// setters' checks.
        /// </summary>
        public ProfileTemplate()
        {
            name = DEFAULT_PROFILE_NAME;
            model = "";
            comeFrom = "";
        }

        /// <summary>
        /// Copies through the setters, so name and model are validated again and an overlong name
        /// is shortened; comeFrom is cleared when empty and otherwise rebuilt through wrapper.IP
        /// and stored as its toString result.
        /// </summary>
        protected ProfileTemplate(ProfileTemplate profile)
        {
            this.setName(profile.getName());
            this.setModel(profile.getModel());
            if (string.IsNullOrEmpty(profile.getComeFrom()))
            {
                this.setComeFrom();
            }
            else
            {
                this.setComeFrom(new wrapper.IP(profile.getComeFrom()));
            }
        }

        /// <summary>
        /// Field order must match save: optional marker, name, model, comeFrom. An unrecognised
        /// first string is taken as the name of an oldest-layout record, which has no marker.
        /// </summary>
        public ProfileTemplate(BinaryReader br)
        {
            string fileHeader = br.ReadString();
            if(fileHeader == PROFILE_VER140)
            {
                name = br.ReadString();
                this.Version = PROFILE_VER.V140_PROFILE;
            }
            else if (fileHeader == PROFILE_VER130)
            {
                name = br.ReadString();
                this.Version = PROFILE_VER.V130_PROFILE;
            }
            else if (fileHeader == PROFILE_VER120)
            {
                name = br.ReadString();
                this.Version = PROFILE_VER.V120_PROFILE;
            }
            else
            {
                name = fileHeader;
                this.Version = PROFILE_VER.V110_PROFILE;
            }

            
            model = br.ReadString();
            comeFrom = br.ReadString();
        }

        public abstract ProfileTemplate clone();

        public string getName()
        {
            return name;
        }

        public string getModel()
        {
            return model;
        }

        public string getComeFrom()
        {
            return comeFrom;
        }

        /// <summary>
        /// Trims first, then throws ArgumentException for blank text, characters outside 32..126,
        /// inner spaces or a leading digit; names longer than 31 characters are truncated rather
        /// than rejected.
        /// </summary>
        public void setName(string name)
        {
            name = name.Trim();
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentException("Profile template : name cannot be null or empty");
            }

            if(!UtilCommon.checkASCII(name, PROFILE_NAME_MIN_ASCII, PROFILE_NAME_MAX_ASCII))
            {
                throw new ArgumentException("Profile template : profile name can only have " + PROFILE_NAME_MIN_ASCII + " ~ " + PROFILE_NAME_MAX_ASCII + " ASCII characters");
            }

            if (name.Contains(' '))
            {
                throw new ArgumentException("Profile template : name cannot contain white space");
            }

            if (char.IsDigit(name[0]))
            {
                throw new ArgumentException("Profile template : name cannot start with a digit");
            }

            if(name.Length < PROFILE_NAME_MIN_LENGTH)
            {
                throw new ArgumentException("Profile template : the profile name must have " + PROFILE_NAME_MIN_LENGTH + " - " + PROFILE_NAME_MAX_LENGTH + " characters");
            }

            if (name.Length > PROFILE_NAME_MAX_LENGTH)
            {
                name = name.Substring(0, PROFILE_NAME_MAX_LENGTH);
            }

            this.name = name;
        }

        /// <summary>
        /// The value is stored untrimmed; only the emptiness check uses the trimmed form, so " X "
        /// keeps its spaces.
        /// </summary>
        public void setModel(string model)
        {
            if (!string.IsNullOrWhiteSpace(model.Trim()))
            {
                this.model = model;
            }
            else
            {
                throw new ArgumentException("Profile template : model cannot be null or empty");
            }
        }

        public void setComeFrom(wrapper.IP comeFrom)
        {
            this.comeFrom = comeFrom.toString();
        }

        public void setComeFrom()
        {
            this.comeFrom = "";
        }

        /// <summary>
        /// Equality is by name only, case-sensitive, ignoring model and comeFrom; ProfileList adds
        /// the model comparison itself.
        /// </summary>
        public override bool Equals(object obj)
        {
            ProfileTemplate p = obj as ProfileTemplate;
            return (p != null) && (name == p.name);
        }

        /// <summary>
        /// The base version matches Equals; ProfileList.isContentExist calls this, so an override
        /// changes what counts as existing content.
        /// </summary>
        public virtual bool isSameContent(object obj)
        {
            ProfileTemplate p = obj as ProfileTemplate;
            return (p != null) && (name == p.name);
        }

        /// <summary>
        /// Hashes the name only, matching Equals, so equal profiles hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            if (name != null)
            {
                return name.GetHashCode();
            }
            else
            {
                return "".GetHashCode();
            }
        }

        /// <summary>
        /// Always writes the newest marker, then name, model and comeFrom in the order the reader
        /// constructor expects.
        /// </summary>
        public virtual void save(BinaryWriter bw)
        {
            bw.Write(PROFILE_VER140);
            bw.Write(name);
            bw.Write(model);
            bw.Write(comeFrom);
        }
    }
}
