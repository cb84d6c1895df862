/*
 * Stores the Opcje settings as XML in the file that NazwaPliku names. LoadFromFile deserializes
 * that file, or creates and saves a default instance when the file is missing; saving goes through
 * SaverConfigU.SaveToFile.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using Pelmeto.Utils;
using System.Text.RegularExpressions;

namespace Pelmeto
{
    public class Opcje
    {
        public int IdUzytkownika = 0;
        public Opcje()
        {
        }

        public static string NazwaPliku()
        {
            return Regex.Replace(Application.UserAppDataPath, @"\\\d{1,}\.\d{1,}\.\d{1,}\.\d{1,}$", string.Empty) + @"\Opcje.Pelmeto";
        }

        public void SaveToFile()
        {
            SaverConfigU.SaveToFile(this, NazwaPliku());
        }

        public static Opcje LoadFromFile()
        {
            Opcje wyn = null;
            try
            {
                String filename = NazwaPliku();
                if (File.Exists(filename))
                {
                    XmlSerializer deserializer = new XmlSerializer(typeof(Opcje));
                    using (FileStream stream = new FileStream(filename, FileMode.Open))
                    {
                        wyn = (Opcje)deserializer.Deserialize(stream);
                    }
                }
                else
                {
                    wyn = new Opcje();
                    wyn.SaveToFile();
                }
            }
            catch (Exception w)
            {
                // Any exception, including a file that cannot be deserialized, is shown through
                // MsgU.ErrorStandart and makes the method return null, so callers must check for
                // null.
                MsgU.ErrorStandart(w.Message);
                wyn = null;
            }
            return wyn;
        }
    }
}
