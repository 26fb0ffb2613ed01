/*
 * MCR_Oke (0) is the only success value, and 1–6 are distinct reasons why a method cannot run. A
 * zero-initialised result reads as success.
 */
namespace Entities.Enums
{
    public enum MethodCanRunResult
    {
        /// <summary>
        /// Everything is OK and it can be RUN!
        /// </summary>
        MCR_Oke = 0,
        MCR_NotRunAccessMode = 1,
        MCR_NotRunDevice = 2,
        MCR_NotRunImpedance = 3,
        MCR_NotRunLinScan = 4,
        MCR_Size = 5,
        MCR_NotSend = 6,
    }
}
