/*
 * Keeps those absences whose Art equals one of the absence kinds given to the constructor, testing
 * every absence against every kind in the stored list.
 */
using lehrerabsenzen.labs_klassen;
using System.Collections.Generic;
using System;

namespace lehrerabsenzen.filter
{
    public class absenzenartfilter : Iabsenzenfilter
    {
        List<absenzenart> artliste;
        //Konstruktor
        public absenzenartfilter(List<absenzenart> _artliste)
        {
            artliste = _artliste;
        }
        //Filterfunktion
        public List<absenz> filtern(List<absenz> inputliste)
        {
            List<absenz> output = new List<absenz>();
            output.Clear();
            foreach (absenz ab in inputliste)
            {
                foreach (absenzenart ar in artliste)
                {
                    // An absence that matches two equal entries of artliste is added twice; an
                    // empty artliste gives an empty result.
                    if (ab.Art.Equals(ar))
                    {
                        output.Add(ab);
                    }
                }
            }
            return output;
        }
    }
}
