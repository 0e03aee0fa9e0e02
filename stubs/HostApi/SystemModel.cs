// Stands in for the host application's API, which can't be had here: only what the plug-in calls.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;

namespace NationalInstruments.SystemModel
{
    /// <summary>
    /// A hardware item of the host's catalog, which builds the model of the module it stands for.
    /// </summary>
    public interface ICatalogItemExport
    {
        void Build(ICatalogItemBuilder builder);
    }

    /// <summary>
    /// A catalog item whose module root is of the kind <typeparamref name="TKind"/>.
    /// </summary>
    public interface ICatalogItemExport<TKind> : ICatalogItemExport
    {
    }

    /// <summary>
    /// Exports a catalog item to the host's catalog.
    /// </summary>
    public sealed class ExportItemToCatalogAttribute : ExportAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExportItemToCatalogAttribute"/> class.
        /// </summary>
        public ExportItemToCatalogAttribute(Type catalogItemType) : base(typeof(ICatalogItemExport))
        {
            CatalogItemType = catalogItemType;
        }

        public Type CatalogItemType { get; }
    }

    /// <summary>
    /// A process of the system model, such as a module's root.
    /// </summary>
    public interface IProcess
    {
    }

    /// <summary>
    /// What a catalog item builds its model with.
    /// </summary>
    public interface ICatalogItemBuilder
    {
        void SetValue(IProcess process, string symbol, object value);

        T GetHighLevelHelper<T>() where T : class;
    }

    /// <summary>
    /// Builds the root of a module and its connectors.
    /// </summary>
    public interface IModuleHighLevelHelper
    {
        IProcess CreateRoot(KindName kind, string name, string catalogItemName, HardwareIdentifier.AccessoryType? accessoryType = null);

        void AddModuleConnector(IProcess root, IModuleConnectorInfo connector);
    }

    /// <summary>
    /// A connector of a module, which fits the connector that its catalog item type names.
    /// </summary>
    public interface IModuleConnectorInfo
    {
        Type ConnectorCatalogItemType { get; }
    }

    /// <summary>
    /// Identifies a piece of hardware.
    /// </summary>
    public static class HardwareIdentifier
    {
        /// <summary>
        /// What a piece of hardware is to the system that holds it.
        /// </summary>
        public enum AccessoryType
        {
            Device,
        }
    }

    /// <summary>
    /// The names of the values that hardware discovery reads from a module's root.
    /// </summary>
    public static class DiscoverySymbols
    {
        public const string SupportedResetModes = "SupportedResetModes";
        public const string SupportedSelfTestModes = "SupportedSelfTestModes";
        public const string SupportsSelfCalibration = "SupportsSelfCalibration";
    }

    /// <summary>
    /// How far the host can detect a piece of hardware.
    /// </summary>
    public enum HardwareDetection
    {
        Supported,
        HardwareIdentifiable,
    }

    /// <summary>
    /// The hardware identifier of a catalog item: vendor, model and the numbers that detected hardware reports.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithHardwareIdentifierMetadataAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WithHardwareIdentifierMetadataAttribute"/> class.
        /// </summary>
        public WithHardwareIdentifierMetadataAttribute(string vendor, string model, params int[] ids)
        {
            Vendor = vendor;
            Model = model;
            Ids = ids;
        }

        public string Vendor { get; }

        public string Model { get; }

        public int[] Ids { get; }
    }

    /// <summary>
    /// How far the host can detect a catalog item's hardware.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithHardwareDetectionMetadataAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WithHardwareDetectionMetadataAttribute"/> class.
        /// </summary>
        public WithHardwareDetectionMetadataAttribute(HardwareDetection detection)
        {
            Detection = detection;
        }

        public HardwareDetection Detection { get; }
    }

    /// <summary>
    /// The connector, named by its catalog item type, that a module fits, with its width and offset in slots.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithModuleMetadataAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WithModuleMetadataAttribute"/> class.
        /// </summary>
        public WithModuleMetadataAttribute(Type connectorCatalogItemType, int width, int offset)
        {
            ConnectorCatalogItemType = connectorCatalogItemType;
            Width = width;
            Offset = offset;
        }

        public Type ConnectorCatalogItemType { get; }

        public int Width { get; }

        public int Offset { get; }
    }

    /// <summary>
    /// The platforms that a catalog item runs on.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithPlatformSupportMetadataAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WithPlatformSupportMetadataAttribute"/> class.
        /// </summary>
        public WithPlatformSupportMetadataAttribute(PlatformSupportType platforms)
        {
            Platforms = platforms;
        }

        public PlatformSupportType Platforms { get; }
    }

    /// <summary>
    /// The root of a module as a catalog item built it.
    /// </summary>
    public sealed class BuiltProcess : IProcess
    {
        internal BuiltProcess(KindName kind, string name, string catalogItemName, HardwareIdentifier.AccessoryType? accessoryType)
        {
            Kind = kind;
            Name = name;
            CatalogItemName = catalogItemName;
            AccessoryType = accessoryType;
        }

        public KindName Kind { get; }

        public string Name { get; }

        public string CatalogItemName { get; }

        public HardwareIdentifier.AccessoryType? AccessoryType { get; }

        public List<IModuleConnectorInfo> Connectors { get; } = new List<IModuleConnectorInfo>();

        public Dictionary<string, object> Values { get; } = new Dictionary<string, object>();
    }

    /// <summary>
    /// The host's catalog item builder, which records the root that a catalog item builds.
    /// </summary>
    public sealed class CatalogItemBuilder : ICatalogItemBuilder, IModuleHighLevelHelper
    {
        /// <summary>
        /// Gets the root that was built, or null before one is.
        /// </summary>
        public BuiltProcess Root { get; private set; }

        public void SetValue(IProcess process, string symbol, object value)
        {
            ((BuiltProcess)process).Values[symbol] = value;
        }

        public T GetHighLevelHelper<T>() where T : class
        {
            return this as T;
        }

        public IProcess CreateRoot(KindName kind, string name, string catalogItemName, HardwareIdentifier.AccessoryType? accessoryType = null)
        {
            Root = new BuiltProcess(kind, name, catalogItemName, accessoryType);
            return Root;
        }

        public void AddModuleConnector(IProcess root, IModuleConnectorInfo connector)
        {
            ((BuiltProcess)root).Connectors.Add(connector);
        }
    }
}
