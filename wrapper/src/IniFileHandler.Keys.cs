namespace wrapper
{
    public unsafe partial class IniFileHandler
    {
        /// <summary>
        /// Reads a file of KEY=VALUE lines; other lines are kept as they are for updateFile.
        /// </summary>
        public IniFileHandler(string path)
        {
            this.iniFileHandler = Module1.IniFileHandler_New(path);
        }

        public string getValueOfKey(string key, string defaultValue)
        {
            return Module1.IniFileHandler_getValueOfKey(this.iniFileHandler, key, defaultValue);
        }

        public bool keyExists(string key)
        {
            return Module1.IniFileHandler_keyExists(this.iniFileHandler, key);
        }

        /// <summary>
        /// Changes the value in memory only (updateFile writes it); false when the key is missing.
        /// </summary>
        public bool updateValue(string key, string value)
        {
            return Module1.IniFileHandler_updateValue(this.iniFileHandler, key, value);
        }
    }
}
