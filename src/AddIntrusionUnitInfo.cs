/*
 * A read-only SDK view over the host's unit-creation settings. It converts the endpoint type and
 * hides whichever address does not match it.
 */
using System.Net;
using Lantedor.Sdk.Intrusion.Enumerations;
using Lantedor.Synergis.Routables.Actions.Unit;

namespace Lantedor.Sdk.Intrusion
{
    /// <summary>
    /// Configuration used to create Intrusion unit.
    /// </summary>
    public class AddIntrusionUnitInfo
    {
        private readonly Synergis.Routables.Actions.Unit.AddIntrusionUnitInfo m_internalInstance;

        public UnitEndPointType CommunicationType => EnumerationConverter<UnitEndPointType>.Convert(m_internalInstance.EndPointType);

        /// <summary>
        /// The serial port is returned for Serial or the default type, and null otherwise, so with
        /// IP it is null while IpEndPoint gives the endpoint. IpEndPoint follows the same rule for
        /// IP, so under the default type both come through.
        /// </summary>
        public string SerialPort => CommunicationType == UnitEndPointType.Serial || CommunicationType == default(UnitEndPointType)
            ? m_internalInstance.SerialPort
            : null;

        public string ExtraSettings => m_internalInstance.Settings;

        public IPEndPoint IpEndPoint => CommunicationType == UnitEndPointType.IP || CommunicationType == default(UnitEndPointType)
            ? m_internalInstance.UnitEndpoint
            : null;

        public string Product => m_internalInstance.Product;

        internal AddIntrusionUnitInfo(Synergis.Routables.Actions.Unit.AddIntrusionUnitInfo synergisSettings)
        {
            m_internalInstance = synergisSettings;
        }
    }
}
