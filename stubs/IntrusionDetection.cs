// Stand-in for the host platform: the intrusion detection interfaces and controls that the SDK's
// configuration side adapts to.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Linq;
using Lantedor.Epsilon.Common.Interfaces.Workspace;
using Lantedor.IntrusionDetection.Common.Enumerations;
using Lantedor.Platform.Interfaces.UnitDiscovery;
using Lantedor.Synergis.Common.Enumerations;
using Lantedor.Synergis.Common.Interfaces.Unit;

namespace Lantedor.IntrusionDetection.Common.Enumerations
{
    /// <summary>
    /// The host's own numbering, unlike the SDK's, so only the converter maps the two.
    /// </summary>
    [Flags]
    public enum UnitCommunicationCapabilities
    {
        Unknown = 0,
        SupportSerial = 1,
        SupportIPv4 = 2,
        SupportIPv6 = 4,
    }
}

namespace Lantedor.IntrusionDetection.Interfaces
{
    public interface IIntrusionUnitExtension : IDisposable
    {
        IUnitExtensionConfiguration Configuration { get; }

        IDiscoverable Discovery { get; }

        ImageSource Icon { get; }

        Guid Id { get; }

        bool IsLegacyExtension { get; }

        bool IsVisible { get; }

        IManufacturer Manufacturer { get; }

        string Name { get; }

        Dictionary<string, IDiscoverable> ProductDiscoveries { get; }

        UserControl PropertyPage { get; }

        bool SupportsMultipleInstances { get; }

        UnitType Type { get; }

        void AddDriverXmlConfiguration(string driverXmlConfiguration);

        void AddProductInfo(IProductInfo productInfo);

        bool CreateDiscovery(string extensionName, Guid extensionGuid, string manufacturer, string productName, string initializationData, string discoveryName);

        UnitCommunicationCapabilities GetCommunicationCapabilities(string manufacturer, string product);

        IDiscoverable GetDiscovery(string productName);

        IXSettingsControl GetIntrusionAreaWizardControl(string manufacturer, string product);

        IXSettingsControl GetStagingControl(string manufacturer, string product);

        IXMultiSettingsControl GetInputControl(string manufacturer, string product);

        bool Initialize();

        IXMultiSettingsControl GetOutputControl(string manufacturer, string product);

        IManualAddUnitControl GetManualAddUnitUserControl(string manufacturer, string productName);

        UIElement GetMetadataControl(IWorkspace workspace, Guid unitGuid);

        string UpdateFieldsInXmlConfig(string xmlConfig, IManualAddUnitControl manualAddUnit);
    }

    public interface IXSettingsControl
    {
        event EventHandler Modified;

        bool IsValid { get; }

        XElement Settings { get; set; }
    }

    public interface IXMultiSettingsControl
    {
        event EventHandler Modified;

        bool IsValid { get; }

        IList<XElement> Settings { get; set; }
    }

    public interface IIntrusionUnitEnrollmentControl
    {
        string ComPortLabel { get; }

        IEnumerable<int> ExcludedIpPorts { get; }

        string IpPortLabel { get; }

        bool IsIpPortSelectable { get; }
    }
}

namespace Lantedor.IntrusionDetection.Windows.Controls
{
    /// <summary>
    /// Plain stand-in for the host's unit identity page: it shows nothing.
    /// </summary>
    public class IntrusionUnitIdentityControl : UserControl
    {
        public void Initialize(IWorkspace workspace, Guid unitGuid)
        {
        }
    }
}
