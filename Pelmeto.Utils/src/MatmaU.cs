using System;

namespace Pelmeto.Utils
{
    /// <summary>
    /// Arithmetic on digit strings and bytes.
    /// </summary>
    public static class MatmaU
    {
        public static int Potega2(int wykladnik)
        {
            return 1 << wykladnik;
        }

        /// <summary>
        /// Each character as its position in the alphabet, e.g. "ca" in "abc" gives {2, 0};
        /// a character outside it throws.
        /// </summary>
        public static byte[] StrToByte(string tekst, string alfabet)
        {
            byte[] wynik = new byte[tekst.Length];
            for (int i = 0; i < tekst.Length; i++)
            {
                int pozycja = alfabet.IndexOf(tekst[i]);
                if (pozycja < 0)
                {
                    throw new ArgumentException(tekst);
                }
                wynik[i] = (byte)pozycja;
            }
            return wynik;
        }

        /// <summary>
        /// Joins each pair of 4-bit values into one byte, the first as the high half, e.g. {1, 2}
        /// gives {0x12}.
        /// </summary>
        public static byte[] ConvertFrom4To8(byte[] polowki)
        {
            byte[] wynik = new byte[polowki.Length / 2];
            for (int i = 0; i < wynik.Length; i++)
            {
                wynik[i] = (byte)((polowki[2 * i] << 4) | (polowki[2 * i + 1] & 0x0F));
            }
            return wynik;
        }

        /// <summary>
        /// True when the first byte is the low byte of the sum of the others.
        /// </summary>
        public static bool TestSum(byte[] bajty)
        {
            int suma = 0;
            for (int i = 1; i < bajty.Length; i++)
            {
                suma += bajty[i];
            }
            return bajty.Length > 0 && bajty[0] == (byte)suma;
        }
    }
}
