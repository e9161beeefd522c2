/*
 * Builds a context menu with a single delete item; its click handler reads the absenz stored in
 * the menu's Tag.
 */
using System;
using System.Windows.Forms;

using lehrerabsenzen.labs_klassen;

namespace kalendercontrols.cm_absenzen
{
    public static class absenzen_contextmenu
    {
        public static ContextMenu cm_absenzen()
        {
            ContextMenu cm = new ContextMenu();

            MenuItem mi_loeschen = new MenuItem("Absenz löschen");  //Aktion
            mi_loeschen.Click += new System.EventHandler(mi_Click); //Verknüpfung
            
            cm.MenuItems.Add(mi_loeschen);

            return cm;
        }

        private static void mi_Click(object sender, EventArgs e)
        {
            MenuItem mi = (MenuItem)sender;
            // The caller must put an absenz into the menu's Tag beforehand, because a Tag of
            // another type makes this cast throw.
            absenz s = (absenz)mi.Parent.Tag;
        }
    }
}
