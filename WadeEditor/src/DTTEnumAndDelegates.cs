using System;
using System.Windows.Forms;
using WadeEditor;

namespace WadeEditor
{
    /// ///////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// DeltaTrigger Types
    /// </summary>
    public enum DTTEnum
    {
        EN_Gradient = 0,
        EN_TypeBitsU,
        EN_TypeNameDDT,
        EN_TypeNameApx,
        EN_TypeIdentU,
        EN_TypeNameW,
        EN_TypeIdentW,

        /// <summary>
        /// Length is the count of the members above, not a trigger type.
        /// </summary>
        Length
    }

    /// ///////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// delegate (Method Pointer) for Textbox Output
    /// </summary>
    /// <param name="s"></param>
    public delegate void DTBoxOutput(Boolean bReprot, String s);

    /// <summary>
    /// Update Save Menu
    /// </summary>
    /// <param name="bState"></param>
    public delegate void WEDUpdateSaveMenu(Boolean bState);
}
