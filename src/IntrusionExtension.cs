using System;
using System.Collections.Generic;
using Lantedor.IntrusionDetection.Common.Enumerations;
using Lantedor.IntrusionDetection.Interfaces;
using Lantedor.Platform.Interfaces.UnitDiscovery;
using Lantedor.Sdk.Actions;
using Lantedor.Sdk.Intrusion.Adapters;
using Lantedor.Sdk.Intrusion.Controls;
using Lantedor.Sdk.Intrusion.Enumerations;
using Lantedor.Sdk.Intrusion.Interfaces;
using Lantedor.Sdk.Workspace;
using Lantedor.Synergis.Common.Interfaces.Unit;
using Lantedor.Synergis.Routables.Actions.Unit;

namespace Lantedor.Sdk.Intrusion
{
    /// <summary>
    /// Base class a third party derives from to add intrusion panels. The host never uses it
    /// directly; it goes through the adapters returned by AsIntrusionUnitExtension and
    /// AsManufacturer.
    /// </summary>
    public abstract class IntrusionExtension
    {
        /// <summary>
        /// Both adapters are built lazily, once per extension instance, so the host always receives
        /// the same adapter objects and any control caches inside them live as long as the
        /// extension.
        /// </summary>
        private readonly Lazy<IIntrusionUnitExtension> m_lazyExtension;
        private readonly Lazy<IManufacturer> m_lazyManufacturer;

        public abstract Guid ExtensionId { get; }

        public abstract System.Windows.Media.ImageSource Icon { get; }

        public abstract bool IsVisible { get; }

        public abstract string Name { get; }

        public abstract List<string> Products { get; }

        /// <summary>
        /// Method to define the communication capabilities of the given product.
        /// </summary>
        /// <returns>The communication capabilities of the given product.</returns>
        public abstract IntrusionUnitCommunicationCapabilities GetCommunicationCapabilities(string product);

        public abstract void Initialize(Workspace.Workspace workspace);

        protected IntrusionExtension()
        {
            // The lambdas capture this, so the adapters only call abstract members when first
            // requested, after the derived constructor has run.
            m_lazyExtension = new Lazy<IIntrusionUnitExtension>(() => new ExtensionAdapter(this));
            m_lazyManufacturer = new Lazy<IManufacturer>(() => new ManufacturerAdapter(this));
        }

        internal IIntrusionUnitExtension AsIntrusionUnitExtension()
        {
            return m_lazyExtension.Value;
        }

        internal IManufacturer AsManufacturer()
        {
            return m_lazyManufacturer.Value;
        }

        /// <summary>
        /// Build a configuration user control
        /// </summary>
        /// <returns>A custom user control for configuration of IO options</returns>
        public virtual XmlSettingsControl BuildExtensionConfigurationControl()
        {
            return null;
        }

        /// <summary>
        /// Build a IntrusionAreaWizard user control
        /// </summary>
        /// <param name="product">The product for which we want a control</param>
        /// <returns>A custom user control for the intrusion area wizard</returns>
        public virtual XmlSettingsControl BuildIntrusionAreaWizardControl(string product)
        {
            return null;
        }

        /// <summary>
        /// Build a ManualUnitEnrollment user control
        /// </summary>
        /// <param name="product">The product for which we want a control</param>
        /// <returns>A custom user control for manual enrollment of units</returns>
        public virtual XmlSettingsControl BuildUnitEnrollmentControl(string product)
        {
            return null;
        }

        /// <summary>
        /// Build a Input user control
        /// </summary>
        /// <param name="product">The product for which we want a control</param>
        /// <returns>A custom user control for configuration of Input options</returns>
        public virtual XmlMultiSettingsControl BuildInputControl(string product)
        {
            // Falls back to the obsolete parameterless builder so extensions that only override
            // GetInputControl keep working. Overriding this method bypasses that fallback.
            return GetInputControl();
        }

        /// <summary>
        /// Build a input user control
        /// </summary>
        /// <returns>A custom user control for configuration of input options</returns>
        [Obsolete("Use 'XmlMultiSettingsControl BuildInputControl(string product)' instead")]
        public virtual XmlMultiSettingsControl GetInputControl()
        {
            return null;
        }

        /// <summary>
        /// Build a Output user control
        /// </summary>
        /// <param name="product">The product for which we want a control</param>
        /// <returns>A custom user control for configuration of Output options</returns>
        public virtual XmlMultiSettingsControl BuildOutputControl(string product)
        {
            // Same fallback as BuildInputControl, for outputs.
            return GetOutputControl();
        }

        /// <summary>
        /// Build a output user control
        /// </summary>
        /// <returns>A custom user control for configuration of output options</returns>
        [Obsolete("Use 'XmlMultiSettingsControl BuildOutputControl(string product)' instead")]
        public virtual XmlMultiSettingsControl GetOutputControl()
        {
            return null;
        }

        /// <summary>
        /// Build a staging control
        /// </summary>
        /// <param name="product">The product for which we want a control</param>
        /// <returns>A custom user control for firmware deployment</returns>
        public virtual XmlSettingsControl BuildStagingControl(string product)
        {
            return null;
        }

        /// <summary>
        /// Method to generate a unit name
        /// By default uses IP Address, serial port and product name, depending on the communication type
        /// </summary>
        /// <param name="configuration">the configuration used to generate the name from</param>
        public virtual string GenerateUnitName(AddIntrusionUnitInfo configuration)
        {
            // An empty or null product falls back to the extension name, so the name is never
            // built from an empty product.
            var productName = string.IsNullOrEmpty(configuration.Product) ? Name : configuration.Product;

            switch (configuration.CommunicationType)
            {
                case UnitEndPointType.IP:
                    return $"{productName} {configuration.IpEndPoint}";
                case UnitEndPointType.Serial:
                    // Product and port are separated by a space, so "P1" on COM3 gives "P1 COM3".
                    return $"{productName} {configuration.SerialPort}";
                default:
                {
                    // Any other type uses the endpoint when one is present, else only the product
                    // name.
                    return configuration.IpEndPoint != null ? $"{productName} {configuration.IpEndPoint}" : productName;
                }
            }
        }
    }
}
