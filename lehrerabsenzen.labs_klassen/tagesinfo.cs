/*
 * Text note for one date, with one flag that records whether the text was edited and another that
 * records whether the note was built without an id. Changing Text raises PropertyChanged and sets
 * Changed. The constructors prefill the event delegate with an empty handler, so the Text setter
 * needs no null check.
 */
using System;
using System.ComponentModel;

namespace lehrerabsenzen.labs_klassen
{
    public class tagesinfo : INotifyPropertyChanged
    {
        /// <summary>
        /// Edit flag: false after construction and set to true only by the Text setter; callers
        /// reset it through Changed.
        /// </summary>
        private bool changed;
        private bool istneu;
        private string text;
        private int id;
        private DateTime datum;

        private PropertyChangedEventHandler eventgeber;

        public override string ToString()
        {
            return this.text;
        }
        #region parameter
        public bool Changed
        {
            get { return changed; }
            set { changed = value; }
        }
        public bool Istneu
        {
            get { return istneu; }
            set { istneu = value; }
        }
        public string Text
        {
            get { return text; }
            set
            {
                if (value != text)
                {
                    text = value;
                    // Reads the delegate once into a local before invoking it.
                    PropertyChangedEventHandler handler = eventgeber;
                    handler(this, new PropertyChangedEventArgs("Text"));
                    changed = true;
                }
            }
        }
        public int Id
        {
            get { return id; }
        }
        /// <summary>
        /// Changing the date neither raises an event nor sets Changed.
        /// </summary>
        public DateTime Datum
        {
            get { return datum; }
            set { datum = value; }
        }
        
        #endregion

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { eventgeber += value; }
            remove { eventgeber -= value; }
        }
        private static void anders(object sender, PropertyChangedEventArgs e)
        {

        }
        private static void anders2(object sender, PropertyChangedEventArgs e)
        {
        }
        /// <summary>
        /// Builds a note without an id, which stays 0, and marks it as new.
        /// </summary>
        public tagesinfo(DateTime _datum, string _infotext)
        {
            eventgeber = anders;
            this.datum = _datum;
            this.text = _infotext;
            this.changed = false;
            this.istneu = true;
        }
        /// <summary>
        /// Builds a note that already has an id and marks it as not new.
        /// </summary>
        public tagesinfo(int _id, DateTime _datum, string _infotext)
        {
            eventgeber = anders2;

            this.id = _id;
            this.datum = _datum;
            this.text = _infotext;
            this.changed = false;
            this.istneu = false;
        }
    }
}
