/*
 * Dialog for the name of an absence type. Both public methods set the title, and the edit variant
 * also prefills the text box. Both then share eingabe, which shows the form modally and returns
 * the typed text on OK. Because cancel returns string.Empty, a caller cannot tell a cancelled
 * dialog from OK pressed with an empty box.
 */
using System.Windows.Forms;
using lehrerabsenzen.labs_klassen;

namespace lehrerabsenzen.Frm_Absenzenarten
{
    /// <summary>
    /// Dialog mit einem Textfeld für den Namen einer Absenzenart.
    /// </summary>
    public class frm_absenzenart_edit : Form
    {
        private TextBox txt_art;
        private Button btn_ok;
        private Button btn_abbrechen;

        public frm_absenzenart_edit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gibt den eingegebenen Namen zurück, beim Abbrechen string.Empty.
        /// </summary>
        public string frm_absenzenart_neu()
        {
            this.Text = "Neue Absenzenart";
            return eingabe();
        }

        /// <summary>
        /// Öffnet mit dem Namen der Absenzenart und gibt den neuen zurück, beim Abbrechen und ohne
        /// Absenzenart string.Empty.
        /// </summary>
        public string frm_absenzenart_alt(absenzenart _absenzenart)
        {
            // A null type returns before the dialog is ever shown.
            if (_absenzenart == null) return string.Empty;
            this.Text = "Absenzenart bearbeiten";
            txt_art.Text = _absenzenart.Art;
            return eingabe();
        }

        private string eingabe()
        {
            if (ShowDialog() == DialogResult.OK)
            {
                // The text is returned as typed, without trimming, so leading or trailing spaces
                // reach the caller.
                return txt_art.Text;
            }
            return string.Empty;
        }

        private void InitializeComponent()
        {
            this.txt_art = new System.Windows.Forms.TextBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_abbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txt_art
            // 
            this.txt_art.Location = new System.Drawing.Point(12, 12);
            this.txt_art.Name = "txt_art";
            this.txt_art.Size = new System.Drawing.Size(242, 20);
            this.txt_art.TabIndex = 0;
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Location = new System.Drawing.Point(12, 45);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(115, 27);
            this.btn_ok.TabIndex = 1;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            // 
            // btn_abbrechen
            // 
            this.btn_abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_abbrechen.Location = new System.Drawing.Point(139, 45);
            this.btn_abbrechen.Name = "btn_abbrechen";
            this.btn_abbrechen.Size = new System.Drawing.Size(115, 27);
            this.btn_abbrechen.TabIndex = 2;
            this.btn_abbrechen.Text = "Abbrechen";
            this.btn_abbrechen.UseVisualStyleBackColor = true;
            // 
            // frm_absenzenart_edit
            // 
            this.AcceptButton = this.btn_ok;
            this.CancelButton = this.btn_abbrechen;
            this.ClientSize = new System.Drawing.Size(266, 84);
            this.Controls.Add(this.txt_art);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_abbrechen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_absenzenart_edit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
