/*
 * Holds a named filter setup: a teacher, a date, a service kind and an absence kind filter, each
 * with an on/off flag, plus the lists they draw on, a label and a description. Most setters raise
 * PropertyChanged only when the value actually differs, so bound views refresh on real changes.
 * The class applies no filter itself; it only stores the filters and their flags. Equality rests
 * on Id alone.
 */
using lehrerabsenzen.labs_klassen;
using System.Collections.Generic;
using System;
using System.ComponentModel;

namespace lehrerabsenzen.filter
{
    public class filtermatrix : INotifyPropertyChanged
    {
        private int id;
        private bool changed;


        /// <summary>
        /// Two filtermatrix objects are equal when their Id values match, whatever their lists,
        /// filters or texts; null or any other type is unequal.
        /// </summary>
        public override bool Equals(Object obj)
        {
            //Check for null and compare run-time types.
            if (obj == null)
            {
                return false;
            }
            else
            {
                filtermatrix zgl_filtermatrix = obj as filtermatrix;
                if (zgl_filtermatrix == null)
                {
                    return false;
                }
                // Comparing only id means a copy with an edited label or filter set still equals
                // the original.
                return zgl_filtermatrix.id == id;
            }
        }
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                // Raising the event only on a real change avoids redundant notifications when the
                // same Id is set again.
                if (value != this.id)
                {
                    this.id = value;
                    PropertyChanged(this, new PropertyChangedEventArgs("Id"));
                }
            }
        }
        /// <summary>
        /// Lists of teachers, service kinds and absence kinds for this setup; the setters below
        /// compare them by reference, so changing items inside the same list raises no
        /// notification.
        /// </summary>
        private List<lehrer> lehrerliste;
        private List<dienstart> dienstartliste;
        private List<absenzenart> absenzenartliste;
        public List<lehrer> Lehrerliste
        {
            get
            {
                return lehrerliste;
            }
            set
            {
                if (value != this.lehrerliste)
                {
                    this.lehrerliste = value;
                    PropertyChanged(this, new PropertyChangedEventArgs("Lehrerliste"));
                }
            }
        }
        public List<dienstart> Dienstartliste
        {
            get
            {
                return dienstartliste;
            }
            set
            {
                if (value != this.dienstartliste)
                {
                    this.dienstartliste = value;
                    PropertyChanged(this, new PropertyChangedEventArgs("Dienstartliste"));
                }
            }
        }
        public List<absenzenart> Absenzenartliste
        {
            get
            {
                return absenzenartliste;
            }
            set
            {
                if (value != this.absenzenartliste)
                {
                    this.absenzenartliste = value;
                    PropertyChanged(this, new PropertyChangedEventArgs("Absenzenartliste"));
                }
            }
        }
        /// <summary>
        /// Changed is a plain flag: setting it raises no PropertyChanged, unlike most other
        /// properties here.
        /// </summary>
        public bool Changed
        {
            get
            {
                return changed;
            }
            set
            {
                this.changed = value;
            }
        }

        /// <summary>
        /// ToString yields the Bezeichnung, so lists display the label; it returns null while no
        /// label is set.
        /// </summary>
        public override string ToString()
        {
            return bezeichnung;
        }
        string bezeichnung;
        string beschreibung;
        public string Bezeichnung
        {
            get
            {
                return bezeichnung;
            }
            set
            {
                if (value != this.bezeichnung)
                {
                    this.bezeichnung = value;
                    PropertyChanged(this, new PropertyChangedEventArgs("Bezeichnung"));
                }
            }
        }
        public string Beschreibung
        {
            get
            {
                return beschreibung;
            }
            set
            {
                if (value != this.beschreibung)
                {
                    this.beschreibung = value;
                    PropertyChanged(this, new PropertyChangedEventArgs("Beschreibung"));
                }
            }
        }
        /// <summary>
        /// Each filter field pairs with an _aktiv flag that says whether the filter is switched on;
        /// the flag and the filter object are set separately.
        /// </summary>
        lehrerfilter lehrerfilter;
        bool lehrerfilter_aktiv;
        terminfilter terminfilter;
        bool terminfilter_aktiv;
        dienstartfilter dienstartfilter;
        bool dienstartfilter_aktiv;
        absenzenartfilter absenzenartfilter;
        bool absenzenartfilter_aktiv;

        /// <summary>
        /// The setters of Lehrerfilter, Dienstartfilter and Absenzenartfilter store the value
        /// without raising PropertyChanged, whereas Terminfilter notifies on change.
        /// </summary>
        public lehrerfilter Lehrerfilter
        {
            get { return lehrerfilter; }
            set { lehrerfilter = value; }
        }
        public bool Lehrerfilter_aktiv
        {
            get
            {
                return lehrerfilter_aktiv;
            }
            set
            {
                if (value != this.lehrerfilter_aktiv)
                {
                    this.lehrerfilter_aktiv = value;
                    PropertyChanged(this, new PropertyChangedEventArgs("Lehrerfilter_aktiv"));
                }
            }
        }
        public terminfilter Terminfilter
        {
            get
            {
                return terminfilter;
            }
            set
            {
                // Compares by reference, so a different terminfilter object with the same dates
                // still counts as a change.
                if (value != this.terminfilter)
                {
                    this.terminfilter = value;
                    PropertyChanged(this, new PropertyChangedEventArgs("Terminfilter"));
                }
            }
        }
        public bool Terminfilter_aktiv
        {
            get
            {
                return terminfilter_aktiv;
            }
            set
            {
                if (value != this.terminfilter_aktiv)
                {
                    this.terminfilter_aktiv = value;
                    PropertyChanged(this, new PropertyChangedEventArgs("Terminfilter_aktiv"));
                }
            }
        }
        public dienstartfilter Dienstartfilter
        {
            get { return dienstartfilter; }
            set { dienstartfilter = value; }
        }
        public bool Dienstartfilter_aktiv
        {
            get
            {
                return dienstartfilter_aktiv;
            }
            set
            {
                if (value != this.dienstartfilter_aktiv)
                {
                    this.dienstartfilter_aktiv = value;
                    PropertyChanged(this, new PropertyChangedEventArgs("Dienstartfilter_aktiv"));
                }
            }
        }
        public absenzenartfilter Absenzenartfilter
        {
            get { return absenzenartfilter; }
            set { absenzenartfilter = value; }
        }
        public bool Absenzenartfilter_aktiv
        {
            get
            {
                return absenzenartfilter_aktiv;
            }
            set
            {
                if (value != this.absenzenartfilter_aktiv)
                {
                    this.absenzenartfilter_aktiv = value;
                    PropertyChanged(this, new PropertyChangedEventArgs("Absenzenartfilter_aktiv"));
                }
            }
        }
        /// <summary>
        /// Initialising the event with an empty delegate lets the setters invoke PropertyChanged
        /// without a null check even when nobody has subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };
    }
}
