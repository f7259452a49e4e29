using GWOPBaseForm;
using GWOPCtx;

namespace GWOPApp.Forms
{
    public class GWOPMain : BaseForm
    {
        public GWOPMain(CAppContext ctx) : base(ctx, true)
        {
        }
    }
}
