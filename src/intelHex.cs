/*
 * Validates one Intel HEX record line by checking its colon, its length against the byte count,
 * its record type and its checksum, then returns an empty string on success or the failure
 * message.
 */
using System;
using System.Globalization;

namespace Falcon_Profiler
{
    class intelHex
    {

        /// <summary>
        /// Expects bare hex digits with no prefix; anything else throws, and parseInput catches and
        /// reports it.
        /// </summary>
        private int hexToInt(string hexString)
        {
            return int.Parse(hexString, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
        }

        private string intToHex(int intNumber)
        {
            // Gives uppercase digits without padding, so calculateChecksum pads to two digits.
            return intNumber.ToString("X");
        }


        private string calculateChecksum(string hexString)
        {
            int checksum = 0;


            // Reads the text two characters at a time; parseInput always passes an even length,
            // 2n+8 for n data bytes.
            for(int x = 0; x < hexString.Length; x = x + 2)
            {
                checksum = checksum + hexToInt(hexString.Substring(x,2));
            }

            // Two's complement of the low byte: a sum of 0x1F4 gives 0x0C, since 0xF4 + 0x0C wraps
            // to zero.
            return intToHex((~checksum + 1) & 0xFF).PadLeft(2, '0');
        }

        public string parseInput(string hexInput)
        {
            try
            {
                if (hexInput == null)
                {
                    throw new System.ArgumentException("Hex input is NULL");
                }

                // Eleven characters is the smallest record: colon, length, four address digits,
                // type and checksum, with no data.
                if(hexInput.Length < 11)
                {
                    throw new System.ArgumentException("Hex input is too short");
                }

                if(hexInput.Substring(0,1) != ":")
                {
                    throw new System.ArgumentException("Missing : at start of reccord");
                }

                int dataLength = hexToInt(hexInput.Substring(1, 2));

                // Each data byte takes two characters, so a length of 0x10 needs 16*2+11 = 43
                // characters.
                if(((dataLength * 2) + 11) !=  hexInput.Length)
                {
                    throw new System.ArgumentException("Hex input incorrect length");
                }

                // Only data (00) and end-of-file (01) records pass.
                if(hexInput.Substring(7,2) != "00" && hexInput.Substring(7, 2) != "01")
                {
                    throw new System.ArgumentException("Incorrect record type");
                }

               
                // Sums everything between the colon and the checksum; the record's checksum may be
                // written in either case.
                if (calculateChecksum(hexInput.Substring(1, hexInput.Length - 3)) != hexInput.Substring(hexInput.Length - 2, 2).ToUpperInvariant())
                {
                        throw new System.ArgumentException("CRC Failure");
                }

                return "";
                
            }
            catch (Exception e)
            {
                // Any fault, including non-hex digits, is logged here and returned to the caller;
                // a valid record gives an empty string.
                Console.WriteLine("Exception " + e.ToString());
                return e.Message;
            }
            finally
            {

            }
        }
    }
}
