using System.Collections.Generic;
using lehrerabsenzen.labs_klassen;
namespace lehrerabsenzen.filter
{
    /// <summary>
    /// Every filter takes a list of absences and returns those that match.
    /// </summary>
    public interface Iabsenzenfilter
    {
        //Die Filterfunktion muss implementiert werden
        List<absenz> filtern(List<absenz> inputliste);
    }
}
