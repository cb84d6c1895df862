using System;
using System.Globalization;
using System.Linq.Expressions;

namespace Pelmeto.Utils
{
    /// <summary>
    /// SQL literals for the T-SQL the program builds, value conversions of imported text, and
    /// property names for data bindings.
    /// </summary>
    public class PropertyNames
    {
        /// <summary>
        /// A quoted string with its quotes doubled; null and DBNull give ''.
        /// </summary>
        public static string s(object o)
        {
            return "'" + Convert.ToString(o, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
        }

        /// <summary>
        /// A quoted Unicode string (N'...') with its quotes doubled, for text the user typed.
        /// </summary>
        public static string sString(object o)
        {
            return "N" + s(o);
        }

        /// <summary>
        /// An int literal, or null for null and DBNull.
        /// </summary>
        public static string i(object o)
        {
            return o == null || o is DBNull ? "null" : iInt(o);
        }

        /// <summary>
        /// An int literal; null, DBNull and empty text give 0.
        /// </summary>
        public static string iInt(object o)
        {
            return ObjectToInt(o).ToString(CultureInfo.InvariantCulture);
        }

        public static string b(bool o)
        {
            return o ? "1" : "0";
        }

        public static string d(DateTime o)
        {
            return "'" + o.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// Null, DBNull and blank text give 0; text takes a comma or a dot as the decimal
        /// separator and spaces between digits; other text throws a FormatException.
        /// </summary>
        public static decimal ObjectToDecimal(object o)
        {
            if (o == null || o is DBNull)
            {
                return 0;
            }
            if (o is string tekst)
            {
                tekst = tekst.Replace(" ", string.Empty).Replace(',', '.');
                return tekst.Length == 0 ? 0 : decimal.Parse(tekst, NumberStyles.Number, CultureInfo.InvariantCulture);
            }
            return Convert.ToDecimal(o, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// As ObjectToDecimal, the fraction cut off.
        /// </summary>
        public static int ObjectToInt(object o)
        {
            return decimal.ToInt32(ObjectToDecimal(o));
        }

        /// <summary>
        /// True for 1, true, t, tak, yes and y, in any case; false for anything else.
        /// </summary>
        public static bool StrToBool(string tekst)
        {
            switch (tekst.Trim().ToLowerInvariant())
            {
                case "1":
                case "true":
                case "t":
                case "tak":
                case "yes":
                case "y":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// A date in the user's format or in ISO form; other text throws a FormatException.
        /// </summary>
        public static DateTime StrToDateTime(string tekst)
        {
            DateTime wynik;
            if (DateTime.TryParse(tekst, CultureInfo.CurrentCulture, DateTimeStyles.None, out wynik))
            {
                return wynik;
            }
            return DateTime.Parse(tekst, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The name of the property that the expression reads, e.g. Get(x => x.TypDok) gives
        /// "TypDok".
        /// </summary>
        public static class PropertyName<T>
        {
            public static string Get(Expression<Func<T, object>> wyrazenie)
            {
                Expression cialo = wyrazenie.Body;
                if (cialo is UnaryExpression konwersja)
                {
                    cialo = konwersja.Operand;
                }
                return ((MemberExpression)cialo).Member.Name;
            }
        }
    }
}
