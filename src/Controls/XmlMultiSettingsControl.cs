using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Xml.Linq;

namespace Lantedor.Sdk.Intrusion.Controls
{
    /// <summary>
    /// Base class for a user control that is used to configure a part of a module.
    /// </summary>
    public abstract class XmlMultiSettingsControl : UserControl
    {
        /// <summary>
        /// Returns true whether or not the user inputted settings are valid.
        /// </summary>
        public abstract bool IsValid { get; protected set; }

        /// <summary>
        /// Occurs when some user data is modified inside the control.
        /// </summary>
        public abstract event EventHandler Modified;

        /// <summary>
        /// Used by the host to get a new serialized string that represents the state of user inputted values.
        /// </summary>
        /// <returns>An array of xml strings, one for each input/output the control supports</returns>
        public abstract IList<XElement> GetSettings();

        /// <summary>
        /// Used by the host to give a new serialized string that can make the configuration user control load the previous state.
        /// </summary>
        /// <param name="settings">An array of xml strings, one for each input/output the control supports</param>
        public abstract void SetSettings(IList<XElement> settings);
    }
}
