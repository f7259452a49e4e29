using System.Windows.Forms;

namespace OMUtils
{
    public class Utils
    {
        /// <summary>
        /// Pokazuje komunikat o błędzie nad oknem owner.
        /// </summary>
        public static void KomunikatBlad(string caption, string text, Form owner)
        {
            MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
