/*
 * Declares an internal class ShortcutController with no members.
 */
using System.Windows.Forms;

namespace GWOPBaseForm.Classes
{
    class ShortcutController
    {

    }
}
