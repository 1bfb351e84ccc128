/*
 * CPU families returned by WEMGetCpuFamily, with EN_Undefined for unrecognized names.
 */
using System.Windows.Forms;
using WadeEditor;
using Logger;

namespace WadeEditor
{
    public enum CpuFamily
    {
        EN_M340,
        EN_Premium,
        EN_Quantum,
        EN_Undefined
    }
}
