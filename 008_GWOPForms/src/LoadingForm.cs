using System;
using System.Windows.Forms;
using GWOPCtx;

namespace GWOPForms
{
    public class LoadingForm : Form
    {
        public LoadingForm(Form owner, CAppContext appCtx, string fileName) { }
        public void BeginLoadingTable1To5(Zalacznik2Form form) { throw new NotImplementedException(); }
        public void BeginLoadingAttachement2FromCsv(Zalacznik2Form form) { throw new NotImplementedException(); }
        public void BeginLoadingAttachement2(Zalacznik2Form form) { throw new NotImplementedException(); }
    }
}
