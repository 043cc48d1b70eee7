/*
 * Adds the enrollment-specific members to the settings adapter by reading them from the wrapped
 * control when it is an IntrusionUnitEnrollmentControl. For any other control it returns the
 * defaults that base class declares: null labels, an empty port list and selectable IP ports.
 */
using System.Collections.Generic;
using Lantedor.IntrusionDetection.Interfaces;
using Lantedor.Sdk.Intrusion.Controls;

namespace Lantedor.Sdk.Intrusion.Adapters
{
    internal class IntrusionUnitEnrollmentControlAdapter : XSettingsControlAdapter, IIntrusionUnitEnrollmentControl
    {
        public IntrusionUnitEnrollmentControlAdapter(XmlSettingsControl sdkControl) : base(sdkControl) { }

        public string ComPortLabel => (m_sdkControl as IntrusionUnitEnrollmentControl)?.ComPortLabel;
        public IEnumerable<int> ExcludedIpPorts => (m_sdkControl as IntrusionUnitEnrollmentControl)?.ExcludedIpPorts ?? new List<int>(0);
        public string IpPortLabel => (m_sdkControl as IntrusionUnitEnrollmentControl)?.IpPortLabel;
        public bool IsIpPortSelectable => (m_sdkControl as IntrusionUnitEnrollmentControl)?.IsIpPortSelectable ?? true;
    }
}
