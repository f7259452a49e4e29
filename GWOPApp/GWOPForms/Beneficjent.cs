/*
 * Window with no controls of its own: it sets only its Name and caption, and its behaviour comes
 * from BaseForm.
 */
using GWOPBaseForm;
using GWOPCtx;
using OMErrorHelper;

namespace GWOPForms
{
    public class Beneficjent : BaseForm
    {
        public Beneficjent(CAppContext appCtx, CError err) : base(appCtx, err)
        {
            this.Name = "Beneficjent";
            this.Text = "Beneficjent";
        }
    }
}
