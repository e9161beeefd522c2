/*
 * Teacher record with an id, names, an abbreviation, a gender flag and a dienstart; each setter
 * raises PropertyChanged only when the value changes. Every constructor subscribes one of four
 * empty static handlers, so changed has a subscriber when the setters invoke it without a null
 * check. Equals compares the identifying fields, and ToString, Name and mw give display forms.
 */
using System;
using System.ComponentModel;

namespace lehrerabsenzen.labs_klassen
{
    public class lehrer : INotifyPropertyChanged
    {
        private PropertyChangedEventHandler changed;
        /// <summary>
        /// Set only by the constructors; Istneu exposes it read-only.
        /// </summary>
        private bool istneu;
        private int id;
        private string nachname;
        private string vorname;
        private bool weiblich;
        private string kuerzel;
        private dienstart dienstart;

        /// <summary>
        /// Compares id, both names, the abbreviation, dienstart and istneu, but not weiblich, so
        /// two records that differ only in gender are equal. The dienstart comparison calls
        /// dienstart.Equals on this object's field, so that field must not be null.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            lehrer l = obj as lehrer;
            if (l == null)
                return false;
            else
                return (this.id == l.id) &&
                        (this.nachname == l.nachname) &&
                        (this.vorname == l.vorname) &&
                        (this.kuerzel == l.kuerzel) &&
                        (this.dienstart.Equals(l.dienstart)) &&
                        (this.istneu == l.istneu);
        }
        
        /// <summary>
        /// Gives 'Nachname Vorname (Kuerzel)'; a null part appears as empty text.
        /// </summary>
        public override string ToString()
        {
            return this.nachname + " " + this.vorname + " (" + this.kuerzel + ")";
        }

        public bool Istneu { get { return istneu; } }

        #region Konstruktor

        /// <summary>
        /// Sets only istneu; the names, the abbreviation and dienstart stay null and id stays 0.
        /// </summary>
        public lehrer(bool _istneu)
        {
            this.changed += anders;
            this.istneu = _istneu;
        }

        /// <summary>
        /// Same as lehrer(false), apart from the handler it subscribes.
        /// </summary>
        public lehrer()
        {
            this.changed += anders2;
            istneu = false;
        }

        /// <summary>
        /// Builds a record that is marked as not new from all values.
        /// </summary>
        public lehrer(int _id, string _nachname, string _vorname, string _kuerzel, dienstart _dienstart, bool _weiblich)
        {
            this.changed += anders3;
            this.istneu = false;
            this.id = _id;
            this.nachname = _nachname;
            this.vorname = _vorname;
            this.kuerzel = _kuerzel;
            this.dienstart = _dienstart;
            this.weiblich = _weiblich;
        }

        /// <summary>
        /// Like the previous constructor, but istneu comes from the caller.
        /// </summary>
        public lehrer(bool _istneu, int _id, string _nachname, string _vorname, string _kuerzel, dienstart _dienstart, bool _weiblich)
        {
            this.changed += anders4;
            this.istneu = _istneu;
            this.id = _id;
            this.nachname = _nachname;
            this.vorname = _vorname;
            this.kuerzel = _kuerzel;
            this.dienstart = _dienstart;
            this.weiblich = _weiblich;
        }
        #endregion
        #region properties
        public int Id
        {
            get {
                return id;
            }
            set {
                // Id and the string setters compare by value, so reassigning an equal value raises
                // nothing.
                if (value != id)
                {
                    this.id = value;
                    this.changed(this, new PropertyChangedEventArgs("Id"));
                }
            }
        }
        public string Nachname
        {
            get { return nachname; }
            set {
                if (value != nachname)
                {
                    this.nachname = value;
                    this.changed(this, new PropertyChangedEventArgs("Nachname"));
                }
            }
        }
        public string Vorname
        {
            get { return vorname; }
            set
            {
                if (value != vorname)
                {
                    this.vorname = value;
                    this.changed(this, new PropertyChangedEventArgs("Vorname"));
                }
            }
        }
        public bool Weiblich
        {
            get { return weiblich; }
            set
            {
                if (value != weiblich)
                {
                    this.weiblich = value;
                    this.changed(this, new PropertyChangedEventArgs("Weiblich"));
                }
            }
        }
        /// <summary>
        /// Gibt 'w' bei true und 'm' bei false zurück
        /// </summary>
        public string mw
        {
            get
            {
                if (weiblich)
                    return "w";
                else
                    return "m";
            }
        }
        public string Kuerzel
        {
            get { return kuerzel; }
            set
            {
                if (value != kuerzel)
                {
                    this.kuerzel = value;
                    this.changed(this, new PropertyChangedEventArgs("Kuerzel"));
                }
            }
        }
        public dienstart Dienstart
        {
            get { return dienstart; }
            set
            {
                // Reference comparison, because dienstart overrides Equals but not ==; an equal
                // dienstart in a different instance still replaces the field and raises Dienstart.
                if (value != dienstart)
                {
                    this.dienstart = value;
                    this.changed(this, new PropertyChangedEventArgs("Dienstart"));
                }
            }
        }
        /// <summary>
        /// Built on each read from the current fields; no PropertyChanged is raised for Name when
        /// Nachname or Vorname change.
        /// </summary>
        public string Name
        {
            get { return nachname + " " + vorname; }
        }
        #endregion

        #region PropertyChange
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { changed += value; }
            remove { changed -= value; }
        }

        /// <summary>
        /// Empty handlers whose only role is to be the first subscriber of changed.
        /// </summary>
        private static void anders(object sender, PropertyChangedEventArgs e)
        {

        }
        private static void anders2(object sender, PropertyChangedEventArgs e)
        {
        }
        private static void anders3(object sender, PropertyChangedEventArgs e)
        {

        }
        private static void anders4(object sender, PropertyChangedEventArgs e)
        {
        }
        #endregion

        

    }
}
