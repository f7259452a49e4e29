using GWOPBaseForm;
using GWOPCtx;
using OMErrorHelper;

namespace GWOPForms
{
    public class Projekt : BaseForm
    {
        public Projekt(CAppContext appCtx, CError err) : base(appCtx, err)
        {
            this.Name = "Projekt";
            this.Text = "Projekt";
        }
    }
}
