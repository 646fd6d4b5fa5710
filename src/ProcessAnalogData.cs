/*
 * Fits a straight line through a gauge's two calibration points, scales its slope and intercept
 * into a multiplier and an offset, and finds a control bit count by doubling the multiplier until
 * it rounds to an integer within 2%. It also turns a tank capacity entry into three hex byte
 * strings. The calibration points, analog name and number format sit in instance fields set
 * through properties. CalculateControlBit leaves its last rounded multiplier in a field that
 * GetMultRnd reads back. Progress is logged through extConsole.globalRef, and RoundMultiplier
 * reads GlobalClass.decimalMark, so both must be set up before use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;        // for serial port communications support
using System.Windows.Forms;  // for timer, and other events support
using System.Diagnostics;   // for debug support
using System.Globalization;


namespace RS11SetupUtility3_20
{
    public class ProcessAnalogData
    {
        /// <summary>
        /// Static handle to the last constructed instance; each new instance overwrites it.
        /// </summary>
        public static ProcessAnalogData globalRef;
        private float slope;
        private float intercept;
        private float multiplier;
        private float offset;
        private byte control;
        private byte controlNo;
        private int multRnd;
        /// <summary>
        /// Default calibration points are (0, 0) and (20, 100), which give a slope of 5 and an
        /// intercept of 0.
        /// </summary>
        private float gaugeVolt1 = 0f;
        private float gaugeDisplay1 = 0f;
        private float gaugeVolt2 = 20.0f;
        private float gaugeDisplay2 = 100.0f;
        private float errorFind;
        private NumberFormatInfo nfi;
        private string analogName;
        public string hexValueString;

        public ProcessAnalogData()
        {
            globalRef = this;
        }

        /// <summary>
        /// Slope of the line through (volt1, value1) and (volt2, value2); with the defaults, (0 -
        /// 100) / (0 - 20) = 5. Equal volts divide by zero in float, which gives Infinity or NaN
        /// rather than an exception.
        /// </summary>
        public float CalculateSlope(float value1, float value2, float volt1, float volt2)
        {
            float calculatedSlope = (value1 - value2) / (volt1 - volt2);
            return calculatedSlope;
        }

        /// <summary>
        /// Solves value1 = slope * volt1 + b for b; with the defaults, 0 - 5 * 0 = 0.
        /// </summary>
        public float CalculateIntercept(float value1, float volt1, float slope)
        {
            float calculatedIntercept = value1 - slope * volt1;
            return calculatedIntercept;
        }

        /// <summary>
        /// Divides by 127 where CalculateMultiplier_v2 divides by 1024, e.g. slope 5, fullScale 127
        /// and factor 1 give 5.
        /// </summary>
        public float Calculate_TT_Multiplier_v2(float slope, float fullScale, float factor)
        {
            float calculatedMultiplier = (slope * fullScale * factor) / 127;
            return calculatedMultiplier;
        }

        public float CalculateMultiplier_v2(float slope, float fullScale, float factor)
        {
            float calculatedMultiplier = (slope * fullScale * factor) / 1024;
            return calculatedMultiplier;
        }


        /// <summary>
        /// The offset is the intercept scaled by the same factor used for the multiplier.
        /// </summary>
        public float CalculateOffset(float b, float factor)
        {
            float calculatedOffset = b * factor;
            return calculatedOffset;
        }

        /// <summary>
        /// Starts at control 0 and, while the relative rounding error is above 0.02, doubles the
        /// multiplier and counts one more control step. For 1.3: it rounds to 1 with error -0.3;
        /// 2.6 rounds to 3 (0.133); 5.2 rounds to 5 (-0.04); 10.4 rounds to 10 (-0.04); 20.8 rounds
        /// to 21 (0.0095), which stops the loop and returns 4. A multiplier of exactly 0 returns 0.
        /// </summary>
        public byte CalculateControlBit(float multiplier)
        {

            float tempErrorTolerance;
            StringBuilder calculationNotes = new StringBuilder();


            controlNo = 0;


            multRnd = RoundMultiplier(multiplier);
            //get @mult rounded
            calculationNotes.Append("Starting 0 Multiplier Rounded:" + multRnd.ToString());

            // Parsing with the invariant culture reads "0.02" the same way whatever the current
            // culture is.
            tempErrorTolerance = Convert.ToSingle("0.02", CultureInfo.InvariantCulture);

            string noteOnRoundedMultiplier = string.Format("{0} starting at control bit 0 Rounded Multipler:  {1}", analogName, multRnd.ToString());
            extConsole.globalRef.Info(noteOnRoundedMultiplier, "Calculation Checks");


            if (multRnd == multiplier)  //this value is already an integer
            {
                errorFind = 0;

                calculationNotes.Append("   Starting 0 Error Find result:" + errorFind.ToString() + "\r\n");
                string noteForControlBitI_CalculationTrial = string.Format("{0} starting at control bit 0 'Error Find' result: {1}", analogName, errorFind.ToString());
                extConsole.globalRef.Info(noteForControlBitI_CalculationTrial, "Calculation Checks");
            }
            else
            {
                // A rounded value of 0 would divide by zero, so the error is taken relative to the
                // unrounded value instead: 0.3 gives (0 - 0.3) / 0.3 = -1, which forces at least
                // one doubling.
                if (multRnd == 0)
                {
                    errorFind = (multRnd - multiplier) / multiplier;
                }
                else
                {
                    errorFind = (multRnd - multiplier) / multRnd;
                }
                calculationNotes.Append("   Starting 0 Error Find result:" + errorFind.ToString() + "\r\n");
                string noteForControlBitI_CalculationTrial = string.Format("{0} starting at control bit 0 'Error Find' result: {1}", analogName, errorFind.ToString());
                extConsole.globalRef.Info(noteForControlBitI_CalculationTrial, "Calculation Checks");
            }
            while (Math.Abs(errorFind) > tempErrorTolerance) //this value must be less the rounding factor
            {
                string firstRunResults = "First Run: Mult: {0}   MultRnd: {1}   errorFind: {2}   ControlBit: {3} \r\n";
                string firstRunDateString = string.Format(firstRunResults, multiplier.ToString(), multRnd.ToString(), errorFind.ToString(), controlNo.ToString());


                // Each doubling moves the value up one binary position, and controlNo counts these
                // doublings.
                multiplier *= 2; //next binary multiplier
                multRnd = RoundMultiplier(multiplier);
                controlNo += 1; // Increments bit posistion


                string controlBit_dateString = string.Format("{0} at control bit {1}   Mult: {2}    MultRnd: {3} ", analogName, controlNo.ToString(), multiplier.ToString(), multRnd.ToString());
                extConsole.globalRef.Info(controlBit_dateString, "Calculation Checks");

                if (multRnd == multiplier)
                {
                    //this value is already an integer
                    errorFind = 0;
                    string noteForControlBitI_CalculationResult = string.Format("{0} starting at control bit {1} 'Error Find' result: {2}", analogName, controlNo.ToString(), errorFind.ToString());
                    extConsole.globalRef.Info(noteForControlBitI_CalculationResult, "Calculation Checks");

                }
                else
                {
                    if (multRnd == 0)
                    {
                        errorFind = (multRnd - multiplier) / multiplier;
                    }
                    else
                    {
                        errorFind = (multRnd - multiplier) / multRnd;
                    }
                    string noteForControlBitI_CalculationResult = string.Format("{0} starting at control bit {1} 'Error Find' result: {2}", analogName, controlNo.ToString(), errorFind.ToString());
                    extConsole.globalRef.Info(noteForControlBitI_CalculationResult, "Calculation Checks");

                }
                calculationNotes.Append(firstRunDateString);
            }
            return controlNo;
        }

        /// <summary>
        /// Rounds by reading the fractional part from the multiplier's text. Everything from the
        /// decimal mark onward gets a "0" prefix and is parsed, so 2.6 gives "0.6", which is at
        /// least 0.5 and so rounds up to 3. If the mark is not found in the text, as for whole
        /// numbers, the cast truncates toward zero.
        /// </summary>
        public int RoundMultiplier(float multiplier)
        {

            string tempString = multiplier.ToString();
            int posOfDecimalPoint;
            //we want to find the closest integer so if the number is 0.5 or closer to the integer equal to  or above
            // close to the next integer ceiling used
            // otherwise use floor 
            string rndAtThisVal = "0.50";
            float rndVal = Convert.ToSingle(rndAtThisVal, CultureInfo.InvariantCulture);


            string number;
            float remainder;
            string decimalMark = GlobalClass.decimalMark;


            posOfDecimalPoint = tempString.IndexOf(decimalMark);
            if (posOfDecimalPoint > 0)
            {

                tempString = tempString.Remove(0, posOfDecimalPoint);
                number = "0" + tempString;
                // Convert.ToSingle parses with the current culture, so this relies on
                // GlobalClass.decimalMark matching that culture's separator.
                remainder = Convert.ToSingle(number);
                if (multiplier >= 0)
                {//positive numbers
                    if (remainder < rndVal)
                        return (int)Math.Floor(multiplier);
                    else
                        return (int)Math.Ceiling(multiplier);
                }
                else
                {
                    // negative numbers
                    float tempRemainder = -1 * remainder;
                    // The fraction text is unsigned, so it is negated here: -2.6 gives -0.6 < -0.5
                    // and floors to -3, while -2.4 and -2.5 both ceil to -2.
                    float negativeRndVal = -1 * rndVal;
                    if (tempRemainder < negativeRndVal)
                        return (int)Math.Floor(multiplier);
                    else return (int)Math.Ceiling(multiplier);
                }




            }//end if
            else
                return (int)multiplier;


        }// roundMultiplier

        /// <summary>
        /// Returns the rounded multiplier from the last pass of CalculateControlBit as a float;
        /// before any call it is 0.
        /// </summary>
        public float GetMultRnd()
        {
            return multRnd;
        }

        // getters and setters

        public float GaugeVolt1
        {
            get { return gaugeVolt1; }
            set { gaugeVolt1 = value; }
        }

        public float GaugeVolt2
        {
            get { return gaugeVolt2; }
            set { gaugeVolt2 = value; }
        }

        public float GaugeDisplay1
        {
            get { return gaugeDisplay1; }
            set { gaugeDisplay1 = value; }
        }

        public float GaugeDisplay2
        {
            get { return gaugeDisplay2; }
            set { gaugeDisplay2 = value; }
        }

        public NumberFormatInfo NFI
        {
            get { return nfi; }
            set { nfi = value; }
        }

        public string AnalogName
        {
            set { analogName = value; }
            get { return analogName; }
        }

        /// <summary>
        /// Parses the entry with the current culture. Gallons are multiplied by 37.85 to get tenths
        /// of a liter, and any other unit is multiplied by 10. The result is rounded to an int,
        /// written as uppercase hex, padded to six digits and split high to low: 50 liters gives
        /// 500, then "1F4", then "0001F4", then {"00", "01", "F4"}.
        /// </summary>
        public string[] SetupCapValue(string tankEntry, string tankUnits)
        {
            float newTankEntry;
            float tankValue = System.Convert.ToSingle(tankEntry);


            if (tankUnits == "Gallons")
            {
                //convert gallons to tenths of liters, then to hex
                float gallonsToLitersConversion = Convert.ToSingle("37.85", CultureInfo.InvariantCulture);
                newTankEntry = tankValue * gallonsToLitersConversion;
                int marker = System.Convert.ToInt32(newTankEntry);
                string hexString = String.Format("{0:X}", marker);
                // hexValueString is public, so the unpadded hex text stays readable after the
                // call.
                hexValueString = hexString;
            }
            else
            {
                //convert to hex from already liters
                newTankEntry = tankValue * 10;
                int marker = System.Convert.ToInt32(newTankEntry);
                string hexString = String.Format("{0:X}", marker);
                hexValueString = hexString;
            }
            //pad the missing zeroes
            string hexValue = hexValueString.PadLeft(6, '0');
            string[] hexValuePaddedHiPosMidPosLoPos = new string[3]; //3-bytes for Data 
            hexValuePaddedHiPosMidPosLoPos[0] = hexValue.Substring(0, 2); //Hi_Pos
            hexValuePaddedHiPosMidPosLoPos[1] = hexValue.Substring(2, 2); //Mid_Pos
            hexValuePaddedHiPosMidPosLoPos[2] = hexValue.Substring(4, 2); //Lo_Pos
            return hexValuePaddedHiPosMidPosLoPos;
        }

        public void setupFuelCapValueForCommand()
        {
        }
    }
}
