/*
 * Holds the build steps shared by the digital waveform catalog items. Three builders each create
 * the root process for one form factor, with a localized display name plus the catalog item name
 * the caller passes. AddDiagnosticSupport then writes diagnostic capability values onto that root.
 * A catalog item therefore calls one builder first and hands the returned root to
 * AddDiagnosticSupport.
 */
using NationalInstruments.Desktop.SystemModel;
using NationalInstruments.HighSpeedDigital.SystemDesign.Resources;
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.HighSpeedDigital.SystemDesign.SystemModel
{
    internal static class CatalogItemBuilderExtensions
    {
        /// <summary>
        /// Writes the reset and self-test mode values as the fixed constant 1 for every root. Only
        /// the self-calibration flag varies, and it comes straight from the caller.
        /// </summary>
        public static void AddDiagnosticSupport(this ICatalogItemBuilder builder, IProcess root, bool supportsSelfCalibration)
        {
            builder.SetValue(root, DiscoverySymbols.SupportedResetModes, 1);
            builder.SetValue(root, DiscoverySymbols.SupportedSelfTestModes, 1);
            builder.SetValue(root, DiscoverySymbols.SupportsSelfCalibration, supportsSelfCalibration);
        }

        public static IProcess BuildHsdioPxiModule(this ICatalogItemBuilder builder, KindName formFactorKind, string catalogItemName)
        {
            return builder.BuildPxi1Module(formFactorKind, LocalizedStrings.PXI_Digital_Waveform_Instrument, catalogItemName);
        }

        public static IProcess BuildHsdioPxieModule(this ICatalogItemBuilder builder, KindName formFactorKind, string catalogItemName)
        {
            return builder.BuildPxieModule(formFactorKind, LocalizedStrings.PXI_Digital_Waveform_Instrument, catalogItemName);
        }

        /// <summary>
        /// Builds the root directly through the module high-level helper rather than a shared
        /// form-factor builder. It then attaches a desktop slot connector as the root's module
        /// connector before returning it.
        /// </summary>
        public static IProcess BuildHsdioDesktopModule(this ICatalogItemBuilder builder, KindName formFactorKind, string catalogItemName)
        {
            var modHelper = builder.GetHighLevelHelper<NationalInstruments.SystemModel.IModuleHighLevelHelper>();
            var root = modHelper.CreateRoot(formFactorKind, name:LocalizedStrings.Digital_Waveform_Device, catalogItemName, accessoryType: NationalInstruments.SystemModel.HardwareIdentifier.AccessoryType.Device);
            modHelper.AddModuleConnector(root, new DesktopSlotConnectorInfo());

            return root;
        }
    }
}
