using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using kalendercontrols;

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
            warten<T>(f => true, aktion);
        }

        /// <summary>
        /// Beantwortet die nächste MessageBox (ein Formular von Windows Forms selbst); danach läuft,
        /// sobald sie beantwortet ist.
        /// </summary>
        public static void antworten(DialogResult antwort, Action danach)
        {
            warten<Form>(f => f.GetType().Assembly == typeof(Form).Assembly, f =>
            {
                danach?.Invoke();
                f.DialogResult = antwort;
            });
        }

        private static void warten<T>(Func<T, bool> passt, Action<T> aktion) where T : Form
        {
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible && passt(x));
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

        /// <summary>
        /// Die Liste eines Tages der Woche, z.B. "ctrl_tag_mo".
        /// </summary>
        public static ListBox tagesliste(ctrl_wochenliste wl, string tag)
        {
            return finden<ListBox>(finden<ctrl_tagesliste>(wl, tag), "lb_eintraege");
        }

        /// <summary>
        /// Rechtsklick auf einen Eintrag; gibt das Kontextmenü zurück, das er bekommt.
        /// </summary>
        public static ContextMenu rechtsklick(ListBox lb, int index)
        {
            Rectangle r = lb.GetItemRectangle(index);
            ausloesen(lb, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, r.X + 2, r.Y + 2, 0));
            return lb.ContextMenu;
        }

        /// <summary>
        /// Zieht mit der echten Maus (xdotool unter Xvfb) einen Eintrag auf ein anderes Steuerelement.
        /// </summary>
        public static void ziehen(ListBox von, int index, Control nach)
        {
            Rectangle r = von.GetItemRectangle(index);
            Point a = von.PointToScreen(new Point(r.X + 5, r.Y + r.Height / 2));
            Point b = nach.PointToScreen(new Point(nach.Width / 2, nach.Height / 2));
            Process p = Process.Start("xdotool", string.Format("mousemove {0} {1} mousedown 1 sleep 0.3 mousemove {2} {3} sleep 0.3 "
                + "mousemove {4} {5} sleep 0.3 mousemove {6} {7} sleep 0.3 mouseup 1", a.X, a.Y, a.X + 10, a.Y + 10, b.X, b.Y, b.X + 2, b.Y + 2));
            while (!p.HasExited)
                Application.DoEvents();
            Application.DoEvents();
        }
    }
}
