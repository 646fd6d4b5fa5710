/*
 * Polls the serial line on a 50 ms UI timer, turns each batch of received bytes into one hex
 * string and feeds it through SerialDataQueue's queue and dequeue steps, while SendData writes
 * outgoing text as bytes. OpenPort and ClosePort start and stop the polling together with the port
 * and tell Form1 whether its controls may be used.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace RS11SetupUtility3_20
{
    /// <summary>
    /// The serial line to the RS11 unit. Received bytes are polled on a UI timer (Mono's SerialPort
    /// never raises DataReceived), turned into hex and, while BTerminal is set, handed to
    /// SerialDataQueue, which splits them into lines.
    /// </summary>
    class SerialRoutine
    {
        public static SerialRoutine globalRef;
        public SerialPort comPort = new SerialPort();
        public bool BTerminal;
        public bool ClosingApp;
        private SerialDataQueue dataQueue = new SerialDataQueue();
        private Timer readTimer = new Timer();

        public SerialRoutine()
        {
            globalRef = this;
            readTimer.Interval = 50;
            readTimer.Tick += new EventHandler(readTimer_Tick);
        }

        public void OpenPort()
        {
            try
            {
                comPort.Open();
                readTimer.Start();
                Form1.globalRef.EnableControls(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot open " + comPort.PortName + ": " + ex.Message, "COM Port Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Form1.globalRef.EnableControls(false);
            }
        }

        public void ClosePort()
        {
            readTimer.Stop();
            comPort.Close();
            Form1.globalRef.EnableControls(false);
        }

        public void SendData(string data)
        {
            byte[] bytes = MiscellaneousCommandRoutines.StrToByteArray(data);
            comPort.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Runs on the UI thread, so the read, the queueing and anything SerialDataQueue triggers
        /// never overlap with user actions.
        /// </summary>
        private void readTimer_Tick(object sender, EventArgs e)
        {
            // Nothing is read while the program is closing, the port is shut or no byte is
            // waiting.
            if (ClosingApp || !comPort.IsOpen || comPort.BytesToRead == 0)
                return;

            byte[] buffer = new byte[comPort.BytesToRead];
            int count = comPort.Read(buffer, 0, buffer.Length);
            // The bytes are read before BTerminal is checked, so with the terminal off they are
            // drained and thrown away, not kept for a later tick.
            if (!BTerminal)
                return;

            // Read can return fewer bytes than BytesToRead reported; trimming to count keeps the
            // buffer's unfilled zero bytes out of the hex string.
            Array.Resize(ref buffer, count);
            dataQueue.QueueInData(MiscellaneousCommandRoutines.byteArrayToHexString(buffer));
            dataQueue.DequeueInData();
        }
    }
}
