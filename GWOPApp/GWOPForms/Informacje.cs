/*
 * Window with no controls of its own: it sets only its Name and caption, and its behaviour comes
 * from BaseForm.
 */
using GWOPBaseForm;
using GWOPCtx;
using OMErrorHelper;

namespace GWOPForms
{
    public class Informacje : BaseForm
    {
        public Informacje(CAppContext appCtx, CError err) : base(appCtx, err)
        {
            this.Name = "Informacje";
            this.Text = "Informacje";
        }
    }
}
