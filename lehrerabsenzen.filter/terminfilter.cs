/*
 * Filters absences by date range and trims each kept absence's Terminliste to the dates inside the
 * range. Von and Bis are optional; with only one set, the range is open on the other side, and
 * with neither set the input passes unchanged. Both bounds notify PropertyChanged on change.
 */
using lehrerabsenzen.labs_klassen;
using System.Collections.Generic;
using System;
using System.ComponentModel;

namespace lehrerabsenzen.filter
{
    public class terminfilter : Iabsenzenfilter, INotifyPropertyChanged
    {
        DateTime? von;
        DateTime? bis;
        public DateTime? Von
        {
            get
            {
                return von;
            }
            set
            {
                if (value != von)
                {
                    this.von = value;
                    PropertyChanged(this, new PropertyChangedEventArgs("Von"));
                }
            }
        }
        public DateTime? Bis
        {
            get
            {
                return bis;
            }
            set
            {
                if (value != bis)
                {
                    this.bis = value;
                    PropertyChanged(this, new PropertyChangedEventArgs("Bis"));
                }
            }
        }
        /// <summary>
        /// Null arguments leave the field at its default null, which the filter treats as an open
        /// bound.
        /// </summary>
        public terminfilter(DateTime? _von, DateTime? _bis)
        {
            if (_von.HasValue)
            {
                this.von = _von;
            }
            if(_bis.HasValue)
            {
                this.bis = _bis;
            }
        }
        //Filterfunktion
        public List<absenz> filtern(List<absenz> inputliste)
        {
            List<absenz> output = new List<absenz>();
            output.Clear();
            //Fall: von und bis sind angegeben-> Wähle alle Absenzen, die TERMINE IN DIESEM BEREICH haben
            if (von.HasValue && bis.HasValue)
            {
                foreach (absenz ab in inputliste)
                {
                    bool gefunden = false;
                    List<termine> Liste_mit_Terminen = new List<termine>();
                    foreach (termine te in ab.Terminliste)
                    {
                        // Only the calendar day counts and both bounds are inclusive: with von day
                        // 3 and bis day 5, dates on days 2, 4 and 9 leave only day 4; if von is
                        // after bis nothing matches.
                        if (te.Datum.Date >= von.Value.Date && te.Datum.Date <= bis.Value.Date)
                        {
                            gefunden=true;
                            Liste_mit_Terminen.Add(te);
                        }
                    }
                    // Absences without any date in range are left out of the result altogether.
                    if(gefunden==true)
                    {
                        // This replaces the Terminliste of the absence object from the input list
                        // itself, so callers holding that object see the trimmed dates afterwards
                        // and a later, wider filter cannot restore them.
                        ab.Terminliste=Liste_mit_Terminen;
                        output.Add(ab);
                    }
                }
            }
            // The four cases exclude each other, so exactly one branch fills output per call.
            if (!von.HasValue && bis.HasValue)
            {
                foreach (absenz ab in inputliste)
                {
                    bool gefunden = false;
                    List<termine> Liste_mit_Terminen = new List<termine>();
                    foreach (termine te in ab.Terminliste)
                    {
                        if (te.Datum.Date <= bis.Value.Date)
                        {
                            gefunden = true;
                            Liste_mit_Terminen.Add(te);
                        }
                    }
                    if (gefunden == true)
                    {
                        ab.Terminliste = Liste_mit_Terminen;
                        output.Add(ab);
                    }
                }
            }
            if (von.HasValue && !bis.HasValue)
            {
                foreach (absenz ab in inputliste)
                {
                    bool gefunden = false;
                    List<termine> Liste_mit_Terminen = new List<termine>();
                    foreach (termine te in ab.Terminliste)
                    {
                        if (te.Datum.Date >= von.Value.Date)
                        {
                            gefunden = true;
                            Liste_mit_Terminen.Add(te);
                        }
                    }
                    if (gefunden == true)
                    {
                        ab.Terminliste = Liste_mit_Terminen;
                        output.Add(ab);
                    }
                }
            }
            //Falls von/bis nicht angegeben sind, wähle alle vorhandenen Absenzen
            if (!von.HasValue && !bis.HasValue)
            {
                // Returns the input list instance itself rather than a copy, so changes to the
                // result also change the caller's list.
                output = inputliste;
            }
            return output;
        }
        /// <summary>
        /// The empty delegate lets Von and Bis raise the event without a null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };
    }
}
