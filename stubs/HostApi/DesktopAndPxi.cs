// Stands in for the host application's API, which can't be had here: only what the plug-in calls.
using System;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;

namespace NationalInstruments.Desktop.SystemModel
{
    /// <summary>
    /// Base kind of the modules that sit in a desktop computer.
    /// </summary>
    public class DesktopModuleKind
    {
    }

    /// <summary>
    /// The connector of the desktop slot that a desktop module sits in.
    /// </summary>
    public class DesktopConnectorDefinitionCatalogItem
    {
    }

    /// <summary>
    /// A desktop module's connector, which fits a desktop slot.
    /// </summary>
    public sealed class DesktopSlotConnectorInfo : IModuleConnectorInfo
    {
        public Type ConnectorCatalogItemType => typeof(DesktopConnectorDefinitionCatalogItem);
    }
}

namespace NationalInstruments.Pxi.SystemModel
{
    /// <summary>
    /// Base kind of the modules that sit in a PXI chassis.
    /// </summary>
    public class PxiModuleKind
    {
    }

    /// <summary>
    /// The connector of a PXI hybrid slot.
    /// </summary>
    public class PxiHybridConnectorCatalogItem
    {
    }

    /// <summary>
    /// The connector of a PXI Express peripheral slot.
    /// </summary>
    public class PxiePeripheralConnectorCatalogItem
    {
    }

    /// <summary>
    /// A PXI module's connector, which fits the slot connector named by <see cref="ConnectorCatalogItemType"/>.
    /// </summary>
    public sealed class PxiSlotConnectorInfo : IModuleConnectorInfo
    {
        internal PxiSlotConnectorInfo(Type connectorCatalogItemType)
        {
            ConnectorCatalogItemType = connectorCatalogItemType;
        }

        public Type ConnectorCatalogItemType { get; }
    }

    /// <summary>
    /// Builds the roots of PXI modules.
    /// </summary>
    public static class PxiCatalogItemBuilderExtensions
    {
        /// <summary>
        /// Builds the root of a module that fits a PXI hybrid slot.
        /// </summary>
        public static IProcess BuildPxi1Module(this ICatalogItemBuilder builder, KindName kind, string name, string catalogItemName)
        {
            return BuildModule(builder, kind, name, catalogItemName, typeof(PxiHybridConnectorCatalogItem));
        }

        /// <summary>
        /// Builds the root of a module that fits a PXI Express peripheral slot.
        /// </summary>
        public static IProcess BuildPxieModule(this ICatalogItemBuilder builder, KindName kind, string name, string catalogItemName)
        {
            return BuildModule(builder, kind, name, catalogItemName, typeof(PxiePeripheralConnectorCatalogItem));
        }

        private static IProcess BuildModule(ICatalogItemBuilder builder, KindName kind, string name, string catalogItemName, Type connectorCatalogItemType)
        {
            IModuleHighLevelHelper helper = builder.GetHighLevelHelper<IModuleHighLevelHelper>();
            IProcess root = helper.CreateRoot(kind, name, catalogItemName);
            helper.AddModuleConnector(root, new PxiSlotConnectorInfo(connectorCatalogItemType));
            return root;
        }
    }
}
