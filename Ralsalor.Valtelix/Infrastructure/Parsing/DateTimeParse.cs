/*
 * Reformats fixed-width digit strings into display text by slicing two-character fields, inserting
 * separators and prefixing "20" to the two-digit year. For example, "010224153045" becomes
 * "01.02.2024 15:30:45". The date-only form keeps a trailing space after the year. Inputs shorter
 * than the slices throw ArgumentOutOfRangeException from Substring.
 */
namespace Ralsalor.Valtelix.Infrastructure.Parsing
{
    public static class DateTimeParse
    {
        public static string FullDateParse(string str)
        {
            string dönüşüm =
              str.Substring(0, 2) + "." +
              str.Substring(2, 2) + "." +
              "20" + str.Substring(4, 2) + " " +
              str.Substring(6, 2) + ":" +
              str.Substring(8, 2) + ":" +
              str.Substring(10, 2);

            return dönüşüm;
        }

        public static string DayAndMonthAndYearDateParse(string str)
        {
            string dönüşüm =
                  str.Substring(0, 2) + "." +
                  str.Substring(2, 2) + "." +
                  "20" + str.Substring(4, 2) + " ";

            return dönüşüm;
        }

        public static string HoursAndMinutesAndSecondsDateParse(string str)
        {
            string dönüşüm =
                    str.Substring(0, 2) + ":" +
                    str.Substring(2, 2) + ":" +
                    str.Substring(4, 2);
            return dönüşüm;
        }

        public static string HoursAndMinutesDateParse(string str)
        {
            string dönüşüm =
                    str.Substring(0, 2) + ":" +
                    str.Substring(2, 2);
            return dönüşüm;
        }
    }
}
