using System.Drawing;

namespace GWOPForms.Properties
{
    /// <summary>
    /// Ikony zakładek załącznika 2 (zastępcze: pusta dla zwykłej zakładki, szara dla "nie dotyczy").
    /// </summary>
    internal class Resources
    {
        internal static Bitmap IkonaZakladki
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap IkonaNieDotyczy
        {
            get
            {
                Bitmap bmp = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.FillRectangle(Brushes.DarkGray, 3, 3, 10, 10);
                }
                return bmp;
            }
        }
    }
}
