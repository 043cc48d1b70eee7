namespace Lantedor.Sdk.Intrusion.Enumerations;

/// <summary>
/// Alarm panel unit endpoint type.
/// </summary>
public enum UnitEndPointType
{
    /// <summary>
    /// Unknown.
    /// </summary>
    [EnumerationConverter(Lantedor.Synergis.Routables.Actions.UnitEndPointType.Unknown)]
    Unknown = 0,

    /// <summary>
    /// IP.
    /// </summary>
    [EnumerationConverter(Lantedor.Synergis.Routables.Actions.UnitEndPointType.IP)]
    IP = 1,

    /// <summary>
    /// Serial.
    /// </summary>
    [EnumerationConverter(Lantedor.Synergis.Routables.Actions.UnitEndPointType.Serial)]
    Serial = 2,
}
