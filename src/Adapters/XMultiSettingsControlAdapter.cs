/*
 * Wraps an SDK XmlMultiSettingsControl so the host can display it as content and reach its list of
 * per-item XML settings, its validity and its Modified event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Xml.Linq;
using Lantedor.IntrusionDetection.Interfaces;
using Lantedor.Sdk.Intrusion.Controls;

namespace Lantedor.Sdk.Intrusion.Adapters
{
    internal class XMultiSettingsControlAdapter : ContentControl, IXMultiSettingsControl
    {
        private readonly XmlMultiSettingsControl m_sdkControl;

        public XMultiSettingsControlAdapter(XmlMultiSettingsControl sdkControl)
        {
            m_sdkControl = sdkControl;
            // Setting Content places the SDK control inside this adapter, so hosting the adapter
            // displays it.
            Content = m_sdkControl;
        }

        /// <summary>
        /// Handlers are attached to the SDK control itself, so the sender they receive is that
        /// control, not this adapter.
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

        public IList<XElement> Settings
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

        public bool IsValid => m_sdkControl.IsValid;
    }
}
