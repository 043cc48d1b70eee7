/*
 * Flags for how a product can be reached. Each member carries its matching
 * UnitCommunicationCapabilities value so it can be converted for the host, and members combine,
 * e.g. SupportIPv4 | SupportSerial = 5.
 */
using System;
using Lantedor.IntrusionDetection.Common.Enumerations;
using Lantedor.Synergis.Common.Enumerations;

namespace Lantedor.Sdk.Intrusion.Enumerations
{
    [Flags]
    public enum IntrusionUnitCommunicationCapabilities
    {
        [EnumerationConverter(UnitCommunicationCapabilities.Unknown)]
        Unknown = 0,

        [EnumerationConverter(UnitCommunicationCapabilities.SupportIPv4)]
        SupportIPv4 = 1 << 0,

        [EnumerationConverter(UnitCommunicationCapabilities.SupportIPv6)]
        SupportIPv6 = 1 << 1,

        [EnumerationConverter(UnitCommunicationCapabilities.SupportSerial)]
        SupportSerial = 1 << 2
    }
}
