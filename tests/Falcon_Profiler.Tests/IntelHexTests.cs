/*
 * Checks intelHex.parseInput on single records. It captures what the parser writes to the console
 * as well as what it returns. A valid record produces empty output, a bad checksum reports CRC
 * Failure, and an unknown record type reports Incorrect record type.
 */
namespace Falcon_Profiler.Tests
{
    using System;
    using System.IO;
    using Xunit;

    public class IntelHexTests
    {
        private static string Parse(string record)
        {
            // Console.Out is process-wide. It is restored in finally so that a throw from the
            // parser does not leave later output captured.
            TextWriter console = Console.Out;
            StringWriter written = new StringWriter();
            Console.SetOut(written);
            try
            {
                new intelHex().parseInput(record);
            }
            finally
            {
                Console.SetOut(console);
            }
            return written.ToString();
        }

        [Fact]
        public void ParseInputReportsOnlyABadRecord()
        {
            // The first two records differ only in the final checksum byte, so only the second one
            // fails the check.
            Assert.Equal("", Parse(":0300300002337A1E"));
            Assert.Contains("CRC Failure", Parse(":0300300002337A1F"));
            // Compared with the valid record, the record-type byte changes from 00 to 03 and the
            // checksum is adjusted, so only the type check fails.
            Assert.Contains("Incorrect record type", Parse(":0300300302337A1B"));
            Assert.Equal("", new intelHex().parseInput(":0300300002337A1E"));
            Assert.Equal("CRC Failure", new intelHex().parseInput(":0300300002337A1F"));
        }
    }
}
