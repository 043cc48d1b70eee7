/*
 * Exposes an SDK IntrusionExtension to the host as an IIntrusionUnitExtension. Identity properties
 * pass straight through, and each SDK-built control is wrapped in a host-facing adapter. The
 * configuration control is built once, on the first read of Configuration. Per-product controls
 * are built on first request and then cached by product name, so later calls return the same
 * adapter instance. Discovery members report nothing, and the driver XML and product info
 * registration methods throw NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Lantedor.Epsilon.Common.Interfaces.Workspace;
using Lantedor.IntrusionDetection.Common.Enumerations;
using Lantedor.IntrusionDetection.Interfaces;
using Lantedor.IntrusionDetection.Windows.Controls;
using Lantedor.Platform.Interfaces.UnitDiscovery;
using Lantedor.Sdk.Intrusion.Controls;
using Lantedor.Synergis.Common.Interfaces.Unit;

namespace Lantedor.Sdk.Intrusion.Adapters
{
    internal class ExtensionAdapter : IIntrusionUnitExtension
    {
        private readonly IntrusionExtension m_sdkExtension;

        /// <summary>
        /// These caches are keyed by product name only. The manufacturer argument of the Get
        /// methods plays no part in lookup, so each product gets one control per adapter instance.
        /// </summary>
        private readonly Dictionary<string, IXSettingsControl> m_cachedAreaWizardControls =
            new Dictionary<string, IXSettingsControl>();

        private readonly Dictionary<string, IXSettingsControl> m_cachedStagingControls =
            new Dictionary<string, IXSettingsControl>();

        private readonly Dictionary<string, IXMultiSettingsControl> m_cachedInputControls =
            new Dictionary<string, IXMultiSettingsControl>();

        private readonly Dictionary<string, IXMultiSettingsControl> m_cachedOutputControls =
            new Dictionary<string, IXMultiSettingsControl>();

        private readonly Dictionary<string, IManualAddUnitControl> m_cachedAddUnitControls =
            new Dictionary<string, IManualAddUnitControl>();

        /// <summary>
        /// Lazy stores whatever the factory returns, including null, so an extension without a
        /// configuration control is asked only once.
        /// </summary>
        private readonly Lazy<IUnitExtensionConfiguration> m_lazyConfigCtl;

        public IUnitExtensionConfiguration Configuration => m_lazyConfigCtl.Value;

        public IDiscoverable Discovery => null;

        public ImageSource Icon => m_sdkExtension.Icon;

        public Guid Id => m_sdkExtension.ExtensionId;

        public bool IsLegacyExtension => false;

        public bool IsVisible => m_sdkExtension.IsVisible;

        public IManufacturer Manufacturer => m_sdkExtension.AsManufacturer();

        public string Name => m_sdkExtension.Name;

        /// <summary>
        /// A new empty dictionary is built on every read, so entries a caller adds are lost.
        /// </summary>
        public Dictionary<string, IDiscoverable> ProductDiscoveries => new Dictionary<string, IDiscoverable>();

        public UserControl PropertyPage => null;

        public bool SupportsMultipleInstances => false;

        public Synergis.Common.Enumerations.UnitType Type => Synergis.Common.Enumerations.UnitType.Intrusion;

        public ExtensionAdapter(IntrusionExtension sdkExtension)
        {
            m_sdkExtension = sdkExtension;
            m_lazyConfigCtl = new Lazy<IUnitExtensionConfiguration>(() =>
            {
                var control = m_sdkExtension.BuildExtensionConfigurationControl();

                return control == null ? null : new ExtensionConfigAdapter(control);
            });
        }

        /// <summary>
        /// The SDK extension is disposed only when it implements IDisposable.
        /// </summary>
        public void Dispose()
        {
            (m_sdkExtension as IDisposable)?.Dispose();
        }

        public void AddDriverXmlConfiguration(string driverXmlConfiguration)
        {
            throw new NotImplementedException(nameof(AddDriverXmlConfiguration));
        }

        public void AddProductInfo(IProductInfo productInfo)
        {
            throw new NotImplementedException(nameof(AddProductInfo));
        }

        public bool CreateDiscovery(string extensionName, Guid extensionGuid, string manufacturer, string productName, string initializationData, string discoveryName)
        {
            return false;
        }

        public UnitCommunicationCapabilities GetCommunicationCapabilities(string manufacturer, string product)
        {
            // The SDK flags for the product are converted to the host enumeration by
            // EnumerationConverter; the manufacturer argument is not passed on.
            return EnumerationConverter<UnitCommunicationCapabilities>.Convert(m_sdkExtension.GetCommunicationCapabilities(product));
        }

        public IDiscoverable GetDiscovery(string productName)
        {
            // ProductDiscoveries is always a fresh empty dictionary, so this returns null for any
            // product name.
            return ProductDiscoveries != null && ProductDiscoveries.TryGetValue(productName, out var found)
                ? found
                : null;
        }

        public IXSettingsControl GetIntrusionAreaWizardControl(string manufacturer, string product)
        {
            // On a cache hit, the same adapter and wrapped SDK control come back without calling
            // the builder again.
            if (m_cachedAreaWizardControls.TryGetValue(product, out var cached))
            {
                return cached;
            }

            var control = m_sdkExtension.BuildIntrusionAreaWizardControl(product);

            // Null results are not cached, so the SDK builder runs again on the next request for
            // the same product.
            if (control == null)
            {
                return null;
            }

            cached = new XSettingsControlAdapter(control);
            // The lookup above missed for this product, so Add meets no existing key.
            m_cachedAreaWizardControls.Add(product, cached);

            return cached;
        }

        public IXSettingsControl GetStagingControl(string manufacturer, string product)
        {
            if (m_cachedStagingControls.TryGetValue(product, out var cached))
            {
                return cached;
            }

            var control = m_sdkExtension.BuildStagingControl(product);

            if (control == null)
            {
                return null;
            }

            cached = new XSettingsControlAdapter(control);
            m_cachedStagingControls.Add(product, cached);

            return cached;
        }

        public IXMultiSettingsControl GetInputControl(string manufacturer, string product)
        {
            if (m_cachedInputControls.TryGetValue(product, out var cached))
            {
                return cached;
            }

            var control = m_sdkExtension.BuildInputControl(product);

            if (control == null)
            {
                return null;
            }

            cached = new XMultiSettingsControlAdapter(control);
            m_cachedInputControls.Add(product, cached);

            return cached;
        }

        public bool Initialize()
        {
            return true;
        }

        public IXMultiSettingsControl GetOutputControl(string manufacturer, string product)
        {
            if (m_cachedOutputControls.TryGetValue(product, out var cached))
            {
                return cached;
            }

            var control = m_sdkExtension.BuildOutputControl(product);

            if (control == null)
            {
                return null;
            }

            cached = new XMultiSettingsControlAdapter(control);
            m_cachedOutputControls.Add(product, cached);

            return cached;
        }

        public IManualAddUnitControl GetManualAddUnitUserControl(string manufacturer, string productName)
        {
            if (m_cachedAddUnitControls.TryGetValue(productName, out var cached))
            {
                return cached;
            }

            var control = m_sdkExtension.BuildUnitEnrollmentControl(productName);

            if (control == null)
            {
                return null;
            }

            // The enrollment control is wrapped in IntrusionUnitEnrollmentControlAdapter even when
            // it is not an IntrusionUnitEnrollmentControl; in that case the adapter reports
            // default labels and ports.
            cached = new IntrusionUnitEnrollmentControlAdapter(control);
            m_cachedAddUnitControls.Add(productName, cached);

            return cached;
        }

        /// <summary>
        /// Unlike the other controls, a new identity control is built and initialized on every call
        /// and is not cached.
        /// </summary>
        public UIElement GetMetadataControl(IWorkspace workspace, Guid unitGuid)
        {
            var control = new IntrusionUnitIdentityControl();
            control.Initialize(workspace, unitGuid);
            return control;
        }

        public string UpdateFieldsInXmlConfig(string xmlConfig, IManualAddUnitControl manualAddUnit)
        {
            // Only settings-backed controls take part here, such as the adapters returned by
            // GetManualAddUnitUserControl. Any other control gets xmlConfig back unchanged.
            if (manualAddUnit is IXSettingsControl xControl)
            {
                // The XML is pushed into the control and read straight back, so the result is the
                // control's own serialization of it. Malformed XML makes XElement.Parse throw, and
                // null is passed to the control as null settings.
                xControl.Settings = xmlConfig == null ? null : System.Xml.Linq.XElement.Parse(xmlConfig);
                return xControl.Settings?.ToString();
            }

            return xmlConfig;
        }
    }
}
