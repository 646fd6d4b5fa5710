/*
 * Builds and sends the text commands that set up a device over a serial link. Each command method
 * fills one of the string arrays below with "@", a command letter, an input number and a sign or
 * digits. It then sends these through SerialRoutine.globalRef.SendData, either piece by piece or
 * joined into one string, sleeping between writes, and logs the result to extConsole. Offset,
 * multiplier and control-byte values are read from comma-separated entries in
 * GlobalClass.CustDetailWindowLookup. OffsetCommand leaves the TimesTen flag set for
 * ControlByteCommand to read, so for a given input the offset must be sent before the control
 * byte.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RS11SetupUtility3_20
{
    /// <summary>
    /// The arrays and CommandData are instance fields rewritten on every call, so one command must
    /// finish sending before another starts on the same instance.
    /// </summary>
    class CommandSendingRoutines
    {
        /// <summary>
        /// Set by the constructor, so it always points at the most recently constructed instance;
        /// other code reaches the sender through it.
        /// </summary>
        public static CommandSendingRoutines globalRef;
        /// <summary>
        /// Holds the last string handed to SendData; the initial value is overwritten by every
        /// command before anything is sent.
        /// </summary>
        public string CommandData = "RS11";
        public String[] portinstSend  = new String[3];
        public String[] stbdinstSend = new String[3];
        public String[] pprSend = new String[5];
        public String[] dynamicSend = new String[5];
        public String[] turboSend = new String[5];
        public String[] trimSend = new String[5];
        public String[] fuellvlSend = new String[5];
        public String[] transSend = new String[5];
        public String[] battSend = new String[5];
        /// <summary>
        /// Only slots 0 to 6 are filled and sent by MultCommand, so the eighth slot stays null.
        /// </summary>
        public String[] multSend = new String[8];
        /// <summary>
        /// OffsetCommand fills and sends slots 0 to 7, leaving the ninth slot null.
        /// </summary>
        public String[] offsetSend = new String[9];
        /// <summary>
        /// ControlByteCommand fills and sends slots 0 to 4 only.
        /// </summary>
        public String[] controlSend = new String[6];
        public String[] fuelcapSend = new String[3];
        public String[] smoothingSend = new String[5];
        public String[] sentONSend = new String[5];
        public String[] resetSend = new String[7];
        public String[] currentSrcSend = new String[4];
        public String[] turboTiltSend = new String[4];
        /// <summary>
        /// Set by OffsetCommand when the offset had five or more digits and was divided by ten to
        /// fit four. ControlByteCommand reads it to choose "+" or "-". It is false until an offset
        /// is sent.
        /// </summary>
        bool TimesTen;

        public CommandSendingRoutines()
        {
            // Each new instance replaces the shared reference.
            globalRef = this;
        }

        /// <summary>
        /// Stops streaming with "@&lt;" (the same text as StopCommand), waits 50 ms and sends "@?".
        /// It then sets GlobalClass.querySent and starts the terminal window's query timer.
        /// </summary>
        public void QueryCommand()
        {
            // The buffer is replaced before either command goes out, so it starts empty for this
            // query's reply.
            GlobalClass.query = new StringBuilder();
            CommandData = "@<";
            SerialRoutine.globalRef.SendData(CommandData);
            System.Threading.Thread.Sleep(50);
            CommandData = "@?";
            SerialRoutine.globalRef.SendData(CommandData);
            // The flag and the timer are set only after both commands have been handed to
            // SendData.
            GlobalClass.querySent = true;
            TermWindowControl.globalRef.queryTimer.Start();
        }//end QueryCommand()
        /// <summary>
        /// Reset command
        /// </summary>
        public void ResetCommand()
        {
            // Sends "@>" and then prints GlobalClass.query, which QueryCommand creates, so a query
            // must have run before this call.
            CommandData = "@>";
            SerialRoutine.globalRef.SendData(CommandData);
            Console.WriteLine(GlobalClass.query.ToString());
        } //end ResetCommand() 

        /// <summary>
        /// Stop Data Command
        /// </summary>
        public void StopCommand()
        {
            // "@<" is also the first command of QueryCommand and EHResetCommand.
            CommandData = "@<";
            SerialRoutine.globalRef.SendData(CommandData);
        }//end StopCommand()

        public void SendTurboTrimCommand(int aNo, string side)
        {
            StringBuilder SaveMessage = new StringBuilder();
            turboTiltSend[0] = "@";
            turboTiltSend[1] = "R";
            turboTiltSend[2] = (aNo + 1).ToString();
            turboTiltSend[3] = "+";
            

            // Each character goes out in its own SendData call with a 50 ms pause, and is also
            // collected for the log line.
            for (int i = 0; i < 4; i++)
            {
                CommandData = turboTiltSend[i];
                SerialRoutine.globalRef.SendData(CommandData);
                System.Threading.Thread.Sleep(50);
                SaveMessage.Append(turboTiltSend[i]);
            }
            extConsole.globalRef.Info(SaveMessage.ToString(), ":Command Sends:");

            // Here the "@N" command follows the R command, while the other setters send their "@N"
            // command first.
            if (side == "Port")
                CommandData = "@N1+";
            else
                CommandData = "@N2+";

            SerialRoutine.globalRef.SendData(CommandData);
            System.Threading.Thread.Sleep(50);
            extConsole.globalRef.Info(CommandData, ":Command Sends:");
            
        }//end SendTurboTrimCommand()
         
        /// <summary>
        /// Send Dynamic Trim Command
        /// </summary>
        /// <param name="aNo"></param>
        /// <param name="side"></param>
        /// <param name="field"></param>
        public void SendDynamicCommand(int aNo, string side, int field)
        {
            // The buffer collects only the D command's pieces for the log; the "@N3+" or "@N4+"
            // send is not included in it.
            StringBuilder SaveMessage = new StringBuilder();
            dynamicSend[0] = "@";
            dynamicSend[1] = "D";
            dynamicSend[2] = (aNo + 1).ToString();
            // A field of 13 or less sets a value. Port sends "@N3+" and starboard "@N4+", then
            // "@D<n><P|S><field>". Example: aNo=0, side "Port", field=12 gives "@D1P12". A larger
            // field sends only "@D<n>-" with no @N command.
            if (field <= 13) //Alternate
            {
                if (side == "Port")
                {
                    dynamicSend[3] = "P";
                    CommandData = "@N3+";
                    SerialRoutine.globalRef.SendData(CommandData);
                    System.Threading.Thread.Sleep(50);
                }
                else
                { 
                    dynamicSend[3] = "S";
                    CommandData = "@N4+";
                    SerialRoutine.globalRef.SendData(CommandData);
                    System.Threading.Thread.Sleep(50);
                }
                // A two-digit field becomes a two-character piece and is sent in a single SendData
                // call.
                dynamicSend[4] = field.ToString();

                for (int i = 0; i < 5; i++)
                {
                    CommandData = dynamicSend[i];
                    SerialRoutine.globalRef.SendData(CommandData);
                    System.Threading.Thread.Sleep(50);
                    SaveMessage.Append(dynamicSend[i]);
                }
             }
            else //This is a "-"
            {
                // Slot 4 keeps whatever the last set call left there, but this loop stops before
                // it, so it is not sent.
                dynamicSend[3] = "-";
                for (int i = 0; i < 4; i++)
                {
                    CommandData = dynamicSend[i];
                    SerialRoutine.globalRef.SendData(CommandData);
                    System.Threading.Thread.Sleep(50);
                    SaveMessage.Append(dynamicSend[i]);
                }
            }
            extConsole.globalRef.Info(SaveMessage.ToString(), ":Command Sends:");

        } //end of SendDynamicCommand()
        public void SendFuelLevelCommand(int aNo, string side)
        {
            StringBuilder SaveMessage = new StringBuilder();
            fuellvlSend[0] = "@";
            fuellvlSend[1] = "L";
            fuellvlSend[2] = (aNo + 1).ToString();
            if (side == "Port")
            {
                fuellvlSend[3] = "P";
                CommandData = "@N5+";
                SerialRoutine.globalRef.SendData(CommandData);
                System.Threading.Thread.Sleep(50);
            }
            else
            { 
                fuellvlSend[3] ="S";
                CommandData = "@N6+";
                SerialRoutine.globalRef.SendData(CommandData);
                System.Threading.Thread.Sleep(50);
            }
            // Only the first four slots are joined; slot 4 may still hold a digit from
            // SendFuelLevelCommand_new, but it is left out here.
            for (int i = 0; i < 4; i++)
            {
                SaveMessage.Append(fuellvlSend[i]);
            }
            CommandData = SaveMessage.ToString();
            SerialRoutine.globalRef.SendData(CommandData);
            System.Threading.Thread.Sleep(50);
            extConsole.globalRef.Info(SaveMessage.ToString(), ":Command Sends:");

        }//end of SendFuelLevelCommand()

        public void SendTransOilCommand(int aNo, string side, int field)
        {
            StringBuilder SaveMessage = new StringBuilder();
            transSend[0] = "@";
            transSend[1] = "M";
            transSend[2] = (aNo + 1).ToString();
            if (side == "Port")
            {
                transSend[3] = "P";
                CommandData = "@N7+";
                SerialRoutine.globalRef.SendData(CommandData);
                System.Threading.Thread.Sleep(50);
            }
            else
            { 
                transSend[3] = "S";
                CommandData = "@N8+";
                SerialRoutine.globalRef.SendData(CommandData);
                System.Threading.Thread.Sleep(50);
            }
            if (field == 8) transSend[4] = "1";
            else transSend[4] = "2";
            
            for (int i = 0; i < 5; i++)
            {
                SaveMessage.Append(transSend[i]);
            }
            
            CommandData = SaveMessage.ToString();
            SerialRoutine.globalRef.SendData(CommandData);
            System.Threading.Thread.Sleep(50);
            extConsole.globalRef.Info(SaveMessage.ToString(), ":Command Sends:");

        }//end of SendTransOilCommand()

        /// <summary>
        /// Clear all Custom Messages or Sensor Settings
        /// </summary>
        public void ClearAllMessageCommand()
        {
            // Zeroes the pulse setting on both sides ("@P000", "@S000"), then sends "@N<i>-" for
            // every i from 1 to the limit. It then clears the R, D, L and M settings of inputs 1
            // to 4. On firmware "1.8" it also clears B and writes an all-FF fuel capacity for each
            // input.
            PPRCommand("Port","000");
            PPRCommand("Stbd", "000");
            
            int max;
            // The comparison is an exact string match, so any firmware text other than "1.8"
            // clears only N1 to N8.
            if (GlobalClass.firmVers == "1.8")
                max = 9;
            else
                max = 8;

            // Counts from 1, so the commands sent are "@N1-" through "@N8-" or "@N9-".
            for (int i = 1; i <= max; i++)
            {
                String message = string.Format("@N{0}-", i.ToString());
                CommandData = message;
                SerialRoutine.globalRef.SendData(CommandData);
                extConsole.globalRef.Info(message, ":Command Sends:");
                System.Threading.Thread.Sleep(50);

             }//end for loop

            // aNo is already 1-based here and goes into the text unchanged, unlike the other
            // methods, which send aNo+1.
            for (int aNo = 1; aNo <= 4; aNo++)
            {
                String message = string.Format("@R{0}-", aNo.ToString());
                CommandData = message;
                SerialRoutine.globalRef.SendData(CommandData);
                extConsole.globalRef.Info(message, ":Command Sends:");
                // Steps in this loop wait 75 ms, longer than the 50 ms used elsewhere.
                System.Threading.Thread.Sleep(75);
                
                //And Clear the Turbo Tilt Value
                String message1 = string.Format("@D{0}-", aNo.ToString());
                // The D clear is the same "@D<n>-" text that SendDynamicCommand sends for fields
                // above 13.
                CommandData = message1;
                SerialRoutine.globalRef.SendData(CommandData);
                extConsole.globalRef.Info(message1, ":Command Sends:");
                System.Threading.Thread.Sleep(75);

                //Also need to clear the fuel level
                String message2 = string.Format("@L{0}-", aNo.ToString());
                // Produces "@L1-" to "@L4-", clearing what SendFuelLevelCommand and
                // SendFuelLevelCommand_new set.
                CommandData = message2;
                SerialRoutine.globalRef.SendData(CommandData);
                extConsole.globalRef.Info(message2, ":Command Sends:");
                System.Threading.Thread.Sleep(75);

                //Also need to clear the trans oil
                String message3 = string.Format("@M{0}-", aNo.ToString());
                // Produces "@M1-" to "@M4-", clearing what SendTransOilCommand sets.
                CommandData = message3;
                SerialRoutine.globalRef.SendData(CommandData);
                extConsole.globalRef.Info(message3, ":Command Sends:");
                System.Threading.Thread.Sleep(75);

                // Battery and capacity clears are sent only when the firmware string is exactly
                // "1.8".
                if(GlobalClass.firmVers == "1.8")
                {
                    //Now clear battery
                    String message4 = string.Format("@B{0}-", aNo.ToString());
                    CommandData = message4;
                    SerialRoutine.globalRef.SendData(CommandData);
                    extConsole.globalRef.Info(message4, ":Command Sends:");
                    System.Threading.Thread.Sleep(75);

                    //Send Fuel Cap 0 base for analog
                    string[] hexAnswerFC = new string[3] { "FF", "FF", "FF" };
                    // Builds "A1" to "A4". SendFuelCapacityCommand_updated strips the leading
                    // character, so input 2 results in the text "@^2" followed by three raw 0xFF
                    // bytes.
                    string analogFC = "A" + aNo.ToString(); 
                    SendFuelCapacityCommand_updated(analogFC, hexAnswerFC);
                    System.Threading.Thread.Sleep(75);

                }

            }//end for loop

        }//end ClearAllMessageCommand()

        /// <summary>
        /// InstSetCommand - Sends Installation Dimensions
        /// </summary>
        /// <param name="inst"></param>
        public void InstSetCommand(byte inst)
        {
            // The byte is sent as decimal text, so inst=12 becomes "@I12", with "12" going out as
            // one piece.
            StringBuilder SaveMessage = new StringBuilder();
            portinstSend[0] = "@";
            portinstSend[1] = "I";
            portinstSend[2] = inst.ToString();

            for (int i = 0; i < 3; i++)
            {
                CommandData = portinstSend[i];
                SerialRoutine.globalRef.SendData(CommandData);
                System.Threading.Thread.Sleep(50);
                SaveMessage.Append(portinstSend[i]);
            }//end for()
            extConsole.globalRef.Info(SaveMessage.ToString(), ":Command Sends:");
        }//end of InstSetCommand()

        /// <summary>
        /// PPRCommand 
        /// </summary>
        /// <param name="side"></param>
        /// <param name="ppr1"></param>
         public void PPRCommand(string side, string ppr1)
        {
            // ppr1 must be at least three characters long, or Substring throws
            // ArgumentOutOfRangeException; only the first three are used. Example: ("Stbd", "250")
            // sends "@S250" as one string. Any side other than "Port" gives "S".
            StringBuilder SaveMessage = new StringBuilder();
            pprSend[0] = "@";
            if (side == "Port")
                pprSend[1] = "P";
            else
                pprSend[1] = "S";
            pprSend[2] = ppr1.Substring(0, 1);
            pprSend[3] = ppr1.Substring(1, 1);
            pprSend[4] = ppr1.Substring(2, 1);
            

            for (int i = 0; i < 5; i++)
            {
                SaveMessage.Append(pprSend[i]);
            }//end for()
            
            CommandData = SaveMessage.ToString();
            SerialRoutine.globalRef.SendData(CommandData);
            System.Threading.Thread.Sleep(50);
            extConsole.globalRef.Info(SaveMessage.ToString(), ":Command Sends:");


        }//end of PPRCommand()
        

        public void SendBatteryCommand(int aNo, string side, int field)
        {
            StringBuilder SaveMessage = new StringBuilder();
            battSend[0] = "@";
            battSend[1] = "B";
            battSend[2] = (aNo + 1).ToString();
            if (side == "Port")
            {
                battSend[3] = "P";
                CommandData = "@N5+";
                SerialRoutine.globalRef.SendData(CommandData);
                System.Threading.Thread.Sleep(50);
            }
            else
            {
                battSend[3] = "S";
                CommandData = "@N6+";
                SerialRoutine.globalRef.SendData(CommandData);
                System.Threading.Thread.Sleep(50);
            }

            if (field == 10)
                battSend[4] = "1";
            else
                battSend[4] = "2";

            for (int i = 0; i < 5; i++)
            {
                CommandData = battSend[i];
                SerialRoutine.globalRef.SendData(CommandData);
                System.Threading.Thread.Sleep(50);
                SaveMessage.Append(battSend[i]);
            }
            extConsole.globalRef.Info(SaveMessage.ToString(), ":Command Sends:");

        }//end of SendBatteryCommand()
        
        /// <summary>
        /// Send Fuel Level Command and also Water, and also Black
        /// </summary>
        public void SendFuelLevelCommand_new(int aNo, string side, string flType)
        {
            // Example: aNo=0, side "Stbd", flType "W" sends "@N9+" then "@L1S2". An flType other
            // than "F" or "W" falls through to "3".
            StringBuilder SaveMessage = new StringBuilder();
            fuellvlSend[0] = "@";
            fuellvlSend[1] = "L";
            fuellvlSend[2] = (aNo + 1).ToString();
            if (side == "Port") 
                fuellvlSend[3] = "P";
            else
                fuellvlSend[3] = "S";

            if (flType == "F")
                fuellvlSend[4] = "1";
            else if (flType == "W")
                fuellvlSend[4] = "2";
            else //Black
                fuellvlSend[4] = "3";

                // These three lines sit outside the if/else chain and run on every call, so "@N9+"
                // is sent for both sides.
                CommandData = "@N9+";
                SerialRoutine.globalRef.SendData(CommandData);
                System.Threading.Thread.Sleep(50);
            for (int i = 0; i < 5; i++)
            {
                SaveMessage.Append(fuellvlSend[i]);
            }
            CommandData = SaveMessage.ToString();
            SerialRoutine.globalRef.SendData(CommandData);
            System.Threading.Thread.Sleep(50);
            extConsole.globalRef.Info(SaveMessage.ToString(), ":Command Sends:");

        }//end of SendFuelLevelCommand_new()

        /// <summary>
        /// Sends the offset of an analog input
        /// </summary>
        /// <param name="aNo"></param>
        /// <param name="offSets"></param>
        public void OffsetCommand(int aNo, float offSets)
        {
            // The value sent is not taken from offSets. It is read from the "X" field of the
            // lookup entry keyed by aNo (zero-based). A missing entry returns "---", which
            // float.Parse rejects with a FormatException.
            StringBuilder SaveMessage = new StringBuilder();
            //"@"X0001

            offsetSend[0] = "@";
            offsetSend[1] = "X";
            offsetSend[2] = (aNo + 1).ToString();  //aNo+1
            float tempFl = float.Parse(RetrieveItemsFromCustDetailDict("X", aNo));
            // Rounds to the nearest whole number; see MakeFloatAnInt for how halves are handled.
            int tempInt = MakeFloatAnInt(tempFl);

            //Take Absolute values w/o the negative sign - "-900" = "900" should be fine for offset
            tempInt = System.Math.Abs(tempInt);

            

            //Call this "xlength" for argument's sake
            int xlength = tempInt.ToString().Length;

            // The sign comes from the unrounded float, so -0.3 rounds to 0 and is sent as "-0000".
            if (tempFl >= 0)
            {
                offsetSend[3] = "+";
            }
            else
            {
                offsetSend[3] = "-";
            }

            string value;
            // Up to four digits are zero-padded: 25 becomes "0025" and TimesTen is cleared. Five
            // digits are scaled: 12345 becomes "1234" and TimesTen is set.
            if (xlength <= 4)
            {
                value =  tempInt.ToString().PadLeft(4, '0');
                TimesTen = false;
            }
            else
            {
                 // tempInt / 10 is integer division done before the float conversion, so the last
                 // digit is truncated rather than rounded (12349 gives 1234).
                 float tempInt2 = tempInt / 10;
                int tempInt3 = System.Convert.ToInt32(tempInt2);
                value = tempInt3.ToString().PadLeft(4, '0');
                TimesTen = true;
            }
            //-------------------------------------------

            int stringIndex = 0;
            // Copies the four characters of value into slots 4 to 7, one digit per slot.
            for (int offsetIndex = 4; offsetIndex < 8; offsetIndex++)
            {

                offsetSend[offsetIndex] = value.Substring(stringIndex, 1);
                Console.WriteLine("Offset Digit: {0}", offsetSend[offsetIndex]);
                stringIndex++;
            }
            //--------------

            for (int i = 0; i < 8; i++)
            {
                // Each of the eight pieces is written separately. Example: aNo=0, value 12.6
                // rounds to 13 and sends "@X1+0013".
                CommandData = offsetSend[i];
                SerialRoutine.globalRef.SendData(CommandData);
                System.Threading.Thread.Sleep(50);
                SaveMessage.Append(offsetSend[i]);
            }
            //-------------
            extConsole.globalRef.Info(SaveMessage.ToString(), "Offset Command");
            

        }//end of OffsetCommand()


        /// <summary>
        /// Unlike OffsetCommand, the value comes from the multi argument. Example: aNo=0, multi=95
        /// sends "@","Y","1","+","0","9","5".
        /// </summary>
        public void MultCommand(int aNo, Int16 multi)
        {
            StringBuilder SaveMessage = new StringBuilder();
            //"@"Y0950

            Int16 tempMulti = multi;
            multSend[0] = "@";
            multSend[1] = "Y";
            multSend[2] = (aNo + 1).ToString(); //aNo+1
            




            //Remove the Abs Values, easier for subsequent conversion
            tempMulti = Math.Abs(tempMulti);

            // The sign is taken from the original argument, since tempMulti is already
            // non-negative.
            if(multi >= 0)
            {
            multSend[3] = "+";
            }
            else
            {
            multSend[3] = "-";
            }

            // Pads to three digits, so 7 becomes "007". The next loop copies the first three
            // characters into slots 4 to 6.
            string value = tempMulti.ToString().PadLeft(3, '0');

            int stringIndex = 0;
            for (int multIndex = 4; multIndex < 7; multIndex++)
            {

                multSend[multIndex] = value.Substring(stringIndex, 1);
                Console.WriteLine("Multiplier Digit: {0}", multSend[multIndex]);
                stringIndex++;
            }
            //--------------

            for (int i = 0; i < 7; i++)
            {
                CommandData = multSend[i];
                SerialRoutine.globalRef.SendData(CommandData);
                System.Threading.Thread.Sleep(50);
                SaveMessage.Append(multSend[i]);
            }
            
            extConsole.globalRef.Info(SaveMessage.ToString(), "Multiplier Command");
           

        }//end MultCommand()

        public void ControlByteCommand(int aNo, byte ctlByte)
        {
            StringBuilder SaveMessage = new StringBuilder();
            //"@"Z0001

            controlSend[0] = "@";
            controlSend[1] = "Z";
            controlSend[2] = (aNo + 1).ToString(); //aNo+1
            byte tempCtlByte = byte.Parse(RetrieveItemsFromCustDetailDict("Z", aNo));
            // A multi-digit byte such as 200 is sent as one three-character piece.
            controlSend[3] = tempCtlByte.ToString();


            

            if (TimesTen)
            {
                controlSend[4] = "+";
            }
            else
            {
                controlSend[4] = "-";
            }

            
            for (int i = 0; i < 5; i++)
            {
                CommandData = controlSend[i];
                SerialRoutine.globalRef.SendData(CommandData);
                System.Threading.Thread.Sleep(50);
                SaveMessage.Append(controlSend[i]);
            }
            //-------------
            extConsole.globalRef.Info(SaveMessage.ToString(), "Control Byte Command");
            //-------------
            
            

        }//end of ControlByteCommand()

        public void SmoothCommand(int aNo, bool smoothON)
        {
            StringBuilder SaveMessage = new StringBuilder();
            smoothingSend[0] = "@";
            smoothingSend[1] = "W";
            smoothingSend[2] = (aNo + 1).ToString();

            // Example: aNo=1, smoothON false sends "@","W","2","-".
            if (smoothON)
            {
                smoothingSend[3] = "+";
            }
            else
            {
                smoothingSend[3] = "-";
            }

            for (int i = 0; i < 4; i++)
            {
                CommandData = smoothingSend[i];
                SerialRoutine.globalRef.SendData(CommandData);

                SaveMessage.Append(smoothingSend[i]);
                // This command waits 20 ms per piece, shorter than most others.
                System.Threading.Thread.Sleep(20);
            }
        }//end of SmoothCommand()

        public void EHResetCommand(string ResetValue, string side)
        {
            StringBuilder SaveMessage = new StringBuilder();

            CommandData = "@<";
            SerialRoutine.globalRef.SendData(CommandData);
            SerialRoutine.globalRef.BTerminal = false;
            System.Threading.Thread.Sleep(1);

            resetSend[0] = "@";
            resetSend[1] = "H";
            if (side == "P")
                resetSend[2] = "P";
            else
                resetSend[2] = "S";
            resetSend[3] = ResetValue.Substring(0, 1);
            resetSend[4] = ResetValue.Substring(1, 1);
            resetSend[5] = ResetValue.Substring(2, 1);
            resetSend[6] = ResetValue.Substring(3, 1);
            for (int i = 0; i < 7; i++)
            {
                CommandData = resetSend[i];
                SerialRoutine.globalRef.SendData(CommandData);
                SaveMessage.Append(resetSend[i]);
                System.Threading.Thread.Sleep(50);
            }
            extConsole.globalRef.Info(SaveMessage.ToString(), "Engine Hour Reset Command");
        }//end of EHResetCommand()
        /// <summary>
        /// Sends the "@^P" or "@^S" prefix as text through SendData. It then converts each of the
        /// three capValue entries from hex text to bytes and writes them directly to comPort,
        /// bypassing SendData. capValue must hold at least three entries.
        /// </summary>
        public void SendFuelCapacityCommand(string side, string analogName, string[] capValue)
        {
            StringBuilder SaveMessage = new StringBuilder();
            fuelcapSend[0] = "@";
            fuelcapSend[1] = "^";
            if (side == "Port")
            {
                fuelcapSend[2] = "P";
            }
            else
            {
                fuelcapSend[2] = "S";
            }

            for (int i = 0; i < 3; i++)
            {
                CommandData = fuelcapSend[i];
                SerialRoutine.globalRef.SendData(CommandData);
                SaveMessage.Append(fuelcapSend[i]);
                System.Threading.Thread.Sleep(20);
            }

            SaveMessage.Append(capValue[0]);
            // An entry may hold several hex pairs; "01F4" becomes the two bytes 0x01 and 0xF4.
            var hex = HexStringToByteArray(capValue[0]);
            SerialRoutine.globalRef.comPort.Write(hex, 0, hex.Length);
            System.Threading.Thread.Sleep(20);

            SaveMessage.Append(capValue[1]);
            var hex1 = HexStringToByteArray(capValue[1]);
            SerialRoutine.globalRef.comPort.Write(hex1, 0, hex1.Length);
            System.Threading.Thread.Sleep(20);

            SaveMessage.Append(capValue[2]);
            var hex2 = HexStringToByteArray(capValue[2]);
            SerialRoutine.globalRef.comPort.Write(hex2, 0, hex2.Length);
            System.Threading.Thread.Sleep(20);
        }//end of SendFuelCapacityCommand()

        /// <summary>
        /// Same as SendFuelCapacityCommand, except the third character comes from analogName with
        /// its first character removed. Example: "A3" with {"00","10","FF"} sends "@^3" and then
        /// the bytes 0x00, 0x10 and 0xFF. The log shows "@^30010FF".
        /// </summary>
        public void SendFuelCapacityCommand_updated(string analogName, string[] capValue)
        {
            StringBuilder SaveMessage = new StringBuilder();
            fuelcapSend[0] = "@";
            fuelcapSend[1] = "^";

            //this takes the number from A1, A2, A3
            fuelcapSend[2] = analogName.Remove(0, 1); 
            
            
            for (int i = 0; i < 3; i++)
            {
                CommandData = fuelcapSend[i];
                SerialRoutine.globalRef.SendData(CommandData);
                SaveMessage.Append(fuelcapSend[i]);
                System.Threading.Thread.Sleep(20);
            }

            SaveMessage.Append(capValue[0]);
            var hex = HexStringToByteArray(capValue[0]);
            SerialRoutine.globalRef.comPort.Write(hex, 0, hex.Length);
            System.Threading.Thread.Sleep(20);

            SaveMessage.Append(capValue[1]);
            var hex1 = HexStringToByteArray(capValue[1]);
            SerialRoutine.globalRef.comPort.Write(hex1, 0, hex1.Length);
            System.Threading.Thread.Sleep(20);

            SaveMessage.Append(capValue[2]);
            var hex2 = HexStringToByteArray(capValue[2]);
            SerialRoutine.globalRef.comPort.Write(hex2, 0, hex2.Length);
            System.Threading.Thread.Sleep(20);
            // The log line shows the capacity as hex text, while the device received raw bytes.
            extConsole.globalRef.Info(SaveMessage.ToString(), "Fuel Capacity Set Command");
        }//end of SendFuelCapacityCommand_updated()
               
        public void SerialNOCommand(string SerNo)
        {
            // The serial number is appended as-is and sent in a single write.
            CommandData = "@#" + SerNo;
            SerialRoutine.globalRef.SendData(CommandData);
            System.Threading.Thread.Sleep(50);
        }

        /// <summary>
        /// Example: plus=true, ADCNo "2" sends "@*+2" in a single write.
        /// </summary>
        public void ADCCorrectCommand(bool plus, string ADCNo)
        {
            if (plus)
            {
                CommandData = "@*+" + ADCNo;
                SerialRoutine.globalRef.SendData(CommandData);
                System.Threading.Thread.Sleep(50);
            }
            else
            {
                CommandData = "@*-" + ADCNo;
                SerialRoutine.globalRef.SendData(CommandData);
                System.Threading.Thread.Sleep(50); 
            }
        }//end of ADCCorrectCommand()

        
        /// <summary>
        /// Removes spaces, then turns each pair of characters into one byte in base 16: "0A FF"
        /// gives {0x0A, 0xFF}. Convert.ToByte throws FormatException on non-hex characters. An odd
        /// count of characters makes the final Substring throw ArgumentOutOfRangeException.
        /// </summary>
        private byte[] HexStringToByteArray(String s)
        {
            s = s.Replace(" ", "");
            byte[] buffer = new byte[s.Length / 2];
            for (int i = 0; i < s.Length; i += 2)
                buffer[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
            return buffer;
        }
        //end of HexStringToByteArray()

        private int GetfieldIndex(string search, int side)
        {
            // Sides 1 and 3 use the bridge table and any other side uses the dash table. The
            // tables differ only at index 0 ("Boost Pres" versus "Tilt/Trim  "). Labels must match
            // exactly, trailing spaces included, so "Oil Pres" without its two spaces returns -1.
            if (side == 1 | side == 3)
            {  // Port or Stbd Bridge
                switch (search)
                {
                    case "Boost Pres":
                        {
                            return 0;
                        }
                    case "Oil Pres  ":
                        {
                            return 1;
                        }
                    case "Oil Temp  ":
                        {
                            return 2;
                        }
                    case "Eng Temp  ":
                        {
                            return 3;
                        }
                    case "Batt Volts":
                        {
                            return 4;
                        }
                    case "Cool Pres ":
                        {
                            return 5;
                        }
                    case "Fuel Press":
                        {
                            return 6;
                        }
                    default:
                        {
                            return -1;
                        }
                }//end of Switch
            }
            else
            {  //Dash
                switch (search)
                {
                    case "Tilt/Trim  ":
                        {
                            return 0;
                        }
                    case "Oil Pres  ":
                        {
                            return 1;
                        }
                    case "Oil Temp  ":
                        {
                            return 2;
                        }
                    case "Eng Temp  ":
                        {
                            return 3;
                        }
                    case "Batt Volts":
                        {
                            return 4;
                        }
                    case "Cool Pres ":
                        {
                            return 5;
                        }
                    case "Fuel Press":
                        {
                            return 6;
                        }
                    default:
                        {
                            return -1;
                        }
                }//end of Switch
            }
        }//end of GetFieldIndex()	

        /// <summary>
        /// Converts a byte array to a string of Hex Digits
        /// </summary>
        /// <param name="bytes">Byte array</param>
        /// <returns>String of Hex Digits, or null for an empty array</returns>
        public static string byteArrayToHexString(byte[] bytes)
        {
            // Reads the high nibble and then the low nibble of each byte in uppercase, so {0x0A,
            // 0xF3} gives "0AF3". A single zero byte gives "00".
            byte data = 0;
            int index = 0;

            if (bytes == null || bytes.Length <= 0)
                return null;

            String[] hexDigits = { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "A", "B", "C", "D", "E", "F" };
            StringBuilder hexResult = new StringBuilder(bytes.Length * 2);

            while (index < bytes.Length)
            {
                data = (byte)(bytes[index] & 0xF0);
                data >>= 4;
                data &= 0x0F;
                hexResult.Append(hexDigits[data]);
                data = (byte)(bytes[index] & 0x0F);
                hexResult.Append(hexDigits[data]);
                index++;
            }

            return hexResult.ToString();
        }//method:byteArrayToHexString

        /// <summary>
        /// Formats the float, parses it back as a double and converts with Convert.ToInt32. That
        /// rounds to nearest and takes halves to the even neighbour: 2.5 gives 2, 3.5 gives 4 and
        /// -12.6 gives -13.
        /// </summary>
        private int MakeFloatAnInt(float entered)
        {
            string enteredStr = entered.ToString();
            int asInt = Convert.ToInt32(Double.Parse(enteredStr));
            return asInt;
        }//end of MakeFloatAnInt()

        

        /// <summary>
        /// Returns the stored comma-separated entry for the analog, or a placeholder when the key
        /// is absent.
        /// </summary>
        private string GetConfigDataValues(int analog)
        {
            string strValues;
            if (GlobalClass.CustDetailWindowLookup.ContainsKey(analog))
            {
                strValues = GlobalClass.CustDetailWindowLookup[analog];
            }
            else
            {
                strValues = "    ---      ";
            }
            return strValues;
        }//end of GetConfigDataValues()

        /// <summary>
        /// Splits the entry on commas and returns field 0 for "X", 1 for "Y" and 2 for "Z".
        /// Example: "-12.5,950,1" gives "-12.5" for "X". An unknown item or a missing key returns
        /// "---". An entry with fewer than three fields throws IndexOutOfRangeException for the
        /// higher items.
        /// </summary>
        private string RetrieveItemsFromCustDetailDict(string item, int analogNo)
        {

            //Look up the analog in the GlobalClass.CustDetailWindowLookup Dictionary
            //and return the offset (X), multiplier (Y) or control byte (Z)
            string returnItem = "---";
            if (GlobalClass.CustDetailWindowLookup.ContainsKey(analogNo))
            {
                string analogConfigDataValues = GetConfigDataValues(analogNo);
                string[] tempArray = Regex.Split(analogConfigDataValues, ",");
                switch (item)
                {
                    case "X":
                        returnItem = tempArray[0];
                        break;
                    case "Y":
                        returnItem = tempArray[1];
                        break;
                    case "Z":
                        returnItem = tempArray[2];
                        break;
                    
                    default:
                        break;
                }
            }

            return returnItem;

        }//end of RetrieveItemsFromCustDetailDict()

        /// <summary>
        /// Looks up a string key in GlobalClass.AnalogConfigLookup, returning the stored text or
        /// the same placeholder that GetConfigDataValues uses.
        /// </summary>
        private string GetTankSizeForCapacity(string analog)
        {
            string tankSize;
            if (GlobalClass.AnalogConfigLookup.ContainsKey(analog))
            {
                tankSize = GlobalClass.AnalogConfigLookup[analog];
            }
            else
            {
                tankSize = "    ---      ";
            }
            return tankSize;
        }//end of GetTankSizeForCapacity()

    }//end of class CommandSendingRoutines()
}
