using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace RS11SetupUtility3_20
{
    /// <summary>
    /// Settings shared by every part of the program. Form1 creates one instance, but every member
    /// is static, so all parts see the same values.
    /// </summary>
    public class GlobalClass
    {
        public static string firmVers;
        public static string RPM1ppr = "000";
        public static string RPM2ppr = "000";
        public static byte PortInst = 0;
        public static byte StbdInst = 1;

        /// <summary>
        /// The folder beside the program that holds myRS11config_files.
        /// </summary>
        public static string commonFolder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
        public static string SavedConfigPath = Path.Combine(commonFolder, "myRS11config_files") + Path.DirectorySeparatorChar;
        public static string rs11_Settings = SavedConfigPath + "rs11_settings.txt";
        public static string configFilename;
        public static List<string> configFiles = new List<string>();

        public static string countryCode;
        public static string decimalMark;

        public static Dictionary<string, string> COMPortSettingsDetails = new Dictionary<string, string>()
        {
            {"COMport", "COM1"},
            {"BaudRate", "4800"}
        };

        /// <summary>
        /// Tank sizes for Fuel, Water and Oil: port size, port units, stbd size, stbd units.
        /// </summary>
        public static Dictionary<string, string> FluidCapacityLookup = new Dictionary<string, string>()
        {
            {"F", "500,Gallons,500,Gallons,"},
            {"W", "500,Gallons,500,Gallons,"},
            {"O", "500,Gallons,500,Gallons,"}
        };

        /// <summary>
        /// One entry per analog input, 11 comma fields: OnOff, Side, FullScale index, Field index,
        /// Units index, Volts1, Display1, Volts2, Display2, Tank Size, Tank Units.
        /// </summary>
        public static Dictionary<string, string> AnalogConfigLookup = new Dictionary<string, string>()
        {
            {"A1", "True,Port,2,0,0,0,0,10,10,000,G"},
            {"A2", "True,Port,2,1,0,0,0,10,10,000,G"},
            {"A3", "True,Stbd,2,0,0,0,0,10,10,000,G"},
            {"A4", "True,Stbd,2,1,0,0,0,10,10,000,G"}
        };

        /// <summary>
        /// "offset,multiplier,control" last calculated for analog 0 to 3.
        /// </summary>
        public static Dictionary<int, string> CustDetailWindowLookup = new Dictionary<int, string>()
        {
            {0, "0,0,0"},
            {1, "0,0,0"},
            {2, "0,0,0"},
            {3, "0,0,0"}
        };

        public static bool querySent = false;
        public static StringBuilder query = new StringBuilder();
        public static bool UpdateAll = false;
    }
}
