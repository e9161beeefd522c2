using System.IO;
using System.Xml.Serialization;

namespace lehrerabsenzen.hilfsmethoden
{
    /// <summary>
    /// Liest und schreibt eine Einstellung, die als einzelner Text in einer XML-Datei steht,
    /// z.B. dbpfad.xml.
    /// </summary>
    public static class settingsxml
    {
        public static object text_einlesen(string path)
        {
            XmlSerializer xs = new XmlSerializer(typeof(string));
            using (StreamReader sr = new StreamReader(path))
            {
                return xs.Deserialize(sr);
            }
        }

        public static void text_speichern(string path, string text)
        {
            XmlSerializer xs = new XmlSerializer(typeof(string));
            using (StreamWriter sw = new StreamWriter(path))
            {
                xs.Serialize(sw, text);
            }
        }
    }
}
