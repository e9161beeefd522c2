/*
 * One dated entry of an absence, linked to it through Absenz_id, whose setters raise
 * PropertyChanged on a change. Sorting a List<termine> without a comparer uses the explicit
 * IComparable implementation, which orders by calendar day only. Equals requires the termin id,
 * the absence id and the full DateTime to match.
 */
using System;
using System.ComponentModel;

namespace lehrerabsenzen.labs_klassen
{
    public class termine : INotifyPropertyChanged, System.IComparable
    {
        #region Felder
        /// <summary>
        /// Has no subscriber until one is attached, so NotifyPropertyChanged checks for null before
        /// raising.
        /// </summary>
        private PropertyChangedEventHandler changed;
        private int termin_id;
        private int absenz_id;
        private DateTime datum;
        #endregion
        #region PropertyChangedEvent
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { changed += value; }
            remove { changed -= value; }
        }

        void NotifyPropertyChanged(string info)
        {
            if (changed != null)
                changed(this, new PropertyChangedEventArgs(info));
        }
        #endregion

        #region soNichtsExistiert

        /// <summary>
        /// Compares only the Date part, so 10:00 and 14:00 on the same day return 0; obj must be a
        /// termine, since the cast fails for other types.
        /// </summary>
        int System.IComparable.CompareTo(object obj)
        {
            termine p = (termine)obj;

            if (this.datum.Date > p.datum.Date)
                return 1;
            if (this.datum.Date < p.datum.Date)
                return -1;
            else
                return 0;
        }

        #endregion

        public override string ToString()
        {
            // Long date format of the current culture; the time of day is dropped.
            return datum.ToLongDateString();
        }

        #region Konstruktoren
        public termine()
        {
        }

        /// <summary>
        /// Leaves Termin_id at 0.
        /// </summary>
        public termine(int _absenz_id, DateTime _datum)
        {
            this.absenz_id = _absenz_id;
            this.datum = _datum;
        }
        #endregion

        #region ÜBERSCHREIBUNGEN
        /// <summary>
        /// Überschreibt Equals für die Klasse termin
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            termine p = obj as termine;
            if (p == null)
                return false;
            else
                return (this.termin_id == p.termin_id) && (this.datum == p.datum) && (this.absenz_id == p.absenz_id);
        }

        /// <summary>
        /// Compares the full DateTime values of x and y, time included, and ignores the instance it
        /// is called on; unlike CompareTo, 10:00 and 14:00 on the same day differ here.
        /// </summary>
        public int Compare(termine x, termine y)
        {
            return DateTime.Compare(x.datum, y.datum);
        }

        /// <summary>
        /// Typed overload with the same rule as Equals(object).
        /// </summary>
        public bool Equals(termine p)
        {
            if (p == null)
                return false;
            else
                return (this.termin_id == p.termin_id) && (this.datum == p.datum) && (this.absenz_id == p.absenz_id);
        }
        #endregion
        #region Properties
        public int Termin_id
        {
            get { return termin_id; }
            set {
                if (value != termin_id)
                {
                    this.termin_id = value;
                    this.NotifyPropertyChanged("Termin_id");
                }
                this.termin_id = value;
            }
        }
        public int Absenz_id
        {
            get { return absenz_id; }
            set {
                if (value != absenz_id)
                {
                    this.absenz_id = value;
                    this.NotifyPropertyChanged("Absenz_id");
                }
            }
        }
        public DateTime Datum
        {
            get { return datum; }
            set {
                // DateTime comparison includes the time, so a change of the time alone raises
                // Datum.
                if (value != datum)
                {
                    this.datum = value;
                    this.NotifyPropertyChanged("Datum");
                }
            }
        }
        #endregion
    }
}
