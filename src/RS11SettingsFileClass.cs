/*
 * Keeps two sections of the text settings file at GlobalClass.rs11_Settings in step with in-memory
 * dictionaries. LoadSettings reads the file and passes the line after "[COMport Settings]" to
 * ParseCOMport and the three lines after "[Capacity]" to ParseCapacity; these write into
 * GlobalClass.COMPortSettingsDetails and GlobalClass.FluidCapacityLookup. SaveOptionsConfiguration
 * and SaveCOMportInfo work the other way. Each reads the whole file, rebuilds it in a
 * StringBuilder with the section's data lines replaced from the dictionaries, and overwrites the
 * file. All state is static, and the two group flags are shared by loading and saving.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace RS11SetupUtility3_20
{
    /// <summary>
    /// Note: This class is common logic for Load/Save functions 
    /// and Save/Update old configuration files.
    /// </summary>
    public class RS11SettingsFileClass
    {
        public static RS11SettingsFileClass globalRef;
        /// <summary>
        /// Counts the capacity lines LoadSettings has consumed; reaching 3 closes the capacity
        /// group.
        /// </summary>
        public static int CapItems = 0;
        public static int COMPortItems = 0;


        #region member_variable
        public static StringBuilder capacityGroup = new StringBuilder();
        public static StringBuilder COMportGroup = new StringBuilder();

        /// <summary>
        /// Holds the COM line's fields in file order: port name, then baud rate.
        /// </summary>
        public static string[] COMsettings = new string[2];
        /// <summary>
        /// Each fluid array holds five fields: the tag letter, then the four values rebuilt by
        /// SaveCapacity.
        /// </summary>
        public static string[] fuelcapItemFound = new string[5];
        public static string[] watercapItemFound = new string[5];
        public static string[] oilcapItemFound = new string[5];

        /// <summary>
        /// Each flag means its header line has been seen, so the following line or lines are
        /// treated as that section's data. Loading and saving both set and clear these flags.
        /// </summary>
        static bool COMportGroupFound = false;
        static bool CapacityGroupFound = false;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public RS11SettingsFileClass()
        {
            globalRef = this;
        }

        /// <summary>
        /// Save configuration
        /// </summary>
        public static void SaveOptionsConfiguration()
        {
            SaveCapacity();
        }

        private static void SaveCapacity()
        {
            string fuelMap;
            string watMap;
            string oilMap;

            string currLine;
            string groupName;

            string[] itemParse = new string[5];
            string save_line;

            // A stored value such as "10,20,30,40," ends in a comma because ParseCapacity writes
            // it that way. Splitting it gives five fields, the last empty, and the first four are
            // used. F, W and O must each hold at least four fields, or the indexing below throws
            // IndexOutOfRangeException.
            String fuelcapitem = GetConfigForCapacity("F");
            String[] fuelitems = System.Text.RegularExpressions.Regex.Split(fuelcapitem, ",");

            fuelcapItemFound[0] = "F";
            fuelcapItemFound[1] = fuelitems[0];
            fuelcapItemFound[2] = fuelitems[1];
            fuelcapItemFound[3] = fuelitems[2];
            fuelcapItemFound[4] = fuelitems[3];

            StringBuilder fuelmapbuild = new StringBuilder();

            for(int i = 0; i < 5; i++)
                fuelmapbuild.Append(fuelcapItemFound[i] + ",");

            // With those numbers, fuelMap becomes "F,10,20,30,40,", the same shape as the file's
            // line, trailing comma included.
            fuelMap = fuelmapbuild.ToString();

            String watcapitem = GetConfigForCapacity("W");
            String[] watitems = System.Text.RegularExpressions.Regex.Split(watcapitem, ",");

            watercapItemFound[0] = "W";
            watercapItemFound[1] = watitems[0];
            watercapItemFound[2] = watitems[1];
            watercapItemFound[3] = watitems[2];
            watercapItemFound[4] = watitems[3];

            StringBuilder watmapbuild = new StringBuilder();

            for(int i = 0; i < 5; i++)
                watmapbuild.Append(watercapItemFound[i] + ",");

            watMap = watmapbuild.ToString();

            String oilcapitem = GetConfigForCapacity("O");
            String[] oilitems = System.Text.RegularExpressions.Regex.Split(oilcapitem, ",");

            oilcapItemFound[0] = "O";
            oilcapItemFound[1] = oilitems[0];
            oilcapItemFound[2] = oilitems[1];
            oilcapItemFound[3] = oilitems[2];
            oilcapItemFound[4] = oilitems[3];

            StringBuilder oilmapbuild = new StringBuilder();

            for (int i = 0; i < 5; i++)
                oilmapbuild.Append(oilcapItemFound[i] + ",");

            oilMap = oilmapbuild.ToString();

            StringBuilder strContent = new StringBuilder();
            CapacityGroupFound = false;
            // The using block closes the reader before the same path is reopened for writing
            // below.
            using (StreamReader reader = new StreamReader(GlobalClass.rs11_Settings))
            {
                while ((currLine = reader.ReadLine()) != null)
                {
                    // Lines are trimmed and blank ones skipped, so the rewritten file loses
                    // leading spaces and empty lines.
                    currLine = currLine.Trim();

                    if (currLine.Length > 0)
                    {
                        //Finding out character name

                        itemParse = currLine.Split(',');

                        groupName = itemParse[0];
                        
                        // The header is compared against the text before the first comma only.
                        if (groupName.Equals("[Capacity]"))
                        {
                            CapacityGroupFound = true;
                            save_line = currLine + "\r\n";
                            strContent.Append(save_line);
                        }
                        else
                        {
                            // Inside the group, each F, W or O line is replaced by its freshly
                            // built map, and a line starting with any other character is dropped.
                            // The O line closes the group, so F or W lines after it are copied
                            // unchanged.
                            if (CapacityGroupFound)
                            {

                                String line = currLine.Substring(0, 1);

                                switch (line)
                                {
                                    //Fuel Capacity
                                    case "F":
                                        save_line = fuelMap + "\r\n";
                                        strContent.Append(save_line);
                                        break;
                                    //Water Capacity
                                    case "W":
                                        save_line = watMap + "\r\n";
                                        strContent.Append(save_line);
                                        break;
                                    //Oil Capacity
                                    case "O":
                                        save_line = oilMap + "\r\n";
                                        strContent.Append(save_line);
                                        CapacityGroupFound = false;
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                save_line = currLine + "\r\n";
                                strContent.Append(save_line);
                            }
                        }
                    }
                }
            }

            //Write/Update the file content
            StreamWriter write_file = new StreamWriter(GlobalClass.rs11_Settings);

            // The StreamWriter path constructor overwrites the existing file. Every line, whether
            // kept or replaced, ends in CR LF.
            write_file.Write(strContent.ToString());

            write_file.Close();
        }

        #region Save_Options
        public static void SaveCOMportInfo()
        {
            string temp;
            string[] itemParse = new string[5];
            COMsettings[0] = GlobalClass.COMPortSettingsDetails["COMport"];
            // The baud rate is always written as 4800, whatever the dictionary holds.
            COMsettings[1] = "4800";

            // create new string content to replace text file content
            string newline;
            StringBuilder strAdd = new StringBuilder();
            StringBuilder strContent = new StringBuilder();

            // For example, port "COM3" gives temp "COM3,4800,".
            for (int i = 0; i < 2; i++)
                strAdd.Append(COMsettings[i] + ",");

            temp = strAdd.ToString();

            COMportGroupFound = false;

            using (StreamReader reader = new StreamReader(GlobalClass.rs11_Settings))
            {
                string currLine;
                while ((currLine = reader.ReadLine()) != null)
                {
                    currLine = currLine.Trim();

                    if (currLine.Length > 0)
                    {
                        //Finding out character name
                        String line = currLine.Substring(0,1);

                        itemParse = currLine.Split(',');

                        if (itemParse[0].Equals("[COMport Settings]"))
                        {
                            COMportGroupFound = true;
                            newline = currLine + "\r\n";
                            strContent.Append(newline);
                        }
                        else
                        {
                            // Only the one line directly after the header is replaced; the flag
                            // clears at once, so later lines are copied as they are.
                            if (COMportGroupFound)
                            {                                
                                newline = temp + "\r\n";
                                strContent.Append(newline);
                                COMportGroupFound = false;
                            }
                            else
                            {                                
                                newline = currLine + "\r\n";
                                strContent.Append(newline);
                            }
                        }
                    }
                }
            }

            //Write/Update the file content
            StreamWriter write_file = new StreamWriter(GlobalClass.rs11_Settings);

            write_file.Write(strContent.ToString());

            write_file.Close();
        }
        #endregion

        /// <summary>
        /// Read/Load Configuration
        /// </summary>
        public static void LoadSettings()
        {
            COMPortItems = 0;
            // CapItems must start at 0 for the count of three capacity lines to end the group.
            CapItems = 0;

            string[] arrLine = File.ReadAllLines(GlobalClass.rs11_Settings);

            foreach (string line in arrLine)
            {

                // Headers match only exact, untrimmed lines. The continue skips the header itself,
                // so the flag takes effect from the next line.
                switch (line)
                {
                    case "[COMport Settings]":
                        COMportGroupFound = true;
                        continue;
                    case "[Capacity]":
                        CapacityGroupFound = true;
                        continue;
                    default:
                        break;
                }

                // Both checks run on the same line. The COM branch clears its flag after one line,
                // while the capacity branch stays open for three.
                if(COMportGroupFound)
                {
                    ParseCOMport(line);
                    COMportGroupFound = false;
                }
                if(CapacityGroupFound)
                {
                    ParseCapacity(line);
                    CapItems++;
                    if (CapItems == 3)
                        CapacityGroupFound = false;
                }
            }
        }

        /// <summary>
        /// Parsing the com port settings line. 
        /// Stored setting will be dictionary of key value pairs
        /// </summary>
        /// <param name="str">Line to be parse</param>

        public static void ParseCOMport(string str)
        {
            // Only comvalues[0], the port, is used; BaudRate is fixed at 4800 whatever else the
            // line holds.
            string[] comvalues = System.Text.RegularExpressions.Regex.Split(str, ",");

            GlobalClass.COMPortSettingsDetails["COMport"] = comvalues[0];            //get the value for COM Port.
            GlobalClass.COMPortSettingsDetails["BaudRate"] = "4800";

            string tempstr = string.Format("{0} ", comvalues[0]);

            // Form1.globalRef must already be set, because the status bar shows the port name
            // followed by a space.
            Form1.globalRef.toolStripStatusLabel1.Text = tempstr;

            COMportGroupFound = false;
        }

        private static void ParseOptions(string str)
        {
            string[] parseItems = str.Split(',');
        }

        /// <summary>
        /// Parsing the capacity unit settings line. 
        /// Stored setting will be dictionary of key value pairs
        /// </summary>
        /// <param name="str">Line to be parse</param>
        private static void ParseCapacity(string str)
        {
            // For example, "F,10,20,30,40" gives key "F" and stored value "10,20,30,40,". The line
            // needs at least five fields, or the loop's indexing throws.
            string[] words = System.Text.RegularExpressions.Regex.Split(str, ",");
            string valuename = words[0];

            //Debug print the value of the Capacity unit from the lookup table. If found
            String prevalstr = GetConfigForCapacity(valuename);
            // These Console lines print the entry before and after the update, for tracing.
            Console.WriteLine("Before Updating Capacity \"{0}\" Dictionary entry is: {1}", valuename, prevalstr);

            StringBuilder sb = new StringBuilder();

            for (int i = 1; i < 5; i++)
                sb.Append(words[i] + ",");

            // Only keys already in the dictionary are updated; a line with an unknown tag is
            // parsed and then discarded.
            if (GlobalClass.FluidCapacityLookup.ContainsKey(valuename))
            {
                GlobalClass.FluidCapacityLookup[valuename] = sb.ToString();
            }

            //Debug print the value of the Capacity unit from the lookup table. If found
            String str1 = GetConfigForCapacity(valuename);
            Console.WriteLine("Updated Capacity \"{0}\" Dictionary entry is: {1}", valuename, str1);
        }

        private static string GetConfigForCapacity(string analog)
        {
           string returnString;

           if (GlobalClass.FluidCapacityLookup.ContainsKey(analog))
           {
              returnString = GlobalClass.FluidCapacityLookup[analog];
           }
           else
           {
              // The placeholder contains no comma, so splitting it yields a single field.
              returnString = "    ---      ";
           }

           return returnString;
        }
    }
}
