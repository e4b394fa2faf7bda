namespace Falcon_Profiler
{
    using System;
    using System.IO.Ports;

    /// <summary>
    /// The serial link to the unit: each command goes out ended by a carriage return, and the unit
    /// answers with lines ending in its result.
    /// </summary>
    internal class leoComms
    {
        private SerialPort port;

        /// <summary>
        /// Set by the wait panel's Cancel link; a command waiting for its reply then gives up.
        /// </summary>
        public bool CancelRequest;

        /// <summary>
        /// Opens the port named by the comPort setting; false when it cannot be opened.
        /// </summary>
        public bool connect()
        {
            CancelRequest = false;
            try
            {
                port = new SerialPort(Falcon_Profiler.Properties.Settings.Default.comPort);
                port.ReadTimeout = 100;
                port.Open();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public void disconnect()
        {
            if (port != null)
            {
                port.Close();
            }
        }

        /// <summary>
        /// Writes the command and reads reply lines until one equals expected (true), or an ERROR
        /// line, the timeout in milliseconds or a cancel request (false). response gets the lines
        /// that came back; discardInput drops unread input first, and appendResponse adds to
        /// response instead of replacing it.
        /// </summary>
        public bool sendCommand(string command, string expected, int timeout, ref string response, bool discardInput, bool appendResponse)
        {
            if (!appendResponse)
            {
                response = "";
            }
            try
            {
                if (discardInput)
                {
                    port.DiscardInBuffer();
                }
                port.Write(command + "\r");
                string line = "";
                DateTime end = DateTime.Now.AddMilliseconds(timeout);
                while (!CancelRequest && (DateTime.Now < end))
                {
                    char c;
                    try
                    {
                        c = (char) port.ReadChar();
                    }
                    catch (TimeoutException)
                    {
                        continue;
                    }
                    if ((c != '\r') && (c != '\n'))
                    {
                        line = line + c;
                        continue;
                    }
                    if (line == "")
                    {
                        continue;
                    }
                    response = (response == "") ? line : (response + " " + line);
                    if ((line == expected) || (line == "ERROR"))
                    {
                        return line == expected;
                    }
                    line = "";
                }
            }
            catch
            {
            }
            return false;
        }
    }
}
