using System;
using System.Linq;
using lehrerabsenzen.labs_klassen;
using System.Data.OleDb;
using System.ComponentModel;
using lehrerabsenzen.hilfsmethoden;
namespace lehrerabsenzen.labs_dbl
{
    /// <summary>
    /// Access to tbl_benutzer: listing accounts, checking and changing the password hash, and
    /// creating, changing and deleting accounts with their rights.
    /// </summary>
    public static class userdaten
    {
        #region lesen Userdaten
        /// <summary>
        /// Einlesen der Benutzer aus der Datenbank in eine Liste.
        /// </summary>
        /// <returns>Liste der Benutzer</returns>
        /// <remarks>Dient zur Verwendung im DataGridView der Verwaltungsseite</remarks>
        public static BindingList<user> userliste()
        {
            BindingList<user> liste = new BindingList<user>();
            // Reader indexes follow this column order: 0 is the ID, 1 the username, and 2 to 4 the
            // rights admin, allesehen and schreibrechte.
            string sql = @"SELECT ID, username, admin, allesehen, schreibrechte FROM tbl_benutzer ORDER BY username";
            OleDbCommand command = new OleDbCommand(sql, einstellungen.con);
            command.Connection.Open();
            OleDbDataReader reader = command.ExecuteReader();
            while(reader.Read()){
                // The user constructor takes the username first and the ID second, unlike the
                // column order of the query.
                user u = new user(reader[1].ToString(), (int)reader[0],(bool)reader[2],(bool)reader[3],(bool) reader[4]);
                liste.Add(u);

            }
           command.Connection.Close();
           return liste;
        }
        

        
        /// <summary>
        /// Prüfen des übergebenen Passworts
        /// </summary>
        /// <param name="userid">ID des Benutzers</param>
        /// <param name="pwd">Password als string im Klartext</param>
        /// <returns>Benutzerpasswort=Übergebenes Password?</returns>
        public static Boolean checkpwd(int userid, string pwd) {
            bool identisch = false;
            // The plain password is never compared. Its hash from pwhash.getpwhash is matched
            // against the stored pwhash.
            string sql = @"SELECT COUNT(*) AS Anzahlgefunden FROM tbl_benutzer WHERE (ID = ?) AND (pwhash = ?)";
            OleDbCommand command = new OleDbCommand(sql, einstellungen.con);
            OleDbParameter id = new OleDbParameter("ID", userid);
            OleDbParameter passwort = new OleDbParameter("pwhash", pwhash.getpwhash(pwd));
            // The ID has to be added before the hash, because the placeholders are bound by
            // position.
            command.Parameters.Add(id);
            command.Parameters.Add(passwort);
            command.Connection.Open();
            // The result is true only for a count of exactly one. An unknown ID or a different
            // hash gives zero.
            identisch = (1 == (int)command.ExecuteScalar());
            command.Connection.Close();
            return identisch;
        }

        /// <summary>
        /// Ändert das Passwort in der Datenbank
        /// </summary>
        /// <param name="userid">ID des Benutzers</param>
        /// <param name="pwdneu">neues Password als String im Klartext</param>
        /// <returns>Änderung erfolgreich?</returns>
        /// <remarks>Der Passworthash wird hierbei mit der Methode <see cref="pwhash.getpwhash(string)"/> generiert</remarks>
        public static Boolean changepwd(int userid, string pwdneu) {
            bool geandert = false;
            string sql = @"UPDATE tbl_benutzer SET pwhash = ? WHERE (ID = ?)";
            OleDbCommand command = new OleDbCommand(sql, einstellungen.con);
            OleDbParameter userIdparam = new OleDbParameter("ID", userid);
            OleDbParameter passwort = new OleDbParameter("pwhash",pwhash.getpwhash(pwdneu));
            // The hash is added before the ID, matching SET pwhash = ? before WHERE ID = ?.
            // Swapping the order binds the values to the wrong placeholders.
            command.Parameters.Add(passwort);
            command.Parameters.Add(userIdparam);
            command.Connection.Open();
            // Returns false when no row has this ID.
            geandert = (1 == command.ExecuteNonQuery());
            command.Connection.Close();
            return geandert;
        }

