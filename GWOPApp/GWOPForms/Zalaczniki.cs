/*
 * A base form that adds nothing beyond setting its own name and caption to Zalaczniki.
 */
using GWOPBaseForm;
using GWOPCtx;
using OMErrorHelper;

namespace GWOPForms
{
    public class Zalaczniki : BaseForm
    {
        public Zalaczniki(CAppContext appCtx, CError err) : base(appCtx, err)
        {
            this.Name = "Zalaczniki";
            this.Text = "Zalaczniki";
        }
    }
}
