using System;
using System.Windows.Controls;
using System.Xml.Linq;

namespace Lantedor.Sdk.Intrusion.Controls
{
    /// <summary>
    /// Base class for a user control that is used to configure a part of a module.
    /// </summary>
    public abstract class XmlSettingsControl : UserControl
    {
        /// <summary>
        /// Returns true whether or not the user inputted settings are valid.
        /// </summary>
        public abstract bool IsValid { get; }

        /// <summary>
        /// Occurs when some user data is modified inside the control.
        /// </summary>
        public abstract event EventHandler Modified;

        /// <summary>
        /// Used by the host to get a new serialized string that represents the state of user inputted values.
        /// </summary>
        public abstract XElement GetSettings();

        /// <summary>
        /// Used by the host to give a new serialized string that can make the configuration user control load the previous state.
        /// </summary>
        /// <param name="settings">A serialized string that represents user inputted values.</param>
        public abstract void SetSettings(XElement settings);
    }
}
