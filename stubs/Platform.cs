// Stand-in for the host platform: the unit discovery interfaces of the host's configuration program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Media;
using Lantedor.Synergis.Common.Enumerations;

namespace Lantedor.Platform.Interfaces.UnitDiscovery
{
    public interface IManufacturer
    {
        string DefaultProduct { get; }

        IDictionary<Guid, IDiscoverable> Discoveries { get; }

        IList<Guid> Extensions { get; }

        ImageSource Icon { get; }

        bool IsActive { get; set; }

        string Name { get; }

        IDictionary<string, string> ProductDetails { get; }

        IDictionary<string, bool> ProductManualUnitSupport { get; }

        IDictionary<Guid, List<string>> Products { get; }

        UnitType TypeOfUnit { get; }

        IDictionary<string, string> UnitConfigurationFiles { get; }

        IDictionary<IDiscoverable, string> ProductDiscoveries { get; }

        string GetUnitXmlConfiguration(FileInfo configurationFile, string productName);

        string GetUnitXmlConfiguration(string productName);

        void MapDiscoveryToProduct(IDiscoverable discovery, string productName);
    }

    public interface IDiscoverable
    {
    }

    public interface IManualAddUnitControl
    {
    }

    public interface IProductInfo
    {
    }
}
