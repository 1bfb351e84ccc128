// STAND-IN for the licence library (RegBrickDotNetWrapper), which cannot be had on this machine.
// It always refuses: no licence can be had here, so Initialize fails, the state is never a valid
// one and the registration wizard fails too. Nothing (setting, file, variable, date or call)
// makes it grant. Written from the callers in 004_WadeEditor (CRegistration, CMain's About box).
using System;

namespace RegBrickDotNetWrapper
{
    public static class CBrickUtils
    {
        public enum LIC_STATE
        {
            LIC_STATE_NOT_PRESENT,
            LIC_STATE_VALID,
            LIC_STATE_EVAL_VALID,
            LIC_STATE_EVAL_EXPIRING,
            LIC_STATE_LICENCED
        }

        public enum LIC_POLICY
        {
            LIC_POLICY_NONE,
            LIC_POLICY_LAUNCHES
        }
    }

    /// <summary>The library's kernel; there are no rules to load here.</summary>
    public class CBrickKernel32
    {
        public CBrickKernel32(string product, string version)
        {
        }

        public uint LoadRulesLibrary(string product, string version)
        {
            return CRegBrick.NoLicence;
        }
    }

    /// <summary>The resource manager of the library; it holds nothing here.</summary>
    public class CBrickRMWrapper
    {
    }

    /// <summary>One licence check for a product: it always ends without a licence.</summary>
    public class CRegBrick : IDisposable
    {
        /// <summary>The result of every call that would need a licence: not zero, that is failed.</summary>
        internal const uint NoLicence = 1;

        public CBrickUtils.LIC_STATE m_LicenseState = CBrickUtils.LIC_STATE.LIC_STATE_NOT_PRESENT;
        public CBrickUtils.LIC_POLICY m_ExpirationPolicy = CBrickUtils.LIC_POLICY.LIC_POLICY_NONE;
        public long m_lExpirationNumber = 0;

        public CRegBrick(string product, string version)
        {
        }

        public uint Initialize(int lcid, bool interactive)
        {
            m_LicenseState = CBrickUtils.LIC_STATE.LIC_STATE_NOT_PRESENT;
            return NoLicence;
        }

        public uint LaunchRegistrationWizard(bool interactive)
        {
            return NoLicence;
        }

        public uint DecrementLaunchCounter()
        {
            return NoLicence;
        }

        public uint GetResourceText(uint id, ref string text)
        {
            text = "No licence is available.";
            return 0;
        }

        public void Dispose()
        {
        }
    }
}
