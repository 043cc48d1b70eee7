/*
 * Checks both paths of EnumerationConverter.Convert: a [Flags] SDK value converts bit by bit, zero
 * gives the zero member, and a plain member maps through its attribute.
 */
using Lantedor.IntrusionDetection.Common.Enumerations;
using Lantedor.Sdk.Intrusion.Enumerations;
using Lantedor.Synergis.Common.Enumerations;
using Xunit;

namespace Lantedor.Sdk.Intrusion.Tests
{
    public class EnumerationConverterTests
    {
        [Fact]
        public void ConvertsFlagsBitByBit()
        {
            // In the host stub's numbering the expected value is 2 | 1 = 3, built only from the
            // bits set in the SDK value.
            var host = EnumerationConverter<UnitCommunicationCapabilities>.Convert(
                IntrusionUnitCommunicationCapabilities.SupportIPv4 | IntrusionUnitCommunicationCapabilities.SupportSerial);

            Assert.Equal(UnitCommunicationCapabilities.SupportIPv4 | UnitCommunicationCapabilities.SupportSerial, host);
            Assert.Equal(UnitCommunicationCapabilities.Unknown,
                EnumerationConverter<UnitCommunicationCapabilities>.Convert(IntrusionUnitCommunicationCapabilities.Unknown));
        }

        [Fact]
        public void ConvertsAMemberByItsAttribute()
        {
            // Error and Failure have different names, so only the attribute can link them.
            Assert.Equal(Result.Failure, EnumerationConverter<Result>.Convert(UnitDiagnosticResult.Error));
        }
    }
}