        /// <summary>
        /// Ist das Passwort eines Benutzerkontos leer?
        /// </summary>
        /// <param name="userid">ID des Benutzerkontos</param>
        /// <returns></returns>
        public static Boolean istpwleer(int userid) {
            bool isempty = false;
            string sql = @"SELECT LEN(pwhash) AS laenge FROM tbl_benutzer WHERE (ID = ?)";
            OleDbCommand command = new OleDbCommand(sql, einstellungen.con);
            OleDbParameter param = new OleDbParameter("ID", userid);
            command.Parameters.Add(param);
            command.Connection.Open();
            // An empty password here means a stored hash of length zero.
            isempty = (0 == (int)command.ExecuteScalar());
            command.Connection.Close();
            return isempty;
        }

        /// <summary>
        /// Prüft, ob der Username schon in der Datenbank vorhanden ist. Wenn der Username noch nicht vorhanden ist, dann wird TRUE zurückgegeben.
        /// </summary>
        /// <param name="username">zu prüfender Username</param>
        /// <returns>TRUE wenn der Username noch nicht vorhanden ist.</returns>
        public static Boolean username_isnew(String username) {
            bool isnew = false;
            string sql = @"select count(*) as anzahl FROM tbl_benutzer WHERE (username = ?)";
            OleDbCommand command = new OleDbCommand(sql, einstellungen.con);
            OleDbParameter param = new OleDbParameter("username", username);
            command.Parameters.Add(param);
            command.Connection.Open();
            // The comparison follows the equality rules of the database for text, so the result
            // depends on how it handles case.
            isnew = (0 == (int)command.ExecuteScalar());
            command.Connection.Close();
            return isnew;
        }

        #endregion

        #region schreiben user
        /// <summary>
        /// neuen Benutzer in Datenbank speichern. Rechte für Admin, Allesehen und Schreibrechte
        /// </summary>
        /// <param name="_benutzer">zu speichender Benutzer</param>
        /// <remarks>Der Benutzer erhält als Password immer zunächst ein leeres, d.h. er muss sich mit gleichem Namen und ohne Password einloggen, damit dann ein eigenständiges Password eingegeben werden kann.</remarks>
        public static void createuser(user _benutzer)
        {
            string neu = @"INSERT INTO tbl_benutzer (username, pwhash, admin, allesehen, schreibrechte) VALUES (?, ?, ?, ?, ?)";
            OleDbCommand command = new OleDbCommand(neu, einstellungen.con);
            command.Parameters.Add(new OleDbParameter("username", _benutzer.Username));
            // The new account always stores the hash of the empty string, whatever the user object
            // holds.
            command.Parameters.Add(new OleDbParameter("pwhash", pwhash.getpwhash("")));
            command.Parameters.Add(new OleDbParameter("admin", _benutzer.Admin));
            command.Parameters.Add(new OleDbParameter("allesehen", _benutzer.Allesehen));
            command.Parameters.Add(new OleDbParameter("schreibrechte", _benutzer.Schreibrechte));
            command.Connection.Open();
            command.ExecuteNonQuery();
            command.Connection.Close();
        }

        /// <summary>
        /// ändern der Rechte eines benutzer.
        /// </summary>
        /// <param name="_benutzer">zu ändernder Benutzer</param>
        public static void updateuser(user _benutzer)
        {
            // Only the three rights are changed. The username and the password hash stay as they
            // are.
            string update = @"UPDATE tbl_benutzer SET admin = ?, allesehen = ?, schreibrechte = ? where ID=?";
            OleDbCommand command = new OleDbCommand(update, einstellungen.con);
            command.Parameters.Add(new OleDbParameter("admin", _benutzer.Admin));
            command.Parameters.Add(new OleDbParameter("allesehen", _benutzer.Allesehen));
            command.Parameters.Add(new OleDbParameter("schreibrechte", _benutzer.Schreibrechte));
            // The user ID is added last, for the placeholder in WHERE ID=?.
            command.Parameters.Add(new OleDbParameter("userid", _benutzer.Userid));
            command.Connection.Open();
            command.ExecuteNonQuery();
            command.Connection.Close();


        }

        /// <summary>
        /// Löschen eines Benutzers
        /// </summary>
        /// <param name="_benutzer">zu löschender Benutzer</param>
        public static void deleteuser(user _benutzer) {
            string delete = @"delete from tbl_benutzer where ID=?";
            OleDbCommand command = new OleDbCommand(delete, einstellungen.con);
            command.Parameters.Add(new OleDbParameter("userid", _benutzer.Userid));
            command.Connection.Open();
            command.ExecuteNonQuery();
            command.Connection.Close();
        }
        #endregion

      
    }
}
