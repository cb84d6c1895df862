using System;
using System.Text;

namespace Pelmeto.Utils
{
    /// <summary>
    /// A reversible encoding of values stored in the database: the UTF-8 bytes, each XORed with
    /// its position, in Base64.
    /// </summary>
    public static class SzyfrHaslaU
    {
        public static string ZaKoduj(string tekst)
        {
            return Convert.ToBase64String(Przestaw(Encoding.UTF8.GetBytes(tekst)));
        }

        /// <summary>
        /// The reverse of ZaKoduj; text that is not Base64 throws a FormatException.
        /// </summary>
        public static string OdKoduj(string tekst)
        {
            return Encoding.UTF8.GetString(Przestaw(Convert.FromBase64String(tekst)));
        }

        private static byte[] Przestaw(byte[] bajty)
        {
            for (int i = 0; i < bajty.Length; i++)
            {
                bajty[i] ^= (byte)(0x5A + i);
            }
            return bajty;
        }
    }
}
