/*
 * Window with no controls of its own; sets only its Name and caption over BaseForm.
 */
using GWOPBaseForm;
using GWOPCtx;
using OMErrorHelper;

namespace GWOPForms
{
    public class Finanse : BaseForm
    {
        public Finanse(CAppContext appCtx, CError err) : base(appCtx, err)
        {
            this.Name = "Finanse";
            this.Text = "Finanse";
        }
    }
}
