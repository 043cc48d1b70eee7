/*
 * Describes an SDK IntrusionExtension to the host as a manufacturer whose single extension id maps
 * to the extension's product list. Most collection properties are rebuilt on every read, so
 * changes made to a returned dictionary are not kept. ProductDiscoveries is the one map that
 * persists, filled through MapDiscoveryToProduct.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lantedor.Platform.Interfaces.UnitDiscovery;
using Lantedor.Synergis.Common.Enumerations;

namespace Lantedor.Sdk.Intrusion.Adapters
{
    internal class ManufacturerAdapter : IManufacturer
    {
        private readonly IntrusionExtension m_sdkExtension;

        /// <summary>
        /// Returns the first listed product, or null when Products is empty.
        /// </summary>
        public string DefaultProduct => m_sdkExtension.Products.FirstOrDefault();

        /// <summary>
        /// The value comes from ExtensionAdapter.Discovery, which is null.
        /// </summary>
        public IDictionary<Guid, IDiscoverable> Discoveries => new Dictionary<Guid, IDiscoverable>
        {
            { m_sdkExtension.ExtensionId, m_sdkExtension.AsIntrusionUnitExtension().Discovery }
        };

        public IList<Guid> Extensions => new[] { m_sdkExtension.ExtensionId };

        public System.Windows.Media.ImageSource Icon => m_sdkExtension.Icon;

        /// <summary>
        /// Always reports active; setting it throws NotSupportedException.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return true;
            }

            set
            {
                throw new NotSupportedException("Cannot control isActive for SDK extensions");
            }
        }

        public string Name => m_sdkExtension.Name;

        public IDictionary<string, string> ProductDetails => new Dictionary<string, string>();

        /// <summary>
        /// Every product is marked as supporting manual add, so products A and B give {A: true, B:
        /// true}. A name listed twice makes ToDictionary throw.
        /// </summary>
        public IDictionary<string, bool> ProductManualUnitSupport =>
            Products.Values.SelectMany(v => v).ToDictionary(v => v, v => true);

        public IDictionary<Guid, List<string>> Products => new Dictionary<Guid, List<string>>
        {
            { m_sdkExtension.ExtensionId, m_sdkExtension.Products }
        };

        public UnitType TypeOfUnit => UnitType.Intrusion;

        public IDictionary<string, string> UnitConfigurationFiles => new Dictionary<string, string>();

        /// <summary>
        /// Map between Product discovery object and product.
        /// </summary>
        public IDictionary<IDiscoverable, string> ProductDiscoveries { get; }

        public ManufacturerAdapter(IntrusionExtension sdkExtension)
        {
            m_sdkExtension = sdkExtension;
            ProductDiscoveries = new Dictionary<IDiscoverable, string>();
        }

        public string GetUnitXmlConfiguration(FileInfo configurationFile, string productName)
        {
            return null;
        }

        public string GetUnitXmlConfiguration(string productName)
        {
            return null;
        }

        /// <summary>
        /// Maps a product discovery to a product.
        /// </summary>
        /// <param name="discovery">The product discovery.</param>
        /// <param name="productName">The product name.</param>
        public void MapDiscoveryToProduct(IDiscoverable discovery, string productName)
        {
            // This uses indexer assignment, so mapping the same discovery again replaces its
            // product instead of throwing.
            ProductDiscoveries[discovery] = productName;
        }
    }
}
