/*
 * Event data pairing an extension id with its settings string, both fixed at construction.
 */
using System;

namespace Lantedor.Sdk.Intrusion.Interfaces
{
    public class ExtensionSettingsEventArgs : EventArgs
    {
        public Guid Extension { get; private set; }

        public string Settings { get; private set; }

        public ExtensionSettingsEventArgs(Guid extension, string settings)
        {
            Extension = extension;
            Settings = settings;
        }
    }
}
