// Stand-in for the tracking unit on the far end of the serial line (a device that can't be had
// here). It reads carriage-return-ended commands from its standard input, answers a SET command
// with OK and any other with ERROR on its standard output, and writes each command it got, one
// a line, to its standard error.
namespace Falcon_Profiler.Unit
{
    using System;
    using System.Text;

    internal static class Unit
    {
        private static void Main()
        {
            StringBuilder line = new StringBuilder();
            int c;
            while ((c = Console.In.Read()) != -1)
            {
                if ((c != '\r') && (c != '\n'))
                {
                    line.Append((char) c);
                    continue;
                }
                if (line.Length == 0)
                {
                    continue;
                }
                string command = line.ToString();
                line.Clear();
                Console.Error.WriteLine(command);
                Console.Out.Write(command.StartsWith("SET ") ? "OK\r\n" : "ERROR\r\n");
                Console.Out.Flush();
            }
        }
    }
}
