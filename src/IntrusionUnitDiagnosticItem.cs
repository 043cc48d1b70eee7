/*
 * Holds one diagnostic finding: a message, its result level and its details, all settable after
 * construction.
 */
using Lantedor.Sdk.Intrusion.Enumerations;

namespace Lantedor.Sdk.Intrusion
{
    /// <summary>
    /// Diagnostic item.
    /// </summary>
    public class IntrusionUnitDiagnosticItem
    {
        public string Details { get; set; }

        public string Message { get; set; }

        public UnitDiagnosticResult Result { get; set; }

        public IntrusionUnitDiagnosticItem(string message, UnitDiagnosticResult result, string details)
        {
            Message = message;
            Result = result;
            Details = details;
        }
    }
}
