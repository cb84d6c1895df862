using System.IO;
using System.Xml.Serialization;

namespace Pelmeto.Utils
{
    public static class SaverConfigU
    {
        /// <summary>
        /// Writes the object to the file as XML, replacing the file.
        /// </summary>
        public static void SaveToFile(object obiekt, string plik)
        {
            XmlSerializer serializer = new XmlSerializer(obiekt.GetType());
            using (FileStream stream = new FileStream(plik, FileMode.Create))
            {
                serializer.Serialize(stream, obiekt);
            }
        }
    }
}
