// Stand-in for the host platform: the unit configuration interface, the host's enumerations, its
// enrollment info and its event helper.
using System;
using System.Net;
using System.Windows.Controls;
using Lantedor.Epsilon.Common.Interfaces.Workspace;

namespace Lantedor.Synergis.Common.Interfaces.Unit
{
    public interface IUnitExtensionConfiguration : IDisposable
    {
        UserControl Control { get; }

        bool IsDisposed { get; }

        string SpecificXml { get; set; }

        event EventHandler Modified;

        string CreateDefaultConfiguration();

        void Initialize(IWorkspace workspace);
    }
}

namespace Lantedor.Synergis.Common.Enumerations
{
    public enum UnitType
    {
        Intrusion = 4,
    }

    /// <summary>
    /// The host's own numbering, unlike the SDK's UnitDiagnosticResult.
    /// </summary>
    public enum Result
    {
        Failure = 0,
        Success = 1,
        Warning = 2,
    }
}

namespace Lantedor.Synergis.Routables.Actions
{
    /// <summary>
    /// The host's own numbering, unlike the SDK's UnitEndPointType.
    /// </summary>
    public enum UnitEndPointType
    {
        Unknown = 0,
        Serial = 1,
        IP = 2,
    }
}

namespace Lantedor.Synergis.Routables.Actions.Unit
{
    /// <summary>
    /// The enrollment info that the host fills and the SDK wraps.
    /// </summary>
    public class AddIntrusionUnitInfo
    {
        public UnitEndPointType EndPointType { get; set; }

        public string SerialPort { get; set; }

        public string Settings { get; set; }

        public IPEndPoint UnitEndpoint { get; set; }

        public string Product { get; set; }
    }
}

namespace System
{
    public static class EventHandlerExtensions
    {
        /// <summary>
        /// Invokes the handler when there is one.
        /// </summary>
        public static void Raise(this EventHandler handler, object sender, EventArgs e)
        {
            handler?.Invoke(sender, e);
        }
    }
}
