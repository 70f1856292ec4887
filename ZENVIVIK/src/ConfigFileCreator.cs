using System;

namespace ZENVIVIK{
    /// <summary>
    /// The ConfigFileCreator class encapsulates the creation and the initialization of the 
    /// configuration files.<para/>
    /// 
    /// Each IxtaNix model has a certain configuration file format, which may be the INI, the
    /// XML (Extensible Markup Language) or the CLI (Command Line Interface).
    /// </summary>
    /// <seealso cref="Line"/>
    /// <seealso cref="DataLine"/>
    /// <seealso cref="CommentLine"/>
    /// <seealso cref="IniFile"/>
    public class ConfigFileCreator{

        /// <summary>
        /// Creates and initializes a configuration file.
        /// The creation considers the configuration file format associated with the model.
        /// </summary>
        /// <param name="path">The path to the configuration file to be loaded or created.</param>
        /// <param name="model">The model including device information (runtime choice).</param>
        /// <exception cref="ArgumentNullException">
        ///     <paramref name="path"/> or <paramref name="model"/> is <b>null</b>.
        /// </exception>
        /// <exception cref="NotSupportedException">
        ///     The configuration file format of the model is not supported.
        /// </exception>
        public static ConfigFile create(String path, String model){
	
            if(path == null)
                throw new ArgumentNullException("path");
                
            if(model == null)
                throw new ArgumentNullException("model");

            // The format comes from the resource value keyed by "CONFIG_FILE_FORMAT_" plus the
            // model. A missing entry yields "", which falls to NotSupportedException.
            switch (Resource.getInstance().getValue("CONFIG_FILE_FORMAT_" + model, ""))
            {
                case "INI": return new IniConfigFile(path);
                case "CLI": return new CLIConfigFile(path);
                case "XML": return new XMLConfigFile(path);
            }
            throw new NotSupportedException("Unsupported configuration file format.");
        }
    }
}
