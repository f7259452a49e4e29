using System.Windows.Forms;
using GWOPCtx;

namespace GWOPForms
{
    public class WskaznikiTabela7 : Form
    {
        public WskaznikiTabela7(CAppContext appCtx) { }
    }
}
