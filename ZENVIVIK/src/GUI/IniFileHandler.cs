using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Globalization;

namespace ZENVIVIK.GUI
{
    /// <summary>
    /// Ini file.
    /// </summary>
    class IniFileHandler
    {
        private Dictionary<string, string> contents;
        // Culture in the file.
        private string culture;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fileName">Path of ini file.</param>
        public IniFileHandler(string fileName)
        {
            string extension = Path.GetExtension(fileName);
            // The match is case-sensitive, so ".CFG" is rejected with an IOException.
            if (extension.Equals(".cfg") || extension.Equals(".txt"))
            {
                contents = new Dictionary<string, string>();
                culture = string.Empty;
                extractKeys(fileName);
            }
            else
            {
                throw new IOException("Input file is invalid");
            }
        }

        /// <summary>
        /// Determine if the line is a section header.
        /// </summary>
        /// <param name="line">A string to judge.</param>
        /// <returns>True if the line within square-brackets.</returns>
        private bool isInSquareBrackets(string line)
        {
            if (line.StartsWith("[") && line.EndsWith("]"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determine if the line is comment.
        /// </summary>
        /// <param name="line">Line to judge.</param>
        /// <returns>True if the line starts with "#".</returns>
        private bool isComment(string line)
        {
            if (line.StartsWith("#"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Extract a key.
        /// </summary>
        /// <param name="sepPos">The position is "=".</param>
        /// <param name="line">Line to extract.</param>
        /// <returns>A key of a INI file.</returns>
        private string extractKey(int sepPos, string line)
        {
            // The key keeps any spaces around it, so "key = v" is stored under "key " with the
            // value " v".
            return line.Substring(0, sepPos);
        }

        /// <summary>
        /// Extract a value.
        /// </summary>
        /// <param name="sepPos">The position is "=".</param>
        /// <param name="line">Line to extract.</param>
        /// <returns>A value of a INI file.</returns>
        private string extractValue(int sepPos, string line)
        {
            // Everything after the first '=' is the value, so further '=' characters stay in the
            // value. "a=" gives an empty value.
            return line.Substring(sepPos + 1, (line.Length - sepPos - 1));
        }

        /// <summary>
        /// Extract a key-value pair.
        /// </summary>
        /// <param name="line">Line to extract.</param>
        private void extractContent(string line)
        {
            string content = line;

            int sepPos = content.IndexOf('=');
            if (sepPos >= 0)
            {
                string key = "";
                string value = "";

                key = extractKey(sepPos, content);
                value = extractValue(sepPos, content);
                // The first value of a duplicate key wins, and later lines are ignored.
                if (!keyExists(key))
                {
                    //Add to dictionary
                    contents.Add(key, value);
                }
            }
        }

        /// <summary>
        /// Parse a key-value line.
        /// </summary>
        /// <param name="line">Line to parse</param>
        private void parseLine(string line)
        {           
            extractContent(line);
        }

        /// <summary>
        /// Extract all keys.
        /// </summary>
        private void extractKeys(string fileName)
        {
            Stream iniFileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            // UTF-8 is used unless a byte order mark names another encoding.
            using (StreamReader reader = new StreamReader(iniFileStream, Encoding.UTF8, true))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string fixedLine = line;
                    if (!string.IsNullOrWhiteSpace(fixedLine.Trim()))
                    {
                        // Only spaces are trimmed before the '#' test, so a line starting with a
                        // tab and then '#' is parsed as a key line.
                        if (!isComment(fixedLine.TrimStart(new char[] { ' ' })))
                        {
                            if (isInSquareBrackets(fixedLine.Trim()))
                            {
                                // Only the first bracketed line can set the culture. Later section
                                // headers are skipped, and sections do not scope keys.
                                if (string.IsNullOrEmpty(culture))
                                {
                                    culture = getCultureString(fixedLine);
                                }
                            }
                            else
                            {
                                parseLine(fixedLine);
                            }
                        }
                    }
                }
                reader.Close();
            }
            iniFileStream.Close();
        }

        /// <summary>
        /// Determine if the key exists.
        /// </summary>
        /// <param name="key">Key to determine.</param>
        /// <returns>Return true if the key exists.</returns>
        public bool keyExists(string key)
        {
            if (contents.ContainsKey(key))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Get a value of key in ini file.
        /// </summary>
        /// <param name="key">A key to find value.</param>
        /// <param name="defaultValue">Default returning value.</param>
        /// <returns>Return a value associated to input key.</returns>
        public string getValueOfKey(string key, string defaultValue)
        {
            if (keyExists(key))
            {
                return contents[key];
            }

            return defaultValue;
        }

        /// <summary>
        /// Get culture string from square brackets.
        /// </summary>
        /// <param name="rawString">String which contains culture inside square brackets.</param>
        /// <returns>Return a culture string. 
        ///		 Return an empty string if it is not a culture.</returns>
        private string getCultureString(string rawString)
        {
            try
            {
                // Trims the brackets and spaces from both ends, so "[ en-US ]" gives "en-US".
                string cultureString = rawString.Trim(new char[]{'[', ']', ' '});
                if (!string.IsNullOrEmpty(cultureString))
                {
                    // Used only for validation: a name that is not a known culture throws and
                    // gives an empty string, so a later header can still set it.
                    CultureInfo.GetCultureInfo(cultureString);
                }
                return cultureString;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Get culture.
        /// </summary>
        /// <returns>Return a culture string. Return an empty string if culture is not set. </returns>
        public string getCulture()
        {
            return this.culture;
        }
    }
}
