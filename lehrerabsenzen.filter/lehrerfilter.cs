/*
 * Keeps absences whose Lehrer equals one of the teachers passed to the constructor, checking each
 * absence against the whole stored list.
 */
using lehrerabsenzen.labs_klassen;
using System.Collections.Generic;
using System;

namespace lehrerabsenzen.filter
{
    public class lehrerfilter : Iabsenzenfilter
    {
        List<lehrer> lehrerliste;
        //Konstruktor
        public lehrerfilter(List<lehrer> _lehrerliste)
        {
            lehrerliste = _lehrerliste;
        }
        //Filterfunktion
        public List<absenz> filtern(List<absenz> inputliste)
        {
            List<absenz> output = new List<absenz>();
            output.Clear();
            foreach (absenz ab in inputliste)
            {
                foreach (lehrer le in lehrerliste)
                {
                    // A teacher listed twice adds the absence twice; an empty lehrerliste yields
                    // an empty result.
                    if (ab.Lehrer.Equals(le))
                    {
                        output.Add(ab);
                    }
                }
            }
            return output;
        }
    }
}
