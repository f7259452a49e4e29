using System.Windows.Forms;

namespace GWOPControls
{
    /// <summary>
    /// Zakładki okien wniosku; BaseForm przełącza je klawiszami Ctrl+Tab.
    /// </summary>
    public class OM_TabControl : TabControl
    {
    }
}
