/*
 * Selects absences by the service kind of their teacher: filtern returns those whose
 * Lehrer.Dienstart equals an entry of the stored list, and auszaehlen applies the same test and
 * sums the missed days of the matches.
 */
using lehrerabsenzen.labs_klassen;
using System.Collections.Generic;
using System;

namespace lehrerabsenzen.filter
{
    public class dienstartfilter : Iabsenzenfilter
    {
        List<dienstart> dienstliste;
        //Konstruktoren
        public dienstartfilter(List<dienstart> _dienstliste)
        {
            dienstliste = _dienstliste;
        }
        //Filterfunktion
        public List<absenz> filtern(List<absenz> inputliste)
        {
            List<absenz> output = new List<absenz>();
            output.Clear();
            foreach (absenz ab in inputliste)
            {
                foreach (dienstart di in dienstliste)
                {
                    // The teacher's Dienstart is compared by Equals with each list entry, so an
                    // entry listed twice adds the absence twice.
                    if (ab.Lehrer.Dienstart.Equals(di))
                    {
                        output.Add(ab);
                    }
                }
            }
            return output;
        }
        //Zählfunktion
        public int auszaehlen(List<absenz> inputliste)
        {
            int anzahl = 0;
            List<absenz> auszaehlliste = new List<absenz>();
            auszaehlliste.Clear();
            foreach (absenz ab in inputliste)
            {
                foreach (dienstart di in dienstliste)
                {
                    if (ab.Lehrer.Dienstart.Equals(di))
                    {
                        auszaehlliste.Add(ab);
                    }
                }
            }
            // Sums anzahl_fehltage over the collected matches; absences of 2 and 5 days give 7.
            foreach (absenz ab in auszaehlliste)
            {
                anzahl = anzahl + ab.anzahl_fehltage;
            }
            return anzahl;
        }
    }
}
