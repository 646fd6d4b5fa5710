using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace RS11SetupUtility3_20
{
    /// <summary>
    /// Opens a saved configuration and accepts it only if it holds a "[Firmware]" or "[Analog 1
    /// Settings]" section; each is read by its own loader, then both set up the form the same way.
    /// </summary>
    class ProcessOldConfigFile
    {
        public static ProcessOldConfigFile globalRef;
        private string configFileText;

        public ProcessOldConfigFile()
        {
            globalRef = this;
        }//end of constructor

        public void ReadConfigFile(string ConfigFilename)
        {
            using (StreamReader sr = new StreamReader(ConfigFilename))
            {
                configFileText = sr.ReadToEnd();
            }
            using (StringReader reader = new StringReader(configFileText))
            {
                if (configFileText.IndexOf("[Firmware]", 0) >= 0)
                {
                    RS11Config.LoadConfiguration();
                    RS11Config.SetLoadedData();
                    Form1.globalRef.ConfigureComponents();
                    string newTitle = Path.GetFileName(ConfigFilename);
                    Form1.globalRef.toolStripStatusLabel2.Text = newTitle;


                }
                else if (configFileText.IndexOf("[Analog 1 Settings]", 0) >= 0)
                {
                    RS11Config.LoadConfiguration_old();
                    RS11Config.SetLoadedData();
                    Form1.globalRef.ConfigureComponents();
                    string newTitle = Path.GetFileName(ConfigFilename);
                    Form1.globalRef.toolStripStatusLabel2.Text = newTitle;
                }
                else
                {
                    MessageBox.Show("Not a RS11 Config File");
                }


            }

        } //end of ReadConfigFile()
    



        
    }
}
