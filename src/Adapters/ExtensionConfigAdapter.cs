/*
 * Presents an SDK XmlSettingsControl as the host's extension configuration. It converts the
 * control's XElement settings to and from the SpecificXml string, and re-raises the control's
 * Modified event with this adapter as sender. The constructor subscribes to the control and
 * Dispose unsubscribes, so the two must be paired for the control to stop referencing the adapter.
 */
using System;
using System.Windows.Controls;
using Lantedor.Epsilon.Common.Interfaces.Workspace;
using Lantedor.Sdk.Intrusion.Controls;
using Lantedor.Synergis.Common.Interfaces.Unit;

namespace Lantedor.Sdk.Intrusion.Adapters
{
    internal class ExtensionConfigAdapter : IUnitExtensionConfiguration
    {
        private readonly XmlSettingsControl m_control;

        private bool m_isDisposed;

        public UserControl Control => m_control;

        public virtual bool IsDisposed => m_isDisposed;

        public string SpecificXml
        {
            get
            {
                // This reads as an empty string, not null, when the control or its settings are
                // null.
                var xml = m_control?.GetSettings();

                return xml == null ? string.Empty : xml.ToString();
            }

            set
            {
                // Null stays null. Any other text must be well-formed XML, or XElement.Parse
                // throws before the control is touched.
                var xml = value == null ? null : System.Xml.Linq.XElement.Parse(value);

                m_control.SetSettings(xml);
            }
        }

        public event EventHandler Modified;

        public ExtensionConfigAdapter(XmlSettingsControl control)
        {
            m_control = control;
            m_control.Modified += OnSdkControlModified;
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (m_isDisposed)
            {
                return;
            }

            // Unhooking runs only on an explicit Dispose; the finalizer path skips it because the
            // control may already have been finalized.
            if (disposing)
            {
                m_control.Modified -= OnSdkControlModified;

                (m_control as IDisposable)?.Dispose();
            }

            m_isDisposed = true;
        }

        ~ExtensionConfigAdapter()
        {
            Dispose(disposing: false);
        }

        public string CreateDefaultConfiguration()
        {
            return null;
        }

        public void Initialize(IWorkspace workspace)
        {
           
        }
       
        private void OnSdkControlModified(object sender, EventArgs e)
        {
            Modified.Raise(this, e);
        }
    }
}
