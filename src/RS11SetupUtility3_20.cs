using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RS11SetupUtility3_20
{

    public class RS11Config
    {
        private static string configName;
        /// <summary>
        /// A string array that stores the group settings found from reading the
        /// RS11 setup configuration file. Used for debugging list the list of 
        /// settings found.
        /// </summary>
        public static string[] groupFound = new string[7];

        /// <summary>
        /// A string array that stores the actual group setting read from 
        /// RS11 setup configuration file. Used for debugging list the list 
        /// of settings found.
        /// </summary>
        public static string[] dataItemFound = new string[11];

        /// <summary>
        /// A string array that stores the actual group setting read from 
        /// RS11 setup configuration file. Used for debugging list the list 
        /// of settings found.
        /// </summary>
        public static string[] miscItemFound = new string[4];

        /// <summary>
        /// A string array that stores the actual fuel group setting read from 
        /// RS11 setup configuration file. Used for debugging list the list 
        /// of settings found.
        /// </summary>
        public static string[] fuelItemFound = new string[6];

        /// <summary>
        /// A string array that stores the actual fuelcapacity group setting read from 
        /// RS11 setup configuration file. Used for debugging list the list 
        /// of settings found.
        /// </summary>
        public static string[] fuelcapItemFound = new string[5];

         /// <summary>
        /// A string array that stores the actual watercapacity group setting read from 
        /// RS11 setup configuration file. Used for debugging list the list 
        /// of settings found.
        /// </summary>
        public static string[] watercapItemFound = new string[5];


        /// <summary>
        /// A string array that stores the actual oilcapacity group setting read from 
        /// RS11 setup configuration file. Used for debugging list the list 
        /// of settings found.
        /// </summary>
        public static string[] oilcapItemFound = new string[5];

        public static int AnalogItems = 0;

        public static int MiscItems = 0;

        public static int FuelItems = 0;

        private static int CapItems = 0;

        public static int sentNo;

        /// <summary>
        /// A stringbuilder used for storing Miscellaneous 
        /// settings for writing to a configuration file.
        /// </summary>
        public static StringBuilder miscGroup = new System.Text.StringBuilder();

        /// <summary>
        /// A stringbuilder used for storing Analog 
        /// settings for writing to a configuration file.
        /// </summary>
        public static StringBuilder analogGroup = new System.Text.StringBuilder();


        public static StringBuilder capGroup = new System.Text.StringBuilder();

        /// <summary>
        /// Holding area filled while parsing a file. Each value has 11 comma fields in the order
        /// used by UpdateItemsInAnalogHolding.
        /// </summary>
        private static Dictionary<string, string> AnalogHoldLookup = new Dictionary<string, string>()
        {
            {"A1","False,Port,2,14,0,0,0,10,10,000,G"},  //Default to Inputs OFF
            {"A2","False,Port,2,14,0,0,0,10,10,000,G"},
            {"A3","False,Stbd,2,14,0,0,0,10,10,000,G"},
            {"A4","False,Stbd,2,14,0,0,0,10,10,000,G"}
        };

        /// <summary>
        /// Used only by the key=value loader to track which section the current line belongs to.
        /// </summary>
        private enum ConfigDataGroup
        {
            None,
            A1Data,
            A2Data,
            A3Data,
            A4Data,
            Misc
        };

        /// <summary>
        /// Stores the data into the StringBuilder obj.
        /// </summary>
        /// <param name="fileName">The path and name of the 
        /// new configuration file.</param>
        public static void SaveAllConfiguration(string fileName)
        {
            // The StreamWriter below truncates the file, so only the Firmware, Analog Data and
            // Misc groups remain after this. SaveCapacity writes the Capacity group back into the
            // file named by the status label.
            analogGroup = new StringBuilder();
            // Values are read from GlobalClass.AnalogConfigLookup, not from the holding area.
            // SetLoadedData must have copied loaded data across before a save reflects it.
            analogGroup.Append("[Analog Data]\r\n");
            for (int i = 0; i < 4; i++)
            {
                string key = "A" + (i + 1).ToString();

                string analogItem = GetConfigForAnalog(key);

                // The value must split into at least 11 fields. Each is written with a trailing
                // comma, so the default entry becomes "A1,False,Port,2,14,0,0,0,10,10,000,G,",
                // which splits back into 13 fields (name, 11 values, empty tail). ParseAnalogData
                // tests for that count.
                string[] ss = System.Text.RegularExpressions.Regex.Split(analogItem, ",");
                StringBuilder sb1 = new StringBuilder();
                sb1.Append("A" + (i + 1).ToString() + ",");
                for (int j = 0; j < 11; j++)
                    sb1.Append(ss[j] + ",");

                analogGroup.Append(sb1.ToString() + "\r\n");
            }
            // The blank line after each group is never parsed on load, because the loader stops
            // after a fixed number of lines per group.
            analogGroup.Append("\r\n");


            miscGroup = new StringBuilder();
            miscGroup.Append("[Misc]\r\n");

            miscItemFound[0] = GlobalClass.RPM1ppr;
            miscItemFound[1] = GlobalClass.RPM2ppr;
            miscItemFound[2] = GlobalClass.PortInst.ToString();
            miscItemFound[3] = GlobalClass.StbdInst.ToString();

            StringBuilder sbMisc = new StringBuilder();
            for (int j = 0; j < 4; j++)
                sbMisc.Append(miscItemFound[j] + ",");

            miscGroup.Append(sbMisc.ToString() + "\r\n");
            miscGroup.Append("\r\n");

            StreamWriter writer = new StreamWriter(GlobalClass.SavedConfigPath + fileName);
            writer.Write("[Firmware]\r\n");
            writer.Write(GlobalClass.firmVers + "\r\n\r\n");
            writer.Write(analogGroup.ToString());
            writer.Write(miscGroup.ToString());
            writer.Close();
        }

        public static void SaveCapacityConfiguration()
        {
             SaveCapacity();   
        }


        private static void SaveCapacity()
        {
            string sbfuelCap=null;
            string sbWatCap=null;
            string sbOilCap = null;

            string fuelCap = GetConfigForCapacity("F");
            // The stored entry must split into at least four fields, or the ss1 indexes throw. The
            // placeholder returned for a missing key has no commas, so F, W and O must exist in
            // FluidCapacityLookup. Entry "500,Gallons,500,Gallons," is written as
            // "F,500,Gallons,500,Gallons,".
            string[] ss1 = System.Text.RegularExpressions.Regex.Split(fuelCap, ",");
            fuelcapItemFound[0] = "F";
            fuelcapItemFound[1] = ss1[0];
            fuelcapItemFound[2] = ss1[1];
            fuelcapItemFound[3] = ss1[2];
            fuelcapItemFound[4] = ss1[3];
            StringBuilder sbfCap = new StringBuilder();
            for (int k = 0; k < 5; k++)
                sbfCap.Append(fuelcapItemFound[k] + ",");
            sbfuelCap = sbfCap.ToString();

            string watCap = GetConfigForCapacity("W");
            string[] ss2 = System.Text.RegularExpressions.Regex.Split(watCap, ",");
            watercapItemFound[0] = "W";
            watercapItemFound[1] = ss2[0];
            watercapItemFound[2] = ss2[1];
            watercapItemFound[3] = ss2[2];
            watercapItemFound[4] = ss2[3];
            StringBuilder sbwCap = new StringBuilder();
            for (int k = 0; k < 5; k++)
                sbwCap.Append(watercapItemFound[k] + ",");
            sbWatCap= sbwCap.ToString();

            string oilCap = GetConfigForCapacity("O");
            string[] ss3 = System.Text.RegularExpressions.Regex.Split(oilCap, ",");
            oilcapItemFound[0] = "O";
            oilcapItemFound[1] = ss3[0];
            oilcapItemFound[2] = ss3[1];
            oilcapItemFound[3] = ss3[2];
            oilcapItemFound[4] = ss3[3];
            StringBuilder soilCap = new StringBuilder();
            for (int k = 0; k < 5; k++)
                soilCap.Append(oilcapItemFound[k] + ",");
            sbOilCap= soilCap.ToString(); 

            //Update configuration file
           CapacityGroupFound = false;
           // The target file comes from the status label text, not from ConfigName or a parameter.
           string filename = GlobalClass.SavedConfigPath + Form1.globalRef.toolStripStatusLabel2.Text;
           string fileData;

            // Capacity is only written into a file that already exists. The "---" sentinel means
            // no file was found, so nothing is written.
            if (File.Exists(filename))
            {
                fileData = File.ReadAllText(filename);
            }
            else
            {
                fileData = "---";
           }

            if (fileData != "---")
            {
                // Text before the first "[Capacity]" is kept and a new Capacity group is written
                // after it. This replaces the old group instead of appending a second one.
                int fileLoc = fileData.IndexOf("[Capacity]");
                string stringAddress;
                if (fileLoc > 0)
                    stringAddress = fileData.Substring(0, fileLoc - 1);
                else
                    stringAddress = fileData;

                 StreamWriter writer = new StreamWriter(filename);
                writer.Write(stringAddress);
 
                writer.Write("[Capacity]\r\n");
                writer.Write(sbfuelCap + "\r\n");
                writer.Write(sbWatCap + "\r\n");
                writer.Write(sbOilCap + "\r\n");
                writer.Write("\r\n");
                writer.Close();
            }
        }


        public static void ReadDefaultConfigFile()
        {
                try
                {
                }
                catch
                {
                    MessageBox.Show("\n\nUsing factory default configuration", "Error Loading Default Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
        }



        private static bool MiscGroupFound = false;
        private static bool FuelGroupFound = false;
        private static bool AnalogGroupFound = false;
        private static bool CapacityGroupFound = false;

        //  This is the preferred way.
        public static void LoadConfiguration()
        {
            // The counters are reset so that reloading parses each group's lines again. The group
            // flags themselves are only cleared once a group's count is reached.
            AnalogItems = 0;
            MiscItems = 0;
            FuelItems = 0;
            CapItems = 0;

            //Open configuration file, reading all lines
            string[] lines = File.ReadAllLines(GlobalClass.configFilename);
            //For each string line read from the configuration file
            foreach (string data in lines)
            {
                // Headers must match the whole line exactly, with no trimming or case folding. The
                // [Firmware] header matches no case, so its lines are skipped because no group
                // flag is set.
                switch (data)
                {
                    //We found the beginning of the miscellaneous group
                    case "[Misc]":
                        MiscGroupFound = true;
                        continue;
                    //We found the beginning of the analog group
                    case "[Analog Data]":
                        AnalogGroupFound = true;
                        continue;

                    case "[Capacity]":
                        CapacityGroupFound = true;
                        continue;


                    default:
                        break;
                }

                //If we're inside the group settings let's read the data
                if (MiscGroupFound)
                {
                    // The Misc group is a single line, so the flag is cleared after the first line
                    // following its header.
                    ParseMisc(data);
                    MiscGroupFound = false;
                }
                if (AnalogGroupFound)
                {
                    // Exactly four lines after [Analog Data] are parsed, in file order, whatever
                    // their A-number. A blank or extra line inside the group takes one of the four
                    // slots.
                    ParseAnalogData(data, AnalogItems);
                    AnalogItems++;
                    if (AnalogItems == 4)
                        AnalogGroupFound = false;
                }

                if (CapacityGroupFound)
                {
                    // Three lines follow [Capacity], one each for F, W and O, as SaveCapacity
                    // writes them.
                    ParseCapacity(data);
                    CapItems++;
                    if (CapItems == 3)
                        CapacityGroupFound=false;
                }
                
            }
        }

        public static void LoadConfiguration_old()
        {
            ConfigDataGroup configDataGroup = ConfigDataGroup.None;

            string[] lines = File.ReadAllLines(GlobalClass.configFilename);
            foreach (string line in lines)
            {
                string data = line.Trim();
                if (data.Length == 0)
                    continue;

                // Old layout: key=value lines under "[Analog n Settings]" and "[Miscellaneous
                // Settings]" headers, with ";" starting a comment line.
                if (data.StartsWith("[Analog 1 Settings]"))
                    configDataGroup = ConfigDataGroup.A1Data;
                else if (data.StartsWith("[Analog 2 Settings]"))
                    configDataGroup = ConfigDataGroup.A2Data;
                else if (data.StartsWith("[Analog 3 Settings]"))
                    configDataGroup = ConfigDataGroup.A3Data;

                // This chain is separate from the one above, so the Analog 1 to 3 header lines
                // also reach ParseString. They contain no '=', so ParseString ignores them.
                if (data.StartsWith("[Analog 4 Settings]"))
                    configDataGroup = ConfigDataGroup.A4Data;
                else if (data.StartsWith("[Miscellaneous Settings]"))
                    configDataGroup = ConfigDataGroup.Misc;
                else if (!data.StartsWith(";"))
                    ParseString(data, configDataGroup);
            }
        }

        //This method reads the configuration file settings and parses them
        //to the variables holding areas holding areas for later processing.
        private static void ParseAnalogData(string str, int a)
        {
            string sString;
            int charLoc = str.IndexOf("\"");

            // Quote marks become spaces, and Trim only strips them at the ends of the line. Quotes
            // between fields leave spaces inside those fields.
            if (charLoc >= 0)
            {
                sString = str.Replace("\"", " ").Trim();
            }
            else
            {
                sString = str.Trim();
            }

            string[] ss = System.Text.RegularExpressions.Regex.Split(sString, ",");

            string whichA = ss[0];

            // A 13-field line is the layout SaveAllConfiguration writes. Any other count is
            // handled as the shorter layout.
            if (ss.Length == 13)
            {
                StringBuilder sb1 = new StringBuilder();
                for (int j = 1; j < 12; j++)
                    sb1.Append(ss[j] + ",");

                // Names other than A1 to A4 are dropped without error.
                if (AnalogHoldLookup.ContainsKey(whichA))
                {
                   AnalogHoldLookup[whichA] = sb1.ToString();
                }
            }
            else
            {
                //The assumption here is that because it's less than 13, it's an 'A' config file
                StringBuilder sb1 = new StringBuilder();
                // The shorter layout needs at least 10 comma fields, or the index into ss throws.
                // Tank size and units are not present in it and are filled in as "000" and "G".
                for (int j = 1; j < 10; j++)
                    sb1.Append(ss[j] + ",");

					//Set Tankvalue T= ---, and units as G
                if (AnalogHoldLookup.ContainsKey(whichA))
                {
                    AnalogHoldLookup[whichA] = sb1.ToString() + "000,G";
                }
            }
        }

        private static void ParseMisc(string str) 
        {
            string sString = str.Replace("\"", " ").Trim();

            string[] ss = System.Text.RegularExpressions.Regex.Split(sString, ",");

            GlobalClass.RPM1ppr = ss[0];
            GlobalClass.RPM2ppr = ss[1];
            // The PPR values are applied to the form before the instance fields are converted. A
            // bad instance value leaves the PPR change in place.
            Form1.globalRef.SetupPPRtextbox(GlobalClass.RPM1ppr, GlobalClass.RPM2ppr);
            Form1.globalRef.CheckPPRTextboxes();

            // Convert.ToByte throws FormatException on non-numeric text and OverflowException
            // above 255. The Misc line must have at least four fields.
            GlobalClass.PortInst=Convert.ToByte(ss[2]);
            GlobalClass.StbdInst = Convert.ToByte(ss[3]);

            Form1.globalRef.SetupInstanceValues(GlobalClass.PortInst, GlobalClass.StbdInst);
        }


        /// <summary>
        /// Used to parse the configuration file for the lines that specify the
        /// min-max setting for tank capacity.
        /// </summary>
        /// <param name="str">The string to be processed</param>
        private static void ParseCapacity(string str)
        {

            //format is F,<value>,G,<value>,G

            string[] ss = System.Text.RegularExpressions.Regex.Split(str, ",");

            // Line format is tank letter followed by four values. Fields 1 to 4 are copied, so
            // "F,500,Gallons,500,Gallons," stores "500,Gallons,500,Gallons,". Fewer than five
            // fields makes the loop throw.
            string whichA = ss[0];
            string configForCapacity = GetConfigForCapacity(whichA);
            Console.WriteLine("Before Updating Capacity \"{0}\" Dictionary entry is: {1}", whichA, configForCapacity);

            StringBuilder sb1 = new StringBuilder();
            for (int j = 1; j < 5; j++)
                sb1.Append(ss[j] + ",");

            // A tank letter that is not already a key is ignored.
            if (GlobalClass.FluidCapacityLookup.ContainsKey(whichA))
            {
                GlobalClass.FluidCapacityLookup[whichA] = sb1.ToString();
            }

            //Post Update Test
            Console.WriteLine("Updated Capacity \"{0}\" Dictionary entry is: {1}", whichA, GetConfigForCapacity(whichA));
        }


        /// <summary>
        /// Used to parse the configuration file for the lines that specify the
        /// min-max setting for tank capacity of the Port engine.
        /// </summary>
        /// <param name="str">The string to be processed</param>
        private static void ParsePortFuel(string str)
        {

            //format is F,value,G

            string[] ss = System.Text.RegularExpressions.Regex.Split(str, ",");

            string configForCapacity = GetConfigForCapacity("F");
            Console.WriteLine("Before Updating Capacity \"{0}'s Port\" Dictionary entry is: {1}", "F", configForCapacity);

            string[] sbc = System.Text.RegularExpressions.Regex.Split(configForCapacity, ",");
            // Empty input fields leave the stored port values unchanged. The line must still have
            // at least three comma fields.
            if (!string.IsNullOrEmpty(ss[1]))
            {
                sbc[1] = ss[1];
            }
            if (!string.IsNullOrEmpty(ss[2]))
            {
                sbc[2] = ss[2];
            }

            StringBuilder sb1 = new StringBuilder();
            for (int j = 1; j < 5; j++)
                sb1.Append(sbc[j] + ",");

            if (GlobalClass.FluidCapacityLookup.ContainsKey("F"))
            {
                GlobalClass.FluidCapacityLookup["F"] = sb1.ToString();
            }

            //Post Update Test
            Console.WriteLine("Updated Capacity \"{0}'s Port\" Dictionary entry is: {1}", "F", GetConfigForCapacity("F"));
        }


        /// <summary>
        /// Used to parse the configuration file for the lines that specify the
        /// min-max setting for tank capacity of the Starboard engine.
        /// </summary>
        /// <param name="str">The string to be processed</param>
        private static void ParseStbdFuel(string str)
        {

            //format is F,value,G

            string[] ss = System.Text.RegularExpressions.Regex.Split(str, ",");

            string configForCapacity = GetConfigForCapacity("F");
            Console.WriteLine("Before Updating Capacity \"{0}'s Stbd\" Dictionary entry is: {1}", "F", configForCapacity);

            string[] sbc = System.Text.RegularExpressions.Regex.Split(configForCapacity, ",");
            // Port and stbd share the single "F" entry. The stbd line writes its size and units
            // into the later fields of that entry.
            if (!string.IsNullOrEmpty(ss[1]))
            {
                sbc[3] = ss[1];
            }
            if (!string.IsNullOrEmpty(ss[2]))
            {
                sbc[4] = ss[2];
            }

            StringBuilder sb1 = new StringBuilder();
            for (int j = 1; j < 5; j++)
                sb1.Append(sbc[j] + ",");

            if (GlobalClass.FluidCapacityLookup.ContainsKey("F"))
            {
                GlobalClass.FluidCapacityLookup["F"] = sb1.ToString();
            }

            //Post Update Test
            Console.WriteLine("Updated Capacity \"{0}'s Stbd\" Dictionary entry is: {1}", "F", GetConfigForCapacity("F"));
        }


        private static void ParseString(string str, ConfigDataGroup configDataGroup)
        {
            if (configDataGroup == ConfigDataGroup.None)
                return;
            // The '=' must sit at index 1 or later, and both trimmed sides must be non-empty.
            // Anything else is ignored, so the parse methods below never receive an empty value.
            int equalsIndex = str.IndexOf('=');
            if (equalsIndex < 1)
                return;
            string paramString = str.Substring(0, equalsIndex);
            string valueString = str.Substring(equalsIndex + 1);
            paramString = paramString.Trim();
            valueString = valueString.Trim();
            if (paramString.Length == 0 || valueString.Length == 0)
                return;
            switch (configDataGroup)
            {
                case ConfigDataGroup.A1Data:
                    ParseA1Data(paramString, valueString);
                    break;
                case ConfigDataGroup.A2Data:
                    ParseA2Data(paramString, valueString);
                    break;
                case ConfigDataGroup.A3Data:
                    ParseA3Data(paramString, valueString);
                    break;
                case ConfigDataGroup.A4Data:
                    ParseA4Data(paramString, valueString);
                    break;
                case ConfigDataGroup.Misc:
                    ParseMisc_old(paramString, valueString);
                    break;
                default:
                    break;
            }
        }

        private static void ParseA1Data(string paramString, string valueString)
        {
            switch (paramString)
            {
                case "A1 On":
                    UpdateItemsInAnalogHolding("OnOff", valueString, "A1");
                    break;
                case "Instance":
                    UpdateItemsInAnalogHolding("Side", valueString, "A1");
                    break;
                case "Full Scale":
                    UpdateItemsInAnalogHolding("FullScale", valueString, "A1");
                    break;
                case "Field":
                    UpdateItemsInAnalogHolding("Field", valueString, "A1");
                    break;
                case "Units":
                    UpdateItemsInAnalogHolding("Units", valueString, "A1");
                    break;
                case "Gauge Volts 1":
                    UpdateItemsInAnalogHolding("Volts1", valueString, "A1");
                    break;
                case "Display Volts 1":
                    UpdateItemsInAnalogHolding("Display1", valueString, "A1");
                    break;
                case "Gauge Volts 2":
                    UpdateItemsInAnalogHolding("Volts2", valueString, "A1");
                    break;
                case "Display Volts 2":
                    UpdateItemsInAnalogHolding("Display2", valueString, "A1");
                    break;
                default:
                    break;
            }
        }

        private static void ParseA2Data(string paramString, string valueString)
        {
            switch (paramString)
            {
                case "A2 On":
                    UpdateItemsInAnalogHolding("OnOff", valueString, "A2");
                    break;
                case "Instance":
                    UpdateItemsInAnalogHolding("Side", valueString, "A2");
                    break;
                case "Full Scale":
                    UpdateItemsInAnalogHolding("FullScale", valueString, "A2");
                    break;
                case "Field":
                    UpdateItemsInAnalogHolding("Field", valueString, "A2");
                    break;
                case "Units":
                    UpdateItemsInAnalogHolding("Units", valueString, "A2");
                    break;
                case "Gauge Volts 1":
                    UpdateItemsInAnalogHolding("Volts1", valueString, "A2");
                    break;
                case "Display Volts 1":
                    UpdateItemsInAnalogHolding("Display1", valueString, "A2");
                    break;
                case "Gauge Volts 2":
                    UpdateItemsInAnalogHolding("Volts2", valueString, "A2");
                    break;
                case "Display Volts 2":
                    UpdateItemsInAnalogHolding("Display2", valueString, "A2");
                    break;
                default:
                    break;
            }
        }
        private static void ParseA3Data(string paramString, string valueString)
        {
            switch (paramString)
            {
                case "A3 On":
                    UpdateItemsInAnalogHolding("OnOff", valueString, "A3");
                    break;
                case "Instance":
                    UpdateItemsInAnalogHolding("Side", valueString, "A3");
                    break;
                case "Full Scale":
                    UpdateItemsInAnalogHolding("FullScale", valueString, "A3");
                    break;
                case "Field":
                    UpdateItemsInAnalogHolding("Field", valueString, "A3");
                    break;
                case "Units":
                    UpdateItemsInAnalogHolding("Units", valueString, "A3");
                    break;
                case "Gauge Volts 1":
                    UpdateItemsInAnalogHolding("Volts1", valueString, "A3");
                    break;
                case "Display Volts 1":
                    UpdateItemsInAnalogHolding("Display1", valueString, "A3");
                    break;
                case "Gauge Volts 2":
                    UpdateItemsInAnalogHolding("Volts2", valueString, "A3");
                    break;
                case "Display Volts 2":
                    UpdateItemsInAnalogHolding("Display2", valueString, "A3");
                    break;
                default:
                    break;
            }
        }

        private static void ParseA4Data(string paramString, string valueString)
        {
            switch (paramString)
            {
                case "A4 On":
                    UpdateItemsInAnalogHolding("OnOff", valueString, "A4");
                    break;
                case "Instance":
                    UpdateItemsInAnalogHolding("Side", valueString, "A4");
                    break;
                case "Full Scale":
                    UpdateItemsInAnalogHolding("FullScale", valueString, "A4");
                    break;
                case "Field":
                    UpdateItemsInAnalogHolding("Field", valueString, "A4");
                    break;
                case "Units":
                    UpdateItemsInAnalogHolding("Units", valueString, "A4");
                    break;
                case "Gauge Volts 1":
                    UpdateItemsInAnalogHolding("Volts1", valueString, "A4");
                    break;
                case "Display Volts 1":
                    UpdateItemsInAnalogHolding("Display1", valueString, "A4");
                    break;
                case "Gauge Volts 2":
                    UpdateItemsInAnalogHolding("Volts2", valueString, "A4");
                    break;
                case "Display Volts 2":
                    UpdateItemsInAnalogHolding("Display2", valueString, "A4");
                    break;
                default:
                    break;
            }
        }

        private static void ParseMisc_old(string paramString, string valueString)
        {
            switch (paramString)
            {
                case "RPM1 PPR":
                    if (string.IsNullOrEmpty(valueString)) GlobalClass.RPM1ppr = "000";
                    else GlobalClass.RPM1ppr = valueString;
                    break;
                case "RPM2 PPR":
                    if (string.IsNullOrEmpty(valueString)) GlobalClass.RPM2ppr = "000";
                    else GlobalClass.RPM2ppr = valueString;
                    break;
                case "Port Instance":
                    // Missing instance values default to 0 for port and 1 for starboard.
                    if (string.IsNullOrEmpty(valueString)) GlobalClass.PortInst =0;
                    else GlobalClass.PortInst = Convert.ToByte(valueString);
                    break;
                case "Stbd Instance":
                    if (string.IsNullOrEmpty(valueString)) GlobalClass.StbdInst = 1;
                    else GlobalClass.StbdInst = Convert.ToByte(valueString);
                    break;
                case "Firmware revision":
                    GlobalClass.firmVers = valueString;
                    break;
               
                case "Fuel Tank Size (Port)":
                    if (string.IsNullOrEmpty(valueString)) UpdateFuelCapacityDictionary("FuelPort", "500", "F");
                    else UpdateFuelCapacityDictionary("FuelPort", valueString, "F");
                    break;
                case "Fuel Units (Port)":
                    if (string.IsNullOrEmpty(valueString)) UpdateFuelCapacityDictionary("PortUnits", "Gallons", "F");
                    else UpdateFuelCapacityDictionary("PortUnits", valueString, "F");
                    break;
                case "Fuel Tank Size (Stbd)":
                    if (string.IsNullOrEmpty(valueString)) UpdateFuelCapacityDictionary("FuelStbd", "500", "F");
                    else UpdateFuelCapacityDictionary("FuelStbd", valueString, "F");
                    break;
                case "Fuel Units (Stbd)":
                    if (string.IsNullOrEmpty(valueString)) UpdateFuelCapacityDictionary("StbdUnits", "Gallons", "F");
                    else UpdateFuelCapacityDictionary("StbdUnits", valueString, "F");
                    break;

                default:
                    break;
            }



        }

        /// <summary>
        /// Looks at a full filename and extract just the filename without
        /// the path information.
        /// </summary>
        /// <param name="savedName">The filename with path information</param>
        /// <returns>The filename without the path information</returns>
        private static string GetFileName(string savedName)
        {
            // With no backslash, LastIndexOf gives -1, nothing is removed and the whole string is
            // returned.
            int lastBackslash = savedName.LastIndexOf("\\");
            string filename = savedName.Remove(0, lastBackslash + 1);

            return filename;
        }


		private static string countryCode;
		private static string decimalMark;

		public static string CheckCountryCode(string dataValue)
		{
            // The value is rewritten to use the current DecimalMark, and every separator is
            // replaced. With "," as the mark, "12.5" becomes "12,5". Any other mark, including
            // null, turns commas into dots.
            if (decimalMark == ",")
            {
                int loc1 = dataValue.IndexOf('.');
                // A separator at index 0, as in ".5", leaves the string unchanged.
                if (loc1 < 1)
                    return dataValue;
                else
                {
                    return dataValue.Replace(".", ",");
                }

            }
            else
            {
                int loc1 = dataValue.IndexOf(',');
                if (loc1 < 1)
                    return dataValue;
                else
                {
                    return dataValue.Replace(",", ".");
                }
            }
		}



        public static string CountryCode
        {
            get { return countryCode; }
            set { countryCode = value; }
        }

        public static string DecimalMark
        {
            get { return decimalMark; }
            set { decimalMark = value; }
        }

        public static string ConfigName
        {
            get { return configName; }
            set { configName = value; }
        }



        /// <summary>
        /// The placeholder has no commas, so splitting it gives one field. Callers that index later
        /// fields need the key to exist.
        /// </summary>
        private static string GetConfigForCapacity(string analog)
        {
            if (GlobalClass.FluidCapacityLookup.ContainsKey(analog))
            {
                return GlobalClass.FluidCapacityLookup[analog];
            }
            else
                return "    ---      ";
        }

        private static void UpdateFuelCapacityDictionary(string item, string update, string tankID)
        {
            //The fuel selection is an "F" until a user toggles which tank they're
            //working with. The default is Fuel Port the "F" will be used while
            //the user is within the Fuel tab
            string configForCapacity = GetConfigForCapacity(tankID);
            string[] sbc = System.Text.RegularExpressions.Regex.Split(configForCapacity, ",");

            // Fuel entry field order: 0 port size, 1 port units, 2 stbd size, 3 stbd units. An
            // unknown item rebuilds the entry unchanged.
            switch (item)
            {
                case "FuelPort":
                    sbc[0] = update;
                    break;
                case "PortUnits":
                    sbc[1] = update;
                    break;
                case "FuelStbd":
                    sbc[2] = update;
                    break;
                case "StbdUnits":
                    sbc[3] = update;
                    break;
            }

            StringBuilder sb = new StringBuilder();
            for (int j = 0; j < 4; j++)
                sb.Append(sbc[j] + ",");

            // Only a tank ID already in the dictionary is written back. Unknown IDs are never
            // added.
            if (GlobalClass.FluidCapacityLookup.ContainsKey(tankID))
            {
                GlobalClass.FluidCapacityLookup[tankID] = sb.ToString();
            }
        }



        /// <summary>
        /// This method is how the Port and Stbd data hold areas are referenced
        /// when you wish to retrieve the data from the lookup tables to transmit
        /// to the RS11 unit.
        /// </summary>
        private static string GetItemsFromAnalogHolding(string analog)
        {
            if (AnalogHoldLookup.ContainsKey(analog))
            {
                return AnalogHoldLookup[analog];
            }	
            else
                return "    ---      ";
        }

        /// <summary>
        /// This method is how the Port and Stbd data hold areas are referenced.
        /// When a user modifies a specific entry within the Dictionary lookup tables
        /// this method is called to perform that action.
        /// </summary>
        /// <param name="item">The item to modify, Side, Pointer Range, Chart Range, etc</param>
        /// <param name="update">The new data the item must be changed to</param>
        private static void UpdateItemsInAnalogHolding(string item, string update, string analogName)
        {
            string configForAnalog = GetItemsFromAnalogHolding(analogName);
            Console.WriteLine("{0} Dictionary entry before update: {1}", analogName, configForAnalog);

            //For PORT, we need to modify the Port item. So, we evaluate the data sent from the caller
            //and modify the appropriate item. Then, create a new entry in the dictionary.
            if (AnalogHoldLookup.ContainsKey(analogName))
            {
                string which = GetItemsFromAnalogHolding(analogName);
                string[] ss = System.Text.RegularExpressions.Regex.Split(which, ",");

                // Field order in a holding entry: 0 OnOff, 1 Side, 2 FullScale index, 3 Field, 4
                // Units, 5 Volts1, 6 Display1, 7 Volts2, 8 Display2, 9 Tank Size, 10 Tank Units.
                switch (item)
                {
                    case "OnOff":
                        ss[0] = update;
                        break;
                    case "Side":
                        ss[1] = update;
                        break;
                    case "FullScale":
                        // int.Parse throws FormatException on a non-numeric value. Values below 5
                        // are taken as an index already. Larger ones are volt readings mapped to
                        // an index, so "10" is stored as "1" and "3" stays "3".
                        int p = int.Parse(update);
                        if (p < 5)								//To handle 5-30 vs 30-100
                        {
                            ss[2] = update;
                        }
                        else
                        {
                            ss[2] = GetFullScaleIndexFromValue(update).ToString();
                        }
                        break;
                    case "Field":
                        ss[3] = update;
                        break;
                    case "Units":
                        ss[4] = update;
                        break;
                    case "Volts1":
                        ss[5] = update;
                        break;
                    case "Display1":
                        ss[6] = update;
                        break;
                    case "Volts2":
                        ss[7] = update;
                        break;
                    case "Display2":
                        ss[8] = update;
                        break;
                    case "Tank Size":
                        ss[9] = update;
                        break;
                    case "Tank Units":
                        ss[10] = update;
                        break;
                    default:
                        break;
                }

                StringBuilder sb = new StringBuilder();
                // The entry must split into at least 11 fields. It is rebuilt with a trailing
                // comma after every field.
                for (int j = 0; j < 11; j++)
                    sb.Append(ss[j] + ",");

                if (AnalogHoldLookup.ContainsKey(analogName))
                {
                    AnalogHoldLookup[analogName] = sb.ToString();
                }

            }

            //Post Update Test
            string updated = GetItemsFromAnalogHolding(analogName);
            Console.WriteLine("Update {0} Dictionary entry is: {1}", analogName, updated);
        }


        private static int GetFullScaleIndexFromValue(string search)
        {
            // Maps 5, 10, 15, 20 and 30 to 0 to 4. Any other text falls back to 2, the same index
            // as 15.
            int index = 2;
            switch (search)
            {
                case "5":
                    index = 0;
                    break;
                case "10":
                    index = 1;
                    break;
                case "15":
                    index = 2;
                    break;
                case "20":
                    index = 3;
                    break;
                case "30":
                    index = 4;
                    break;
                default:
                    break;
            }
            return index;
        }


        /// <summary>
        /// This method is used after loading a configuration file. This will
        /// perform a final step of updating the Lookup hold areas by passing the Port and/or Stbd
        /// hold area items into the lookup tables for transmitting.
        /// </summary>
        public static void SetLoadedData()
        {
            // The indexer throws KeyNotFoundException if A1 to A4 are not already keys in
            // AnalogConfigLookup.
            Console.WriteLine("A1 Dictionary Value before Update {0}:", GlobalClass.AnalogConfigLookup["A1"]);
            Console.WriteLine("A2 Dictionary Value before Update {0}:", GlobalClass.AnalogConfigLookup["A2"]);
            Console.WriteLine("A3 Dictionary Value before Update {0}:", GlobalClass.AnalogConfigLookup["A3"]);
            Console.WriteLine("A4 Dictionary Value before Update {0}:", GlobalClass.AnalogConfigLookup["A4"]);


            //GetItemsFromAnalogHolding returns all the entries for the item; PORT or STBD
            //then for each entry, picks off the one item to update and replaces it
            //using its lookup dictionary name entry.
            string configForA1 = GetItemsFromAnalogHolding("A1");
            string configForA2 = GetItemsFromAnalogHolding("A2");
            string configForA3 = GetItemsFromAnalogHolding("A3");
            string configForA4 = GetItemsFromAnalogHolding("A4");

            // This must run after LoadConfiguration. Parsed values live only in the holding area
            // until they are copied here, and SaveAllConfiguration reads from this dictionary.
            GlobalClass.AnalogConfigLookup["A1"] = configForA1;
            GlobalClass.AnalogConfigLookup["A2"] = configForA2;
            GlobalClass.AnalogConfigLookup["A3"] = configForA3;
            GlobalClass.AnalogConfigLookup["A4"] = configForA4;

            Console.WriteLine("A1 Dictionary Value after Update {0}:", GlobalClass.AnalogConfigLookup["A1"]);
            Console.WriteLine("A2 Dictionary Value after Update {0}:", GlobalClass.AnalogConfigLookup["A2"]);
            Console.WriteLine("A3 Dictionary Value after Update {0}:", GlobalClass.AnalogConfigLookup["A3"]);
            Console.WriteLine("A4 Dictionary Value after Update {0}:", GlobalClass.AnalogConfigLookup["A4"]);
        }



        private static string GetConfigForAnalog(string analog)
        {
            if (GlobalClass.AnalogConfigLookup.ContainsKey(analog))
            {
                return GlobalClass.AnalogConfigLookup[analog];
            }
            else
                return "    ---      ";
        }

    }

    /// <summary>
    /// Buffers raw hex strings from the serial port and splits them into CR/LF-terminated lines.
    /// The constructor publishes the instance through globalRef, so the most recently created
    /// instance is the one reached by that reference.
    /// </summary>
    class SerialDataQueue
    {
        public static SerialDataQueue globalRef;
        Queue<string> inData = new Queue<string>();
        StringBuilder incomingData = new StringBuilder();

        public bool ReadLineFound = false;
        public bool dataStopped = true;
        public bool ReadLineCR = false;
        public bool ReadLineLF = false;

        public SerialDataQueue()
        {
            globalRef = this;
        }

        public void QueueInData(string dataString)
        {
            inData.Enqueue(dataString);
        }

        /// <summary>
        /// This method will dequeue a string and then look for valid packet data.
        /// Since the serial port can return data variable in length, we strip
        /// the length of the return string into two character strings, then see if
        /// it's a CR or LF and make sure we see both CR & LF before finding 
        /// the end of the packet data.
        /// </summary>
        public void DequeueInData()
        {
            // Only one queued string is handled per call. The flags and the partial line in
            // incomingData persist between calls, so a line split across several serial reads is
            // still assembled.
            if (inData.Count != 0)
            {
                string msg = inData.Dequeue();

                // Each queued string is read as two-character hex pairs, so it must hold an even
                // number of characters. An odd length makes the final Substring call throw
                // ArgumentOutOfRangeException.
                for (int i = 0; i < msg.Length; i += 2)
                {
                    string msgOut = msg.Substring(i, 2);

                    // A line ends when a CR pair and an LF pair arrive back to back, in either
                    // order. Any other pair clears both flags, so a lone "0D" or "0A" inside the
                    // data never ends a line.
                    switch (msgOut)
                    {
                        case "0D":
                            ReadLineCR = true;
                            if (ReadLineLF)
                            {
                                ReadLineFound = true;
                            }
                            break;
                        case "0A":
                            ReadLineLF = true;
                            if (ReadLineCR)
                            {
                                ReadLineFound = true;
                            }
                            break;
                        default:
                            ReadLineFound = false;
                            ReadLineLF = false;
                            ReadLineCR = false;
                            break;
                    }

                    // The terminator pair is appended before dispatch, so the handler gets the
                    // whole line including its CR/LF pairs. For example, the chunks "4142" and
                    // "0D0A" are passed on as "41420D0A".
                    if (ReadLineFound)
                    {
                        incomingData.Append(msgOut);

                        // GlobalClass.querySent picks the handler for each completed line. Only
                        // one of the two processors ever sees a given line.
                        if (GlobalClass.querySent)
                            ProcessQueryCommand.globalRef.ProcessQuery(incomingData.ToString());
                        else
                            ProcessIncomingData.globalRef.ProcessIncoming(incomingData.ToString());

                        // A fresh builder and cleared flags start the next line. Any pairs left
                        // after the terminator in the same string begin that new line.
                        incomingData = new StringBuilder();

                        ReadLineFound = false;
                        ReadLineLF = false;
                        ReadLineCR = false;
                    }
                    else
                    {
                        incomingData.Append(msgOut);
                    }
                }
            }
        }

        /// <summary>
        /// Only the pending raw strings are dropped. A partly built line in incomingData and the
        /// CR/LF flags are kept, so the next data is appended to that partial line.
        /// </summary>
        public void ClearDataQueue()
        {
            inData.Clear();
        }

    }

}
