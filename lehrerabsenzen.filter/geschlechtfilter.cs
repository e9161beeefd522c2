/*
 * Selects absences by the teacher's Weiblich flag and sums missed days for that group, either in
 * total or split into short (up to 3 days), long (30 days or more) and other absences.
 */
using lehrerabsenzen.labs_klassen;
using System.Collections.Generic;

namespace lehrerabsenzen.filter
{
    public class geschlechtfilter : Iabsenzenfilter
    {
        bool weiblich;
        //Konstruktor
        public geschlechtfilter(bool Weiblich)
        {
            weiblich = Weiblich;
        }
        //Filterfunktion
        public List<absenz> filtern(List<absenz> inputliste)
        {
            List<absenz> output = new List<absenz>();
            output.Clear();
            foreach (absenz ab in inputliste)
            {
                // With weiblich true only absences of teachers flagged Weiblich pass; with false
                // only the others.
                if (ab.Lehrer.Weiblich == weiblich)
                {
                    output.Add(ab);
                }
            }
            return output;
        }
        //Zählfunktionen
        public int auszaehlen(List<absenz> inputliste)
        {
            int anzahl = 0;
            foreach (absenz ab in inputliste)
            {
                if (ab.Lehrer.Weiblich == weiblich)
                {
                    anzahl = anzahl + ab.anzahl_fehltage;
                }
            }
            return anzahl;
        }
        /// <summary>
        /// The three split sums cover disjoint day ranges (at most 3, 4 to 29, at least 30), so
        /// together they equal auszaehlen: absences of 2, 10 and 45 days give 2, 10 and 45,
        /// totalling 57.
        /// </summary>
        public int auszaehlen_kurzzeit(List<absenz> inputliste)
        {
            int anzahl = 0;
            foreach (absenz ab in inputliste)
            {
                if (ab.Lehrer.Weiblich == weiblich && ab.anzahl_fehltage <= 3)
                {
                    anzahl = anzahl + ab.anzahl_fehltage;
                }
            }
            return anzahl;
        }
        public int auszaehlen_langzeit(List<absenz> inputliste)
        {
            int anzahl = 0;
            foreach (absenz ab in inputliste)
            {
                if (ab.Lehrer.Weiblich == weiblich && ab.anzahl_fehltage >= 30)
                {
                    anzahl = anzahl + ab.anzahl_fehltage;
                }
            }
            return anzahl;
        }
        public int auszaehlen_sonstige(List<absenz> inputliste)
        {
            int anzahl = 0;
            foreach (absenz ab in inputliste)
            {
                // Bounds are strict here so absences of exactly 3 or 30 days are counted only by
                // the short or long sum.
                if (ab.Lehrer.Weiblich == weiblich && ab.anzahl_fehltage > 3 && ab.anzahl_fehltage < 30)
                {
                    anzahl = anzahl + ab.anzahl_fehltage;
                }
            }
            return anzahl;
        }
    }
}
