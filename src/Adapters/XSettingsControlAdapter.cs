/*
 * Wraps an SDK XmlSettingsControl so the host can display it and treat it both as a settings
 * control and as a manual add-unit control. Settings, validity and Modified go straight to the
 * wrapped control.
 */
using System;
using System.Windows.Controls;
using System.Xml.Linq;
using Lantedor.IntrusionDetection.Interfaces;
using Lantedor.Platform.Interfaces.UnitDiscovery;
using Lantedor.Sdk.Intrusion.Controls;

namespace Lantedor.Sdk.Intrusion.Adapters
{
    internal class XSettingsControlAdapter : ContentControl, IXSettingsControl, IManualAddUnitControl
    {
        /// <summary>
        /// Protected so IntrusionUnitEnrollmentControlAdapter can cast it to read the enrollment
        /// members.
        /// </summary>
        protected readonly XmlSettingsControl m_sdkControl;

        public XSettingsControlAdapter(XmlSettingsControl sdkControl)
        {
            m_sdkControl = sdkControl;
            Content = m_sdkControl;
        }

        /// <summary>
        /// Add and remove are forwarded, so handlers run with the SDK control as sender.
        /// </summary>
        public event EventHandler Modified
        {
            add
            {
                m_sdkControl.Modified += value;
            }

            remove
            {
                m_sdkControl.Modified -= value;
            }
        }

        public bool IsValid => m_sdkControl.IsValid;

        public XElement Settings
        {
            get
            {
                return m_sdkControl.GetSettings();
            }

            set
            {
                m_sdkControl.SetSettings(value);
            }
        }
    }
}
