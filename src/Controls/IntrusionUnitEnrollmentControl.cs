using System.Collections.Generic;
using System.Windows.Controls;

namespace Lantedor.Sdk.Intrusion.Controls
{
    /// <summary>
    /// Base class for a user control that is used as an additional UI to customize unit enrollment.
    /// </summary>
    public abstract class IntrusionUnitEnrollmentControl : XmlSettingsControl
    {
        /// <summary>
        /// Null label and port values let the host use its own defaults.
        /// </summary>
        public virtual string ComPortLabel => default(string);
        /// <summary>
        /// An empty list, rather than null, means no IP ports are excluded.
        /// </summary>
        public virtual IEnumerable<int> ExcludedIpPorts { get; } = new List<int>(0);
        public virtual string IpPortLabel => default(string);
        /// <summary>
        /// IP port selection is enabled unless a subclass turns it off.
        /// </summary>
        public virtual bool IsIpPortSelectable => true;
    }
}
