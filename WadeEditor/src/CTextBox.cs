/*
 * A TextBox that checks its text against an ENTextBoxType and remembers the last text that passed.
 * IsValid sends the positive integer types through a range check against WEPMaxValue and the other
 * types through a format check, storing any passing text as the fallback. OnMouseLeave uses that
 * fallback to put back invalid input. When WEPSimulateTabOnReturn is set, Enter moves focus to the
 * next control as Tab would.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

namespace WadeEditor
{
    /// <summary>
    /// Custom Control TextBox with validation
    /// </summary>
    public class CTextBox : TextBox
    {
        private ENTextBoxType m_Type;
        private string m_PrevValidated;
        private object m_MaxValue;
        private bool m_SimulateTabOnReturn;
        private bool m_IsAutoUpdatable;

        public CTextBox(bool bSimTabOnReturn)
        {
            // Starts as a positive integer box with Int32.MaxValue, boxed in an object, as the
            // maximum.
            m_Type = ENTextBoxType.PositivInt;
            m_PrevValidated = "";
            m_MaxValue = Int32.MaxValue;
            m_SimulateTabOnReturn = bSimTabOnReturn;

            m_IsAutoUpdatable = false;
        }

        public ENTextBoxType WEPTextBoxType
        {
            set { m_Type = value; }
            get { return m_Type; }
        }

        public string WEPValidated
        {
            set { m_PrevValidated = value; }
            get { return m_PrevValidated; }
        }

        public object WEPMaxValue
        {
            set { m_MaxValue = value; }
            get { return m_MaxValue; }
        }

        public Boolean IsValid(string sText)
        {
            bool bReport = false;
            try
            {
                if (m_Type == ENTextBoxType.PositivInt || m_Type == ENTextBoxType.PositivInt0)
                {
                    bReport = CUtils.WEMIsValidValue(m_Type, sText, WEPMaxValue);
                }
                else
                {
                    bReport = CUtils.WEMIsValid(m_Type, sText);
                }

                // Only passing text replaces the fallback, so a failed check keeps the previous
                // value.
                if (bReport)
                {
                    m_PrevValidated = sText;
                }
            }
            catch (Exception e)
            {
                // Any exception from the checks is logged and counts as invalid.
                bReport = false;
                Logger.CLogger.Warning(e);
            }

            return bReport;
        }

        /// <summary>
        /// A flag, that indicates if the value should be updated automatically by monitoring.
        /// </summary>
        public Boolean WEPIsAutoUpdatable
        {
            get { return m_IsAutoUpdatable; }
            set { m_IsAutoUpdatable = value; }
        }

        /// <summary>
        /// If neither the stored value nor the text is valid, for example after the type or
        /// maximum changed, the box shows "?". A valid text becomes the stored value; otherwise
        /// invalid text is put back to the last valid value.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            // The && short-circuits: when the stored value is valid, the text is checked in the
            // else branch instead, and IsValid stores it there if it passes.
            if (!IsValid(m_PrevValidated) && !IsValid(this.Text))
            {
                m_PrevValidated = "?";
                this.Text = m_PrevValidated;
                Refresh();
                System.Media.SystemSounds.Asterisk.Play();
            }
            else
            {
                if (this != null)
                {
                    if (!IsValid(this.Text))
                    {
                        this.Text = m_PrevValidated;
                        Refresh();
                        System.Media.SystemSounds.Asterisk.Play();
                    }
                }
            }

            base.OnMouseLeave(e);
        }

        /// <summary>
        /// DefaultValue only informs the designer; the constructor argument sets the actual
        /// starting value.
        /// </summary>
        [DefaultValue(true)]
        [Category("Behavior")]
        public bool WEPSimulateTabOnReturn
        {
            get
            {
                return m_SimulateTabOnReturn;
            }
            set
            {
                m_SimulateTabOnReturn = value;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // '\r' is the KeyChar produced by the Enter key.
            if (m_SimulateTabOnReturn && e.KeyChar == '\r')
            {
                ContainerControl container = GetContainerControl(this);

                if (container != null)
                {
                    Type containerType = container.GetType();

                    // ProcessTabKey is protected on ContainerControl, so it is reached by
                    // reflection; the true argument moves focus forward.
                    containerType.InvokeMember("ProcessTabKey",
                        BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.NonPublic,
                        null,
                        container,
                        new object[] { true });
                    // Marks Enter as handled so the box does not process it itself; without a
                    // container the key passes through unchanged.
                    e.Handled = true;
                }
            }

            base.OnKeyPress(e);
        }

        /// <summary>
        /// Walks up the parent chain and returns the nearest ContainerControl, or null when there
        /// is none.
        /// </summary>
        private ContainerControl GetContainerControl(Control control)
        {
            if (control.Parent != null)
            {
                if (control.Parent is ContainerControl)
                    return (ContainerControl)control.Parent;
                else
                    return GetContainerControl(control.Parent);
            }
            else
            {
                return null;
            }
        }
    }
}
