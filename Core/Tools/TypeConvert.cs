/*
 * Extension methods that turn any value into a number by parsing its text.
 */
namespace Core.Tools
{
    /// <summary>
    /// Lenient conversions: null, DBNull and text that does not parse give 0.
    /// </summary>
    public static class TypeConvert
    {
        public static int ToInt(this object value)
        {
            return value == null || value is DBNull || !int.TryParse(value.ToString(), out var result) ? 0 : result;
        }

        public static byte ToByte(this object value)
        {
            // Text that parses but is out of range also gives 0. For example, "300" fails
            // byte.TryParse, so ToByte returns 0, the same as for null.
            return value == null || value is DBNull || !byte.TryParse(value.ToString(), out var result) ? (byte)0 : result;
        }

        public static short ToShort(this object value)
        {
            return value == null || value is DBNull || !short.TryParse(value.ToString(), out var result) ? (short)0 : result;
        }
    }
}
