/*
 * Applies the program's look to a single control: a light background colour for panels, tab
 * controls, split containers and grid backgrounds, and a fixed 8.25 pt font for every control
 * passed in.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GWOPCtx.Utils
{
    /// <summary>
    /// Wygląd programu nadawany kontrolkom okien otwieranych w oknie głównym.
    /// </summary>
    public class CTempCtrl
    {
        public static readonly Color KolorTla = Color.FromArgb(235, 241, 250);

        public void ChangeStyle(Control ctrl)
        {
            if (ctrl is Panel || ctrl is TabControl || ctrl is SplitContainer)
                ctrl.BackColor = KolorTla;
            if (ctrl is DataGridView)
                ((DataGridView)ctrl).BackgroundColor = KolorTla;
            ctrl.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        }
    }
}
