using System.Security.Cryptography;
using System.Text;

namespace lehrerabsenzen.hilfsmethoden
{
    /// <summary>
    /// Einweg-Hash der Passwörter (SHA-256 als Hex). Das leere Passwort gibt den leeren Hash,
    /// den userdaten.istpwleer als "noch kein Passwort" liest.
    /// </summary>
    public static class pwhash
    {
        public static string getpwhash(string pwd)
        {
            if (pwd == "")
                return "";
            StringBuilder hex = new StringBuilder();
            using (SHA256 sha = SHA256.Create())
            {
                foreach (byte b in sha.ComputeHash(Encoding.UTF8.GetBytes(pwd)))
                    hex.Append(b.ToString("x2"));
            }
            return hex.ToString();
        }
    }
}
