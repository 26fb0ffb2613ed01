/*
 * Gives a user-facing explanation for why a measurement method cannot run. Any result not listed,
 * including values added to the enum later, yields an empty string.
 */
using Entities.Instructions.Enums;

namespace Entities.Enums
{
    public static class ExtensionsMethodCanRunResult
    {
        public static string GetErrorMessage(MethodCanRunResult methodCanRunResult)
        {
            // Starts empty so that unmatched cases return an empty string; callers can test for
            // that instead of null.
            string result = string.Empty;
            switch (methodCanRunResult)
            {
                case MethodCanRunResult.MCR_NotRunAccessMode:
                    result = "Cannot run this method in this access mode";
                    break;
                case MethodCanRunResult.MCR_NotRunDevice:
                    result = "Cannot run this method on this device";
                    break;
                case MethodCanRunResult.MCR_NotRunImpedance:
                    result = "Cannot run method on this device: impedance";
                    break;
                case MethodCanRunResult.MCR_NotRunLinScan:
                    result = "Cannot run method on this device: linScan";
                    break;
                case MethodCanRunResult.MCR_Size:
                    // Refers to the size of the parameter array built for the device.
                    result = "Cannot run because of CommArray size";
                    break;
                case MethodCanRunResult.MCR_NotSend:
                    result = "Cannot run the method, the method could not be send";
                    break;
            }

            return result;
        }
    }
}
