/*
 * Enumerates variable kinds with explicit integer codes 0 to 9 and a fixed Guid for interop.
 */
namespace UnityProServer
{
    [System.Runtime.InteropServices.Guid("3653F7C1-4634-11D6-A3B6-000629A2F326")]
    public enum epsrVariableNature
    {
        /// <summary>
        /// Zero is the enum's default, so an unset field reads as unknown.
        /// </summary>
        PSR_VARNATURE_UNKNOWN = 0,
        PSR_VARNATURE_PUBLIC = 1,
        PSR_VARNATURE_PRIVATE = 2,
        PSR_VARNATURE_INPUT = 3,
        PSR_VARNATURE_OUTPUT = 4,
        PSR_VARNATURE_INPUT_OUTPUT = 5,
        PSR_VARNATURE_DECLARED = 6,
        PSR_VARNATURE_ALIAS = 7,
        PSR_VARNATURE_SUB_VAR_DDT = 8,
        PSR_VARNATURE_SUB_VAR_IODDT = 9,
    }
}
