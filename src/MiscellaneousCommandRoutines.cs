/*
 * Converts between byte arrays, hex text and ASCII text, shows received hex data with its control
 * characters marked, changes a number string's decimal separator to match the current culture, and
 * cuts fields out of hidden label text. Most helpers are static. The constructor stores the
 * instance in a static field so that other code can reach the instance methods through it.
 * CheckCountryCode reads ProcessCountryCodeDatabase.globalRef, so that object must already exist
 * when it is called.
 */
using System;
using System.Linq;
using System.Text;
using System.IO.Ports;        // for serial port communications support
using System.Windows.Forms;  // for timer, and other events support
using System.Diagnostics;   // for debug support
using System.Globalization;

namespace RS11SetupUtility3_20
{
    class MiscellaneousCommandRoutines
    {
        /// <summary>
        /// Static handle to the last constructed instance; each constructor call overwrites it.
        /// </summary>
        public static MiscellaneousCommandRoutines globalRef;
        public MiscellaneousCommandRoutines()
        {
            globalRef = this;
        }

        /// <summary>
        /// ASCIIEncoding decodes bytes above 0x7F as '?', so only 7-bit data comes through
        /// unchanged.
        /// </summary>
        public static string ByteArrayToString(byte[] characters)
        {
            ASCIIEncoding encoding = new ASCIIEncoding();
            return encoding.GetString(characters);
        }

        /// <summary>
        /// Gives two uppercase hex digits per byte with no separators, e.g. {0x1F, 0xA0} gives
        /// "1FA0"; null or empty input returns null rather than "".
        /// </summary>
        public static string byteArrayToHexString(byte[] bytes)
        {
            byte nib;
            int i = 0;
            if (bytes == null || bytes.Length <= 0)
                return null;
            String[] hexDigits = {
                  "0",
                  "1",
                  "2",
                  "3",
                  "4",
                  "5",
                  "6",
                  "7",
                  "8",
                  "9",
                  "A",
                  "B",
                  "C",
                  "D",
                  "E",
                  "F"
            };
            StringBuilder byteStr = new StringBuilder(bytes.Length * 2);
            while (i < bytes.Length)
            {
                // For 0xA7: 0xA7 & 0xF0 = 0xA0, shifted right by four gives 0x0A, which indexes
                // "A"; the low nibble 0x07 then adds "7".
                nib = (byte)(bytes[i] & 0xF0); // strip off high nibble
                nib = (byte)(nib >> 4);           // shift the bits down
                nib = (byte)(nib & 0x0F);        // strip off any sign extended bits
                byteStr.Append(hexDigits[nib]);
                nib = (byte)(bytes[i] & 0x0F); // strip off low nibble
                byteStr.Append(hexDigits[nib]);
                i++;
            }
            return byteStr.ToString();
        }

