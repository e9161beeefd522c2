using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace lehrerabsenzen.tests
{
    public static class dialog
    {
        /// <summary>
        /// Bedient den nächsten Dialog der Art T, sobald er offen ist; vor dem Aufruf starten, der
        /// ihn modal öffnet.
        /// </summary>
        public static void bedienen<T>(Action<T> aktion) where T : Form
        {
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible);
                if (f != null)
                {
                    t.Stop();
                    aktion(f);
                }
            };
            t.Start();
        }

        /// <summary>
        /// Löst ein Ereignis eines Steuerelements so aus, wie Windows Forms es tut (OnMouseDown,
        /// OnDragDrop, ...).
        /// </summary>
        public static void ausloesen(Control c, string methode, EventArgs e)
        {
            typeof(Control).GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        public static T finden<T>(Control c, string name) where T : Control
        {
            return (T)c.Controls.Find(name, true)[0];
        }
    }
}
