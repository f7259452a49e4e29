/*
 * Binds two drop-downs to the priorytety and dzialania dictionaries and writes the user's choices
 * back to the wniosek. The m_bWczytywanie flag makes the SelectedIndexChanged handlers return
 * early while the constructor or a priority change refills the lists. As a result, selections made
 * by code never write to the wniosek or mark it modified.
 */
using System;
using System.Data;
using GWOPBaseForm;
using GWOPCtx;
using MinoZa;
using OMErrorHelper;

namespace GWOPForms
{
    /// <summary>
    /// Dane projektu: priorytet i działanie (działania zawężone do wybranego priorytetu).
    /// </summary>
    public partial class Projekt : BaseForm
    {
        private bool m_bWczytywanie = false;

        public Projekt(CAppContext appCtx, CError err) : base(appCtx, err)
        {
            InitializeComponent();

            m_bWczytywanie = true;
            cbPriorytet.DisplayMember = "NAZWA";
            cbPriorytet.DataSource = appCtx.Slowniki.DajSlownik("priorytety").ELEMS;
            // FindStringExact returns -1 when the stored priorytet is not in the list, which
            // leaves nothing selected.
            cbPriorytet.SelectedIndex = cbPriorytet.FindStringExact(appCtx.Wniosek.PROJEKT_PRIORYTET);
            WypelnijDzialania();
            cbDzialanie.SelectedIndex = cbDzialanie.FindStringExact(appCtx.Wniosek.PROJEKT_DZIALANIE);
            m_bWczytywanie = false;
        }

        private void WypelnijDzialania()
        {
            cbDzialanie.DataSource = CDictionariesUtils.FiltrujPoKodzie((CSlownikElement)cbPriorytet.SelectedItem,
                                                                        appCtx.Slowniki.DajSlownik("dzialania"));
            cbDzialanie.DisplayMember = "name";
            // Clears the selection, because binding a new DataSource selects its first item.
            cbDzialanie.SelectedIndex = -1;
        }

        private void cbPriorytet_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bWczytywanie)
                return;

            // Działanie innego priorytetu nie zostaje we wniosku.
            appCtx.Wniosek.PROJEKT_PRIORYTET = cbPriorytet.SelectedIndex < 0 ? "" : cbPriorytet.Text;
            appCtx.Wniosek.PROJEKT_DZIALANIE = "";
            m_bWczytywanie = true;
            WypelnijDzialania();
            m_bWczytywanie = false;
            ZaznaczZeModyfikowano(appCtx.Wniosek);
        }

        private void cbDzialanie_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bWczytywanie)
                return;

            // Stores the "name" column of the selected row; clearing the selection stores an empty
            // string.
            appCtx.Wniosek.PROJEKT_DZIALANIE = cbDzialanie.SelectedIndex < 0 ? "" : ((DataRowView)cbDzialanie.SelectedItem)["name"].ToString();
            ZaznaczZeModyfikowano(appCtx.Wniosek);
        }
    }
}
