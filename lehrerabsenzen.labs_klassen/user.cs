/*
 * User record with a name, an id and three permission flags, whose setters raise PropertyChanged
 * only when the value changes. Istneu is fixed by the constructor used. NotifyPropertyChanged
 * checks for subscribers, so no constructor has to attach a handler.
 */
using System.ComponentModel;

namespace lehrerabsenzen.labs_klassen
{
    public class user : INotifyPropertyChanged
    {
        #region Felder
        private PropertyChangedEventHandler changed;
        private bool istneu;
        private string username;
        private int userid;
        private bool admin;
        /// <summary>
        /// The flags admin, allesehen and schreibrechte are stored as given; nothing in this class
        /// relates them to each other.
        /// </summary>
        private bool allesehen;
        private bool schreibrechte;
        #endregion

        #region PropertyChange
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { changed += value; }
            remove { changed -= value; }
        }

        /// <summary>
        /// Null-checked, so the setters work before any subscriber is attached.
        /// </summary>
        private void NotifyPropertyChanged(string name)
        {
            if (changed != null)
                changed(this, new PropertyChangedEventArgs(name));
        }
        #endregion

        public bool Istneu { get { return istneu; } }

        #region Konstruktor
        /// <summary>
        /// Sets only istneu; username stays null, userid 0 and all flags false.
        /// </summary>
        public user(bool _istneu)
        {
            istneu = _istneu;
        }
        /// <summary>
        /// Same as user(false).
        /// </summary>
        public user()
        {
            istneu = false;
        }

        /// <summary>
        /// Takes every field, including istneu, from the caller.
        /// </summary>
        public user(bool _istneu, string _username, int _userid, bool _admin, bool _allessehen, bool _schreibrechte)
        {
            istneu = _istneu;
            username = _username;
            userid = _userid;
            admin = _admin;
            allesehen = _allessehen;
            schreibrechte = _schreibrechte;
        }

        /// <summary>
        /// Same as the previous constructor, with istneu fixed to false.
        /// </summary>
        public user(string _username, int _userid, bool _admin, bool _allessehen, bool _schreibrechte)
        {
            istneu = false;
            username = _username;
            userid = _userid;
            admin = _admin;
            allesehen = _allessehen;
            schreibrechte = _schreibrechte;
        }
        #endregion

        #region Properties
        public string Username
        {
            get
            {
                return username;
            }
            set
            {
                // Strings compare by content, so reassigning the same name raises nothing.
                if (value != username)
                {
                    username = value;
                    NotifyPropertyChanged("Username");
                }
            }
        }

        public int Userid
        {
            get
            {
                return userid;
            }
            set
            {
                // Raises Userid only on a real change, as the flag setters below do for their own
                // names.
                if (value != userid)
                {
                    this.userid = value;
                    NotifyPropertyChanged("Userid");
                }
            }
        }
        public bool Admin
        {
            get { return admin; }
            set
            {
                if (value != admin)
                {
                    this.admin = value;
                    NotifyPropertyChanged("Admin");
                }
            }
        }
        public bool Allesehen
        {
            get { return allesehen; }
            set
            {
                if (value != allesehen)
                {
                    this.allesehen = value;
                    NotifyPropertyChanged("Allesehen");
                }
            }
        }
        public bool Schreibrechte
        {
            get { return schreibrechte; }
            set
            {
                if (value != schreibrechte)
                {
                    this.schreibrechte = value;
                    NotifyPropertyChanged("Schreibrechte");
                }
            }
        }

        #endregion 

    }

}
