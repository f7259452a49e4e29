/*
 * Same dialog for SERVER, USER, PASS and DB: the loaded config is bound to the text boxes, and the
 * button saves it.
 */
using System;
using System.Windows.Forms;

using LanraTro.Classes;

namespace LanraTro.Forms
{
    public partial class FormSQLParams : BASE
    {
        public FormSQLParams()
        {
            InitializeComponent();
            m_oSQL = LanraTro.Classes.SQL.OpenConfig();
            sQLBindingSource.DataSource = m_oSQL;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            SAVE();
        }
    }
}
