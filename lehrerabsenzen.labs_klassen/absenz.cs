/*
 * Holds one teacher absence: the teacher, the kind of absence, a date, a remark, twelve per-lesson
 * values and a list of termine dates. Changes are reported to subscribers through
 * INotifyPropertyChanged. Every constructor subscribes an empty handler, after which the setters
 * invoke the event only when the new value differs from the stored one. ToString builds a display
 * line from the teacher, the kind and the lessons flagged with 1, while anzahl_fehltage and
 * tagbetroffen read the termine list. absenz_exist pairs an absenz with a flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using lehrerabsenzen.hilfsmethoden;
namespace lehrerabsenzen.labs_klassen
{
    public class absenz : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing delegate for PropertyChanged; every constructor adds absenz_PropertyChanged to
        /// it, so the setters can invoke it without a null check.
        /// </summary>
        private PropertyChangedEventHandler changed;
        private bool mehrtaegig;
        /// <summary>
        /// Read by ToString through its Art text, so it must be set before ToString is called.
        /// </summary>
        private absenzenart art;
        /// <summary>
        /// Read by ToString through Nachname and Vorname, so it must be set before ToString is
        /// called.
        /// </summary>
        private lehrer lehrer;
        private DateTime datum;
        #region stundenInt
        /// <summary>
        /// One value per lesson 1 to 12; ToString treats exactly 1 as an affected lesson and
        /// ignores every other value.
        /// </summary>
        private int s1;
        private int s2;
        private int s3;
        private int s4;
        private int s5;
        private int s6;
        private int s7;
        private int s8;
        private int s9;
        private int s10;
        private int s11;
        private int s12;
        #endregion
        private string bemerkung;
        private int id;
        /// <summary>
        /// Set from constructor arguments or the Istneu property and never raises a notification;
        /// the parameterless constructor and the id constructor set it to false.
        /// </summary>
        private bool istneu;

        /// <summary>
        /// Created empty only by the three constructors that take lesson values, so the
        /// parameterless and bool constructors leave it null until Terminliste is assigned.
        /// </summary>
        private List<termine> terminliste;

        #region PropertyChangedMethoden
        /// <summary>
        /// Custom accessors store handlers in changed, the same delegate that the setters invoke.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { changed += value; }
            remove { changed -= value; }
        }

        /// <summary>
        /// Null-checked raise helper; the property setters below call changed directly instead.
        /// </summary>
        void NotifyPropertyChanged( string info)
        {
            if (changed != null)
                changed(this, new PropertyChangedEventArgs( info));
        }
        #endregion
        #region Wichtige_Felder
        /// <summary>
        /// Builds 'Nachname Vorname (Art): lessons', listing in ascending order the numbers of
        /// lessons whose value is exactly 1. For example, s2 = 1 and s5 = 1 give '2, 5, ', the
        /// trailing separator is cut, and the line ends in ': 2, 5'. With no lesson flagged the
        /// list stays empty and the line ends in ': '.
        /// </summary>
        public override string ToString()
        {
            string stundenliste = "";
            if (this.s1 == 1) { stundenliste += "1, "; }
            if (this.s2 == 1) { stundenliste += "2, "; }
            if (this.s3 == 1) { stundenliste += "3, "; }
            if (this.s4 == 1) { stundenliste += "4, "; }
            if (this.s5 == 1) { stundenliste += "5, "; }
            if (this.s6 == 1) { stundenliste += "6, "; }
            if (this.s7 == 1) { stundenliste += "7, "; }
            if (this.s8 == 1) { stundenliste += "8, "; }
            if (this.s9 == 1) { stundenliste += "9, "; }
            if (this.s10 == 1) { stundenliste += "10, "; }
            if (this.s11 == 1) { stundenliste += "11, "; }
            if (this.s12 == 1) { stundenliste += "12, "; }
            // Drops the last separator; the EndsWith check keeps an empty list from being
            // shortened.
            if (stundenliste.EndsWith(", ")) { stundenliste = stundenliste.Remove(stundenliste.Length - 2, 2); }
            return this.lehrer.Nachname + " " + this.lehrer.Vorname + " (" + this.art.Art + "): " + stundenliste;
        }

        /// <summary>
        /// Gibt an, ob eine Absenz länger als einen Tag andauert.
        /// </summary>
        public bool Mehrtaegig
        {
            // Unlike the other setters, this one raises no PropertyChanged.
            get { return mehrtaegig; }
            set { this.mehrtaegig = value; }
        }

        /// <summary>
        /// Anzahl der Termine der Absenz
        /// </summary>
        public int anzahl_fehltage
        {
            get
            {
                // Counts every entry in the termine list, so duplicate dates count twice; requires
                // the list to exist.
                return terminliste.Count;
            }
        }

        /// <summary>
        /// Gibt den Wochentag an, unabhängig von der Uhrzeit
        /// </summary>
        public DayOfWeek getwochentag
        {
            // Only the DayOfWeek of the stored date is read, so any time of day gives the same
            // result.
            get { return this.datum.DayOfWeek; }
        }
        #endregion
        #region Konstruktoren
        public absenz() 
        { 
            istneu = false;
            // Subscribing the empty handler makes changed non-null, which the setters rely on when
            // they invoke it without a check.
            this.changed += absenz_PropertyChanged;
        }

        /// <summary>
        /// Has no body; its only effect is being the first subscriber described above.
        /// </summary>
        private void absenz_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
        /// <summary>
        /// Takes an id and all lesson values, marks the absence as not new and starts with an empty
        /// termine list.
        /// </summary>
        public absenz(int _id, absenzenart _art, lehrer _lehrer, DateTime _datum, string _bemerkung,
            int _s1, int _s2, int _s3, int _s4, int _s5, int _s6, int _s7, int _s8, int _s9, int _s10, int _s11, int _s12)
        {
            this.art = _art;
            this.bemerkung = _bemerkung;
            this.datum = _datum;
            this.id = _id;
            this.istneu = false;
            this.lehrer = _lehrer;
            this.s1 = _s1;
            this.s2 = _s2;
            this.s3 = _s3;
            this.s4 = _s4;
            this.s5 = _s5;
            this.s6 = _s6;
            this.s7 = _s7;
            this.s8 = _s8;
            this.s9 = _s9;
            this.s10 = _s10;
            this.s11 = _s11;
            this.s12 = _s12;
            this.terminliste = new List<termine>();
            this.changed += absenz_PropertyChanged;
        }
        /// <summary>
        /// Same as the id constructor, but leaves id at 0 and takes istneu from the caller.
        /// </summary>
        public absenz(bool _istneu, absenzenart _art, lehrer _lehrer, DateTime _datum, string _bemerkung,
            int _s1, int _s2, int _s3, int _s4, int _s5, int _s6, int _s7, int _s8, int _s9, int _s10, int _s11, int _s12)
        {
            this.art = _art;
            this.bemerkung = _bemerkung;
            this.datum = _datum;
            this.istneu = _istneu;
            this.lehrer = _lehrer;
            this.s1 = _s1;
            this.s2 = _s2;
            this.s3 = _s3;
            this.s4 = _s4;
            this.s5 = _s5;
            this.s6 = _s6;
            this.s7 = _s7;
            this.s8 = _s8;
            this.s9 = _s9;
            this.s10 = _s10;
            this.s11 = _s11;
            this.s12 = _s12;
            this.terminliste = new List<termine>();
            this.changed += absenz_PropertyChanged;
        }
        /// <summary>
        /// Sets every field from its arguments, including both id and istneu, and starts with an
        /// empty termine list.
        /// </summary>
        public absenz(bool _istneu, int _id, absenzenart _art, lehrer _lehrer, DateTime _datum, string _bemerkung,
            int _s1, int _s2, int _s3, int _s4, int _s5, int _s6, int _s7, int _s8, int _s9, int _s10, int _s11, int _s12)
        {
            this.art = _art;
            this.bemerkung = _bemerkung;
            this.datum = _datum;
            this.id = _id;
            this.istneu = _istneu;
            this.lehrer = _lehrer;
            this.s1 = _s1;
            this.s2 = _s2;
            this.s3 = _s3;
            this.s4 = _s4;
            this.s5 = _s5;
            this.s6 = _s6;
            this.s7 = _s7;
            this.s8 = _s8;
            this.s9 = _s9;
            this.s10 = _s10;
            this.s11 = _s11;
            this.s12 = _s12;
            this.terminliste = new List<termine>();
            this.changed += absenz_PropertyChanged;
        }
        /// <summary>
        /// Sets only istneu; lehrer, art, bemerkung and the termine list stay null and every lesson
        /// value stays 0.
        /// </summary>
        public absenz(bool _istneu)
        {
            this.istneu = _istneu;
            this.changed += absenz_PropertyChanged;
        }
        #endregion
        #region properties
        public absenzenart Art
        {
            get {
                return this.art;
            }
            set {
                // Compares references, since absenzenart overrides Equals but not the == operator;
                // an equal but different instance still replaces the field and raises Art.
                if (value != art)
                {
                    this.art = value;
                    this.changed(this, new PropertyChangedEventArgs("Art"));
                }
            }
        }
        public lehrer Lehrer
        {
            get {
                return this.lehrer;
            }
            set {
                // Reference comparison as in Art; lehrer.Equals is not used here.
                if (value != lehrer)
                {
                    this.lehrer = value;
                    this.changed(this, new PropertyChangedEventArgs("Lehrer"));
                }
            }
        }
        public DateTime Datum
        {
            get {
                return datum;
            }
            set {
                // DateTime comparison includes the time of day, so moving only the time still
                // raises Datum.
                if (value != datum)
                {
                    this.datum = value;
                    this.changed(this, new PropertyChangedEventArgs("Datum"));
                }
            }
        }
        public bool Istneu
        {
            get { return istneu; }
            set { istneu = value; }
        }
        public int Id
        {
            get {
                return id;
            }
            set {
                if (value != id)
                {
                    this.id = value;
                    this.changed(this, new PropertyChangedEventArgs("Id"));
                }
            }
        }
        public string Bemerkung
        {
            get {
                return bemerkung;
            }
            set {
                // String != compares contents, so assigning an equal text raises nothing.
                if (value != bemerkung)
                {
                    this.bemerkung = value;
                    this.changed(this, new PropertyChangedEventArgs("Bemerkung"));
                }
            }
        }
        public int S1
        {
            get { return s1; }
            set 
            {
                // Each of S1 to S12 raises its own name only when the value changes; no range
                // check is made, although ToString only counts the value 1.
                if (value != s1)
                {
                    this.s1 = value;
                    this.changed(this, new PropertyChangedEventArgs("S1"));
                }
            }
        }
        public int S2
        {
            get { return s2; }
            set 
            {
                if (value != s2)
                {
                    this.s2 = value;
                    this.changed(this, new PropertyChangedEventArgs("S2"));
                }
            }
        }
        public int S3
        {
            get { return s3; }
            set
            {
                if (value != s3)
                {
                    this.s3 = value;
                    this.changed(this, new PropertyChangedEventArgs("S3"));
                }
            }
        }
        public int S4
        {
            get { return s4; }
            set
            {
                if (value != s4)
                {
                    this.s4 = value;
                    this.changed(this, new PropertyChangedEventArgs("S4"));
                }
            }
        }
        public int S5
        {
            get { return s5; }
            set
            {
                if (value != s5)
                {
                    this.s5 = value;
                    this.changed(this, new PropertyChangedEventArgs("S5"));
                }
            }
        }
        public int S6
        {
            get { return s6; }
            set
            {
                if (value != s6)
                {
                    this.s6 = value;
                    this.changed(this, new PropertyChangedEventArgs("S6"));
                }
            }
        }
        public int S7
        {
            get { return s7; }
            set
            {
                if (value != s7)
                {
                    this.s7 = value;
                    this.changed(this, new PropertyChangedEventArgs("S7"));
                }
            }
        }
        public int S8
        {
            get { return s8; }
            set
            {
                if (value != s8)
                {
                    this.s8 = value;
                    this.changed(this, new PropertyChangedEventArgs("S8"));
                }
            }
        }
        public int S9
        {
            get { return s9; }
            set
            {
                if (value != s9)
                {
                    this.s9 = value;
                    this.changed(this, new PropertyChangedEventArgs("S9"));
                }
            }
        }
        public int S10
        {
            get { return s10; }
            set
            {
                if (value != s10)
                {
                    this.s10 = value;
                    this.changed(this, new PropertyChangedEventArgs("S10"));
                }
            }
        }
        public int S11
        {
            get { return s11; }
            set
            {
                if (value != s11)
                {
                    this.s11 = value;
                    this.changed(this, new PropertyChangedEventArgs("S11"));
                }
            }
        }
        public int S12
        {
            get { return s12; }
            set
            {
                if (value != s12)
                {
                    this.s12 = value;
                    this.changed(this, new PropertyChangedEventArgs("S12"));
                }
            }
        }
        public List<termine> Terminliste
        {
            get { return terminliste; }
            set
            {
                // Compares list references, so adding items to the current list raises nothing;
                // only assigning a different list does.
                if (value != terminliste)
                {
                    this.terminliste = value;
                    // A NullReferenceException thrown while invoking the handlers is written to
                    // the console instead of propagating, and the new list stays assigned.
                    try
                    {
                        this.changed(this, new PropertyChangedEventArgs("Terminliste"));
                    }
                    catch (NullReferenceException exp)
                    {
                        System.Console.WriteLine("Tagesliste: " + exp.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when any termine entry has exactly this DateTime, time of day included; an
        /// empty list gives false. The loop does not stop at a match, so the whole list is always
        /// scanned.
        /// </summary>
        public bool tagbetroffen(DateTime _datum)
        {
            bool erfolg = false;

            foreach (termine p in this.terminliste)
            {
                if (p.Datum == _datum)
                {
                    erfolg = true;
                }
            }
            return erfolg;
        }
        #endregion
    }

    /// <summary>
    /// Read-only pair of an absenz and a flag, both fixed in the constructor; nothing here checks
    /// that the flag matches the absenz.
    /// </summary>
    public class absenz_exist
    {
        private absenz absenz;
        private bool existiert;
        
        public absenz Absenz
        {
            get { return this.absenz; }
        }


        public bool Existiert
        {
            get { return existiert; }
        }

        public absenz_exist(absenz _absenz, bool _existiert)
        {
            this.absenz = _absenz;
            this.existiert = _existiert;            
        }
    }
}
