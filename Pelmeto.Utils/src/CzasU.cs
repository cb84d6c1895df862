using System;
using System.Globalization;

namespace Pelmeto.Utils
{
    public static class CzasU
    {
        /// <summary>
        /// A date written as yyyy-MM-dd, yyyyMMdd or dd.MM.yyyy; other text throws a
        /// FormatException.
        /// </summary>
        public static DateTime StrToData(string tekst)
        {
            return DateTime.ParseExact(tekst.Trim(), new[] { "yyyy-MM-dd", "yyyyMMdd", "dd.MM.yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
        }
    }
}
