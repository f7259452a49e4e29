/*
 * Window with no controls of its own: it sets only its Name and caption, and its behaviour comes
 * from BaseForm.
 */
using GWOPBaseForm;
using GWOPCtx;
using OMErrorHelper;

namespace GWOPForms
{
    public class Harmonogram : BaseForm
    {
        public Harmonogram(CAppContext appCtx, CError err) : base(appCtx, err)
        {
            this.Name = "Harmonogram";
            this.Text = "Harmonogram";
        }
    }
}
