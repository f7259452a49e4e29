/*
 * Pairs an error's general and per-control descriptions with the name of the control that shows it
 * and the Type of the form that holds that control. The constructor sets all four fields, and the
 * properties allow them to be changed later.
 */
using System;

namespace OMErrorHelper
{
    /// <summary>
    /// Błąd wniosku: kontrolka, na której go pokazać, i formularz, który ją zawiera.
    /// </summary>
    public class CError
    {
        private string m_strControlName = "";
        private string m_strErrorDecription = "";
        private string m_strErrorDescriptionForCTRL = "";
        private Type m_tTypeForm = null;

        /// <summary>
        /// Stores its arguments as given, so a null passed in replaces the "" defaults.
        /// </summary>
        public CError(string controlName, string errorDecription, string errorDescriptionForCTRL, Type typeForm)
        {
            m_strControlName = controlName;
            m_strErrorDecription = errorDecription;
            m_strErrorDescriptionForCTRL = errorDescriptionForCTRL;
            m_tTypeForm = typeForm;
        }

        public string ControlName { get { return m_strControlName; } set { m_strControlName = value; } }
        public string ErrorDecription { get { return m_strErrorDecription; } set { m_strErrorDecription = value; } }
        public string ErrorDescriptionForCTRL { get { return m_strErrorDescriptionForCTRL; } set { m_strErrorDescriptionForCTRL = value; } }
        public Type TypeForm { get { return m_tTypeForm; } set { m_tTypeForm = value; } }
    }
}
