/*
 * Static helpers that keep toolbar buttons in step with the open form and that open or reopen
 * BaseForm windows held in a Hashtable keyed by full type name. ShowRestore checks the button for
 * the requested type, closes every form in the table, and stops if one still reports
 * ERROR_ON_FORM. Otherwise it looks the type up in the table and either restores the found
 * instance or creates one through a (CAppContext, CError) constructor. A new form is shown as an
 * MDI child, an owned form or a free window. The Hashtable-only overload rebuilds the current form
 * from scratch.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using OMErrorHelper;
using GWOPCtx;
using GWPBaseObj;

namespace GWOPBaseForm
{
	/// <summary>
	/// Summary description for FormsUtils.
	/// </summary>
	public class FormsUtils
	{
		public FormsUtils()
		{
		}

		/// <summary>
		/// Unchecks only items whose exact type is ToolStripButton; subclasses are left alone.
		/// </summary>
		public static void OdznaczWszystkie ( ToolStrip pasek )
		{
			foreach ( ToolStripItem control in pasek.Items )
			{
				if ( control.GetType () == typeof ( ToolStripButton ) )
				{
					ToolStripButton tb = ( ToolStripButton ) control;
					tb.Checked = false;
				}
			}
		}

		/// <summary>
		/// Unchecks every ToolStripButton on the button's owner strip whose Name differs from its
		/// own. The given button keeps its state, and null does nothing.
		/// </summary>
		public static void OdznaczPozostale ( ToolStripButton toolStripButton )
		{
            if (toolStripButton == null)
              return;

            ToolStrip pasek = toolStripButton.Owner;

            foreach (ToolStripItem control in pasek.Items)
            {
                if (control.GetType() == typeof(ToolStripButton))
                {
                    ToolStripButton tb = (ToolStripButton)control;
                    if (toolStripButton != null)
                    {
                        if (control.Name != toolStripButton.Name)
                        {
                            tb.Checked = false;
                        }
                    }
                    else
                    {
                        tb.Checked = false;
                    }
                }
            }
		}

        /// <summary>
        /// Checks the button after clearing the others on its strip. With null nothing changes,
        /// because OdznaczPozostale returns at once.
        /// </summary>
        public static void ZaznaczPrzycisk ( ToolStrip toolStrip1, ToolStripButton toolStripButton )
		{
            if ( toolStripButton != null )
			{
				FormsUtils.OdznaczPozostale( toolStripButton );
				toolStripButton.Checked = true;
			}
			else
			{
                FormsUtils.OdznaczPozostale(null);
			}
		}

        
		/// <summary>
		/// Each shorter overload passes null for the missing error and button.
		/// </summary>
		public static Object ShowRestore( Type formType, 
                                          Hashtable _forms, 
                                          Form owner, 
                                          GWOPCtx.CAppContext appCtx)
		{
			return FormsUtils.ShowRestore( formType, _forms, owner, appCtx, null, null );
		}

        public static Object ShowRestore(Type formType,
                                         Hashtable _forms,
                                         Form owner,
                                         GWOPCtx.CAppContext appCtx,
                                         OMErrorHelper.CError err)
        {
            return FormsUtils.ShowRestore(formType, _forms, owner, appCtx, err, null);
        }

        public static Object ShowRestore(Type formType,
                                         Hashtable _forms,
                                         Form owner,
                                         GWOPCtx.CAppContext appCtx,
                                         ToolStripButton przycisk)
        {
            return FormsUtils.ShowRestore(formType, _forms, owner, appCtx, null, przycisk);
        }

        public static Object ShowRestore(Type formType,
                                         Hashtable _forms,
                                         Form owner,
                                         GWOPCtx.CAppContext appCtx,
                                         OMErrorHelper.CError err,
                                         ToolStripButton przycisk)

        {
            // A null formType means "reopen the type already in _forms". With several entries, the
            // last one enumerated wins, in Hashtable order.
            bool thisType = false;
            if (formType == null)
            {
                thisType = true;
            }
            
            // When no button is given, the context's GetButton lookup, if present, finds the
            // button for this type and checks it.
            if (przycisk == null && appCtx.GetButton != null)
            {
                przycisk = appCtx.GetButton(formType);
                if (przycisk != null)
                {
                    FormsUtils.ZaznaczPrzycisk(przycisk.Owner, przycisk);
                }
            }
            
            if (przycisk != null)
                FormsUtils.OdznaczPozostale(przycisk);


            // ErrorsForm opens beside the current forms; any other type first closes every form in
            // the table.
            if (formType == null || formType.Name != "ErrorsForm")
            {
                // Forms are copied to a list first, so closing them cannot change the table while
                // its keys are being enumerated.
                ArrayList forms = new ArrayList();
                foreach (Object objKey in _forms.Keys)
                {
                    if (thisType == true)
                    {
                        formType = _forms[objKey].GetType();
                    }
                    forms.Add((GWOPBaseForm.BaseForm)_forms[objKey]);
                }

                foreach (GWOPBaseForm.BaseForm activeForm in forms)
                {
                    activeForm.Close();
                    // OnClosed clears ERROR_ON_FORM, so a true flag means OnClosed did not run.
                    // That form goes back into the table, its message is shown, and nothing new
                    // opens.
                    if (activeForm.ERROR_ON_FORM)
                    {
                        if (!_forms.Contains(activeForm.GetType().ToString()))
                            _forms.Add(activeForm.GetType().ToString(), activeForm);

                        if (activeForm.ERROR_MESSAGE != string.Empty)
                            OMUtils.Utils.KomunikatBlad("Błąd", activeForm.ERROR_MESSAGE, activeForm);
                        return null;
                    }
                }
            }
            GWOPBaseForm.BaseForm form = null;

            // A null type at this point means the table was empty, and null is returned.
            if (formType != null)
            {
                // A form still stored under its key is reused: it is un-minimized, brought forward
                // and given the new error.
                form = (GWOPBaseForm.BaseForm)_forms[formType.ToString()];
                if (form != null)
                {
                    form.Restore();
                    form.BringToFront();
                    if(err != null)
                        form.ProcessError(err);
                    
                }
                else
                {
                    // The type needs a public constructor taking (CAppContext, CError), as
                    // BaseForm has. The form is stored under its full type name before it is
                    // shown.
                    Object[] objectArgs = new Object[2];
                    objectArgs[0] = appCtx;
                    objectArgs[1] = err;
                    form = (GWOPBaseForm.BaseForm)Activator.CreateInstance(formType, objectArgs);
                    _forms.Add(formType.ToString(), form);

                    if (owner == null)
                    {
                        form.Show();
                    }
                    else
                    {
                        if (owner.IsMdiContainer == true)
                        {
                            // In an MDI container the form becomes a child with RESTORE set, and
                            // the context restyles it after Show.
                            form.MdiParent = owner;
                            form.RESTORE = true;
                            form.Show();
                            SetFormStyle(form, appCtx);
                        }
                        else
                        {
                            form.Show(owner);
                        }
                    }
                }
            }
            return form;
        }

        /// <summary>
        /// Recreates the current form. It notes the first form found or, with two or more forms,
        /// the main form's active MDI child, and a failed cast keeps the first. All forms are then
        /// closed, the table is cleared, and a new instance of the noted type is created with no
        /// error. If there is no active MDI child, activeForm becomes null and nothing is reopened.
        /// </summary>
        public static object ShowRestore(Hashtable _forms, Form owner, GWOPCtx.CAppContext appCtx)
        {
            GWOPBaseForm.BaseForm activeForm = null;

            ArrayList forms = new ArrayList();
            foreach (Object objKey in _forms.Keys)
            {
                if (activeForm == null)
                {
                    activeForm = (GWOPBaseForm.BaseForm)_forms[objKey];
                }
                forms.Add((GWOPBaseForm.BaseForm)_forms[objKey]);
            }

            if (_forms.Count >= 2)
            {
                try
                {
                    activeForm = (GWOPBaseForm.BaseForm)appCtx.MainFormReference.ActiveMdiChild;
                }
                catch { }
            }
                

            foreach (GWOPBaseForm.BaseForm thisForm in forms)
            {
                thisForm.Close();
            }

            _forms.Clear();

            if (activeForm != null)
            {
                Object[] objectArgs = new Object[2];
                objectArgs[0] = appCtx;
                objectArgs[1] = null;
                activeForm = (GWOPBaseForm.BaseForm)Activator.CreateInstance(activeForm.GetType(), objectArgs);
                _forms.Add(activeForm.GetType().ToString(), activeForm);

                if (owner == null)
                {
                    activeForm.Show();
                }
                else
                {
                    if (owner.IsMdiContainer == true)
                    {
                        activeForm.MdiParent = owner;
                        activeForm.Show();
                        SetFormStyle(activeForm, appCtx);
                    }
                    else
                    {
                        activeForm.Show(owner);
                    }
                }
            }
            return activeForm;
        }

        /// <summary>
        /// Only the form's direct child controls are passed to appCtx.TempCtrl.ChangeStyle.
        /// </summary>
        public static void SetFormStyle(BaseForm form, GWOPCtx.CAppContext appCtx)
        {
            foreach (Control c in form.Controls)
            {
                appCtx.TempCtrl.ChangeStyle(c);
            }
        }

	}


}
