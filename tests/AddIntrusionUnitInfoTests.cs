/*
 * Checks that the SDK's AddIntrusionUnitInfo wraps a host info. The type is converted, and Product
 * and Settings come through as Product and ExtraSettings. For IP the serial port is hidden, for
 * Serial the IP endpoint is hidden, and for Unknown both are shown.
 */
using System.Net;
using Lantedor.Sdk.Intrusion.Enumerations;
using Xunit;
using HostEndPointType = Lantedor.Synergis.Routables.Actions.UnitEndPointType;
using HostInfo = Lantedor.Synergis.Routables.Actions.Unit.AddIntrusionUnitInfo;

namespace Lantedor.Sdk.Intrusion.Tests
{
    public class AddIntrusionUnitInfoTests
    {
        [Theory]
        [InlineData(HostEndPointType.IP, UnitEndPointType.IP, false, true)]
        [InlineData(HostEndPointType.Serial, UnitEndPointType.Serial, true, false)]
        [InlineData(HostEndPointType.Unknown, UnitEndPointType.Unknown, true, true)]
        public void WrapsTheHostInfo(HostEndPointType hostType, UnitEndPointType expectedType, bool showsSerialPort, bool showsIpEndPoint)
        {
            var endPoint = new IPEndPoint(IPAddress.Loopback, 3001);
            // Both the serial port and the endpoint are filled in every case, so a null in the
            // assertions can only come from the wrapper hiding it.
            var info = new AddIntrusionUnitInfo(new HostInfo
            {
                EndPointType = hostType,
                SerialPort = "COM3",
                UnitEndpoint = endPoint,
                Product = "P1",
                Settings = "<extra />",
            });

            Assert.Equal(expectedType, info.CommunicationType);
            Assert.Equal(showsSerialPort ? "COM3" : null, info.SerialPort);
            // IPEndPoint equality compares address and port, so this checks the value rather than
            // the instance.
            Assert.Equal(showsIpEndPoint ? endPoint : null, info.IpEndPoint);
            Assert.Equal("P1", info.Product);
            Assert.Equal("<extra />", info.ExtraSettings);
        }
    }
}
