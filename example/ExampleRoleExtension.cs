/*
 * A minimal role extension and driver pair that connects to nothing. The extension builds a new
 * ExampleDriver from each enrollment info, and the driver's diagnosis only reports what that info
 * holds. The extension keeps no info per unit, so a unit can get a driver only through
 * CreateDriver, with its info at hand.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Lantedor.Sdk.Intrusion.Enumerations;

namespace Lantedor.Sdk.Intrusion.Example
{
    /// <summary>
    /// The smallest third-party role extension: its driver reports on the enrollment info it was
    /// created with, and it connects to nothing.
    /// </summary>
    internal class ExampleRoleExtension : IntrusionRoleExtension
    {
        public override Guid ExtensionId { get; } = new Guid("6f1d2c3b-4a5e-4f60-8a7b-9c0d1e2f3a4b");

        public override Task<IntrusionUnitDriver> CreateDriver(AddIntrusionUnitInfo addUnitInfo)
        {
            // Each call builds a fresh driver with no caching, and passes ExtensionId so that the
            // driver reports the same Guid as its extension.
            return Task.FromResult<IntrusionUnitDriver>(new ExampleDriver(ExtensionId, addUnitInfo));
        }

        public override Task<IntrusionUnitDriver> RecreateDriver(Guid unitGuid)
        {
            // The extension holds nothing that maps a unit Guid back to enrollment info, so any
            // caller that asks for a rebuilt driver gets NotSupportedException.
            throw new NotSupportedException(nameof(RecreateDriver));
        }

        /// <summary>
        /// Opens no connection: the unit is reachable when the info names an endpoint or a port.
        /// </summary>
        public override Task<bool> TestUnitConnection(AddIntrusionUnitInfo addUnitInfo, CancellationToken ct)
        {
            // This does not look at CommunicationType, and it finishes at once, so the
            // cancellation token is never observed.
            return Task.FromResult(addUnitInfo.IpEndPoint != null || addUnitInfo.SerialPort != null);
        }
    }

    internal class ExampleDriver : IntrusionUnitDriver
    {
        private readonly AddIntrusionUnitInfo m_addUnitInfo;

        public override Guid ExtensionId { get; }

        public ExampleDriver(Guid extensionId, AddIntrusionUnitInfo addUnitInfo)
        {
            ExtensionId = extensionId;
            m_addUnitInfo = addUnitInfo;
        }

        public override Task<IList<IntrusionUnitDiagnosticItem>> DiagnoseUnit()
        {
            var endPoint = m_addUnitInfo.CommunicationType switch
            {
                UnitEndPointType.IP => new IntrusionUnitDiagnosticItem("IP endpoint", UnitDiagnosticResult.Success, $"{m_addUnitInfo.IpEndPoint}"),
                UnitEndPointType.Serial => new IntrusionUnitDiagnosticItem("Serial port", UnitDiagnosticResult.Success, m_addUnitInfo.SerialPort),
                _ => new IntrusionUnitDiagnosticItem("Endpoint", UnitDiagnosticResult.Warning, $"unknown type; IP {m_addUnitInfo.IpEndPoint}, serial {m_addUnitInfo.SerialPort}"),
            };

            // The list always holds three items in this order: endpoint, product, extra settings.
            // A missing product is an Error, while missing extra settings are only a Warning. The
            // variable is typed IList so that Task.FromResult yields the Task<IList<...>> that the
            // override returns.
            IList<IntrusionUnitDiagnosticItem> items = new List<IntrusionUnitDiagnosticItem>
            {
                endPoint,
                string.IsNullOrEmpty(m_addUnitInfo.Product)
                    ? new IntrusionUnitDiagnosticItem("Product", UnitDiagnosticResult.Error, "none given")
                    : new IntrusionUnitDiagnosticItem("Product", UnitDiagnosticResult.Success, m_addUnitInfo.Product),
                string.IsNullOrEmpty(m_addUnitInfo.ExtraSettings)
                    ? new IntrusionUnitDiagnosticItem("Extra settings", UnitDiagnosticResult.Warning, "none given")
                    : new IntrusionUnitDiagnosticItem("Extra settings", UnitDiagnosticResult.Success, m_addUnitInfo.ExtraSettings),
            };

            return Task.FromResult(items);
        }

        /// <summary>
        /// The example panel accepts every action.
        /// </summary>
        public override Task<bool> ExecuteAction(Actions.Action action)
        {
            // The action is never inspected, so even a null action gives true.
            return Task.FromResult(true);
        }
    }
}
