using System;

namespace RS11SetupUtility3_20
{
    /// <summary>
    /// Handles the lines the unit answers a query ("@?") with. Each line is kept in
    /// GlobalClass.query and shown on the terminal; the "Firmware: x.y" line sets the firmware.
    /// </summary>
    public class ProcessQueryCommand
    {
        public static ProcessQueryCommand globalRef;

        public ProcessQueryCommand()
        {
            globalRef = this;
        }

        public void ProcessQuery(string hexLine)
        {
            string line = MiscellaneousCommandRoutines.globalRef.hex2ascii(hexLine);
            GlobalClass.query.Append(line);
            TermWindowControl.globalRef.updateTerminal(line);

            int pos = line.IndexOf("Firmware:");
            if (pos >= 0)
            {
                GlobalClass.firmVers = line.Substring(pos + 9).Trim();
                Form1.globalRef.UpdateAnalogsBasedOnFirmware();
            }
        }
    }
}