        /// <summary>
        /// Walks the text two characters at a time. The ignore flag is true only when the previous
        /// pair was 0D, so CR followed by LF shows as "&lt;CR&gt;&lt;LF&gt;" plus a real line
        /// break, and a lone LF shows only "&lt;LF&gt;". Each pair must be valid hex, or int.Parse
        /// throws FormatException.
        /// </summary>
        public string hex2Kascii(string hexString)
        {
            bool ignore = false;
            // Convert hexadecimal pairs to ASCII, marking control characters.
            StringBuilder result = new StringBuilder();
            // The bound i <= Length - 2 drops a trailing odd character; an empty string skips the
            // loop and returns "".
            for (int i = 0; i <= hexString.Length - 2; i += 2)
            {
                string word = hexString.Substring(i, 2);
                switch (word)
                {
                    case "00":
                        result.Append("<0>");
                        ignore = false;
                        break;
                    case "0A":
                        if (ignore)
                        {
                            result.Append("<LF>\r\n");
                        }
                        else
                        {
                            result.Append("<LF>");
                        }
                        ignore = false;
                        break;
                    case "0D":
                        result.Append("<CR>");
                        ignore = true;
                        break;
                    default:
                        // Any other pair, including other control codes, is appended as its raw
                        // character, e.g. "41" gives 'A'.
                        result.Append(Convert.ToChar(int.Parse(word, System.Globalization.NumberStyles.HexNumber)));
                        ignore = false;
                        break;
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// Uses the same pairing and parsing as hex2Kascii but marks nothing, e.g. "4869" gives
        /// "Hi".
        /// </summary>
        public string hex2ascii(string hexString)
        {
            // Convert hexadecimal pairs to ASCII.
            StringBuilder result = new StringBuilder();
            for (int i = 0; i <= hexString.Length - 2; i += 2)
            {
                string word = hexString.Substring(i, 2);
                result.Append(Convert.ToChar(int.Parse(word, System.Globalization.NumberStyles.HexNumber)));
            }

            return result.ToString();
        }

        /// <summary>
        /// Each byte becomes two hex digits plus a space, e.g. {0x0A, 0xFF} gives "0A FF " with a
        /// trailing space; Convert.ToString writes lowercase, so the result is uppercased at the
        /// end.
        /// </summary>
        string ByteArrayToHexString(byte[] data)
        {
            StringBuilder sb = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0').PadRight(3, ' '));
            return sb.ToString().ToUpper();
        }



        /// <summary>
        /// ASCIIEncoding encodes characters outside 7-bit ASCII as '?'.
        /// </summary>
        public static byte[] StrToByteArray(string str)
        {
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            return encoding.GetBytes(str);
        }

        /// <summary>
        /// Reads spaced hex like "0A FF " back into {0x0A, 0xFF}. If the text has an odd length
        /// once its spaces are removed, the final Substring runs past the end and throws.
        /// </summary>
        private byte[] HexStringToByteArray(string s)
        {
            s = s.Replace(" ", "");
            byte[] buffer = new byte[s.Length / 2];
            for (int i = 0; i < s.Length; i += 2)
                buffer[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
            return buffer;
        }

        /// <summary>
        /// bool.Parse accepts "true" or "false" in any letter case, with surrounding whitespace;
        /// any other text gives false.
        /// </summary>
        public bool IsBool(string data)
        {
            bool returnValue = true;
            try
            {
                bool.Parse(data);
            }
            catch (FormatException)
            {
                returnValue = false;
            }
            return returnValue;
        }

        public string CheckCountryCode(string dataValue)
        {
            string decimalMark, countryCode;
            //"Gets or sets the format-control Culture object that defines the format of culture-sensitive formatting information."
            //from Microsoft MSDN 
            string languageName = "\"" + CultureInfo.CurrentCulture.Name + "\"";

            countryCode = RemoveQuotes(ProcessCountryCodeDatabase.globalRef.GetCountryDecimalCode(languageName));
            // Only the code "P" selects a period; every other result selects a comma.
            if (countryCode == "P")
                decimalMark = ".";
            else
                decimalMark = ",";

            if (decimalMark == ",")
            {
                //Just check to see if the string returned is using the opposite format of the dataValue - our match has failed 
                int findIndexOfOpposite = dataValue.IndexOf('.');
                // IndexOf returns -1 when the separator is missing, and both that and a separator
                // at index 0 count as no match, so ".5" comes back unchanged. Otherwise every
                // occurrence is replaced, e.g. "3.75" becomes "3,75".
                if (findIndexOfOpposite < 1)
                {
                    return dataValue;
                }
                else
                {
                    return dataValue.Replace(".", ",");
                }     //if .

            }//If , 
            else

            {
                int findIndexOfOpposite = dataValue.IndexOf(',');
                if (findIndexOfOpposite < 1)
                {
                    return dataValue;
                }
                else
                {
                    return dataValue.Replace(",", ".");
                } //if ,

            } //If .

        }

        /// <summary>
        /// Copies every character except '"' into a buffer the size of the input, then builds the
        /// string from the filled part only, e.g. "\"en-US\"" gives "en-US".
        /// </summary>
        public static string RemoveQuotes(string input)
        {
            int offset = 0;
            char[] unquoted = new char[input.Length];

            for (int i = 0; i < input.Length; i++)
            {
                if (input[i] != '"')
                {
                    unquoted[offset++] = input[i];
                }
            }
            return new string(unquoted, 0, offset);
        }

        /// <summary>
        /// Returns the single character at index 3, e.g. "abcd" gives "d"; text shorter than four
        /// characters makes Substring throw.
        /// </summary>
        public static string GetAnalogNoFromHiddenLabel(string text)
        {
            return text.Substring(3, 1);
        }

        /// <summary>
        /// Returns the first two characters; text shorter than two characters makes Substring
        /// throw.
        /// </summary>
        public static string GetAnalogNameFromHiddenLabel(string text)
        {
            return text.Substring(0, 2);

        }

    }
}
