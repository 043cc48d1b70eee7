namespace Lantedor.Sdk.Intrusion.Enumerations
{
    /// <summary>
    /// Define the level of the diagnostic log item
    /// </summary>
    public enum UnitDiagnosticResult
    {
        /// <summary>
        /// The attribute maps Error to the host's Failure; the names differ on purpose through this
        /// mapping.
        /// </summary>
        [EnumerationConverter(Synergis.Common.Enumerations.Result.Success)]
        Success,

        [EnumerationConverter(Synergis.Common.Enumerations.Result.Failure)]
        Error,

        [EnumerationConverter(Synergis.Common.Enumerations.Result.Warning)]
        Warning,
    }
}
