/*
 * Splits a stream of two-character hex byte codes into lines ending in a CR/LF pair. Each complete
 * line, including its terminator, goes to ProcessQueryCommand.globalRef.ProcessQuery while
 * GlobalClass.querySent is set. Otherwise it goes to ProcessIncoming, which converts the line to
 * ASCII and echoes it to the terminal window. The partial-line buffer and the flags persist across
 * ParseIncoming calls, so a line split over several calls is joined again.
 */
using System;
using System.Text;
using System.IO.Ports;
using RS11SetupUtility3_20;

namespace RS11SetupUtility3_20 {
    public class ProcessIncomingData {
        /// <summary>
        /// The CR and LF flags survive between calls, so a terminator split across two chunks is
        /// still found.
        /// </summary>
        private bool ReadLineFound = false;
        bool dataStopped = true;  
        private bool ReadLineCR = false;
        private bool ReadLineLF = false;
        private StringBuilder incomingData = new StringBuilder();
        public static ProcessIncomingData globalRef;
        public int SentNo;
        
      public ProcessIncomingData() {
          globalRef = this;
        }

        public void ProcessIncoming(string HexChar) {
            string[] commaDelimeter = new string[30];
            string responseString = MiscellaneousCommandRoutines.globalRef.hex2ascii(HexChar);
            
            TermWindowControl.globalRef.updateTerminal(responseString);

            // Parse out the resulting ASCII string into commands
            string theSentence = responseString;
            
            // The loop runs SentNo times, so with the default of 0 its body is skipped.
            for (int i = 0; i <= SentNo - 1; i++) {
                int j = theSentence.IndexOf(",");    // parse out each command delimited with a ","
                string ThisSentence = theSentence.Substring(1, j - 1);
             }
        }
        public void ParseIncoming(string hexChars) {
            // Each step takes two characters, so hexChars must have even length. An odd trailing
            // character makes Substring throw.
            for (int i = 0; i < hexChars.Length; i = i + 2) {
                string hex = hexChars.Substring(i, 2);

                //Check for LineFeed, CarriageReturn combination.

              
            switch (hex) {
                    // A line ends on either order, CR then LF or LF then CR. A repeated CR leaves
                    // the flag set.
                    case "0D":
                        ReadLineCR = true;
                        if (ReadLineLF) {
                            ReadLineFound = true;
                        }
                        break;
                    case "0A":
                        ReadLineLF = true;
                        if (ReadLineCR) {
                            ReadLineFound = true;
                        }
                        break;
                    // Any other byte clears both flags, so the two terminator bytes must be
                    // adjacent.
                    default:
                        ReadLineFound = false;
                        ReadLineLF = false;
                        ReadLineCR = false;
                        break;
                }
                
                // The terminator byte is appended before dispatch, so the handed-off line looks
                // like "41420D0A". The buffer and flags then reset.
                if (ReadLineFound) {
                    incomingData.Append(hex);
                    if (GlobalClass.querySent)
                        ProcessQueryCommand.globalRef.ProcessQuery(incomingData.ToString());
                    else 
                        globalRef.ProcessIncoming(incomingData.ToString());
                    incomingData = new StringBuilder();
                    ReadLineFound = false;
                    ReadLineLF = false;
                    ReadLineCR = false;
                } else {
                    incomingData.Append(hex);
                }
            }
        }
    }
}
