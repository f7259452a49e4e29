using GWOPCtx;
using OMErrorHelper;

namespace GWOPForms
{
    public partial class Zalacznik2Form
    {
        public Zalacznik2Form(CAppContext appCtx, CError err) : base(appCtx, err)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
        }
    }
}
