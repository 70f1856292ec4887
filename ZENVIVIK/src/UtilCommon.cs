/*
 * Static helpers that check text against character ranges or a pattern and pull a version number
 * out of a firmware name.
 */
using System;
using System.Linq;
using System.Net.FtpClient;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Globalization;
using SnmpSharpNet;

namespace ZENVIVIK
{
    class UtilCommon
    {
        /// <summary>
        /// True only for non-empty text whose every character code lies in min..max inclusive; null
        /// and empty both return false.
        /// </summary>
        public static bool checkASCII(String text, int min, int max)
        {
            if (!String.IsNullOrEmpty(text))
            {
                foreach (char c in text.ToCharArray())
                {
                    if (c < min || c > max)
                        return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads from the first digit while digits and at most one dot follow: "FW2.10b" gives 2.1,
        /// and "1.2.3" stops at the second dot, giving 1.2. No digit, or text that fails to parse,
        /// gives 0.
        /// </summary>
        public static double getVersionNumber(String firmwareName)
        {
            int i = firmwareName.IndexOfAny("0123456789".ToCharArray());
            if (i < 0)
                return 0;

            String numStr = "";
            for (int j = i; j < firmwareName.Length; j++)
            {
                if (Char.IsDigit(firmwareName[j]))
                {
                    numStr = numStr + firmwareName[j];
                }
                else
                {
                    if (firmwareName[j] == '.')
                    {
                        if (!numStr.Contains("."))
                            numStr = numStr + firmwareName[j];
                        else
                            break;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            Double dNumStr;
            if (!(Double.TryParse(numStr, NumberStyles.Float, CultureInfo.InvariantCulture, out dNumStr)))
            {
                dNumStr = 0;
                Debug.WriteLine("UtilCommon convert to double failed!");
            }
            return dNumStr;
        }
        

        /// <summary>
        /// Accepts one or more ASCII letters, digits, underscores or hyphens; an empty name fails
        /// the + quantifier.
        /// </summary>
        public static Boolean isAlphaNumeric(String name)
        {
            var regex = new Regex(@"^[a-zA-Z0-9_-]+$");
            return regex.IsMatch(name);
        }


        /// <summary>
        /// Requires a non-empty name, since name[0] throws on an empty string; Char.IsDigit also
        /// accepts non-ASCII decimal digits.
        /// </summary>
        public static Boolean isStartWithDigit(String name)
        {
            return Char.IsDigit(name[0]);

        }
    }
}
