/*
 * Converts between hexadecimal and binary text; the time zone service uses the second method to
 * turn day masks into hex. HexaDecimalToBinaryConvert parses the input in base 16 and pads the
 * result to at least 8 digits, so "A" gives "00001010". BinaryStringToHexString emits two
 * uppercase hex digits per 8 bits.
 */
namespace Ralsalor.Valtelix.Infrastructure
{
    public static class ConversionTools
    {
        public static string HexaDecimalToBinaryConvert(string hexaDecimal)
        {
            var binaryString = Convert.ToString(Convert.ToInt32(hexaDecimal.ToString(), 16), 2).PadLeft(8, '0');

            return binaryString;
        }

        public static string BinaryStringToHexString(string binary)
        {
            var result = new System.Text.StringBuilder(binary.Length / 8 + 1);
            // Pad bit count if not a whole byte
            if (binary.Length % 8 != 0)
            {
                // Left-pads to the next multiple of 8, so "101" becomes "00000101" and gives "05".
                // A 9-bit string grows to 16 bits and yields four hex digits.
                binary = binary.PadLeft((binary.Length / 8 + 1) * 8, '0');
            }
            for (int i = 0; i < binary.Length; i += 8)
            {
                string eightBits = binary.Substring(i, 8);
                result.AppendFormat("{0:X2}", Convert.ToByte(eightBits, 2));
            }
            return result.ToString();
        }

    }
}
