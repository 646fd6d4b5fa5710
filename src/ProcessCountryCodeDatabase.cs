using System;
using System.Collections.Generic;
using System.IO;

namespace RS11SetupUtility3_20
{
    /// <summary>
    /// Looks up the decimal mark of a culture in CountryCodes.csv (myRS11config_files): one
    /// "culture name,code" pair a line, "P" for a period and "C" for a comma. The invariant
    /// culture's name is empty.
    /// </summary>
    public class ProcessCountryCodeDatabase
    {
        public static ProcessCountryCodeDatabase globalRef;
        private Dictionary<string, string> decimalCodes = new Dictionary<string, string>();

        public ProcessCountryCodeDatabase()
        {
            globalRef = this;
        }

        public void LoadDictionary()
        {
            decimalCodes.Clear();
            foreach (string line in File.ReadAllLines(GlobalClass.SavedConfigPath + "CountryCodes.csv"))
            {
                string[] pair = line.Split(',');
                if (pair.Length == 2)
                    decimalCodes[pair[0].Trim()] = pair[1].Trim();
            }
        }

        /// <summary>
        /// Takes the culture name with or without quotes. A name not in the file is answered by its
        /// language ("de" for "de-LU"), else by the invariant culture's code.
        /// </summary>
        public string GetCountryDecimalCode(string cultureName)
        {
            string name = MiscellaneousCommandRoutines.RemoveQuotes(cultureName);
            string code;
            if (decimalCodes.TryGetValue(name, out code) || decimalCodes.TryGetValue(name.Split('-')[0], out code))
                return code;
            return decimalCodes[""];
        }
    }
}
