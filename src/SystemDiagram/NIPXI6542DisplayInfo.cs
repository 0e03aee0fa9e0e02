/*
 * Supplies palette, icon and help metadata for NIPXI6542CatalogItem through attributes, because
 * the class body is empty. The entry is placed under the PXI digital instruments category. It
 * carries the same RequiredFeatureToggle tag as the other display-info classes, which names the
 * high-speed digital support toggle.
 */
using System.ComponentModel.Composition;
using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.HighSpeedDigital.SystemDesign.SystemModel;
using NationalInstruments.Restricted.FeatureToggles;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.SourceModel;

namespace NationalInstruments.HighSpeedDigital.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Weight is 0.07, the middle of the three PXI entries, which run from 0.06 to 0.08. The search
    /// and icon views use the 40x40 image and the parts view uses the 24x24 image, exactly as in
    /// the sibling classes.
    /// </summary>
    [WithPaletteDisplayInfoMetadata(typeof(NIPXI6542DisplayInfo), "NI_PXI_6542", SmallIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_16x16.xml", PaletteIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", ParentCategory = typeof(PxiDigitalInstrumentsPaletteCategory), Weight = 0.07)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", PartsViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_24x24.xml", IconViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml")]
    [WithContextHelpMetadata("PXI-6542", "Model")]
    [AddMetadataToCatalog(typeof(NIPXI6542DisplayInfo))]
    [PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
    public class NIPXI6542DisplayInfo : ICatalogMetadataAddendum<NIPXI6542CatalogItem>
    {
    }
}
