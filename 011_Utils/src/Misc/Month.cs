/*
 * Returns the number of days in a month of the Gregorian calendar; for example, 2024 and 2 give
 * 29.
 */
using System.Globalization;

namespace Utils.Misc
{
    public static class Month
    {
        private static Calendar cal= new System.Globalization.GregorianCalendar();

        public static int GetDaysInMonth(int _Year, int _Month)
        {
            return cal.GetDaysInMonth(_Year, _Month);
        }
    }
}
