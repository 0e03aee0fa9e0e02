/*
 * Gives NIPCI6562CatalogItem its system diagram presentation using nothing but attributes. The
 * palette entry goes into the desktop digital instruments category with the shared module images.
 * Context help is keyed by the hyphenated model string, and the RequiredFeatureToggle metadata
 * ties the part to the high-speed digital support toggle in the same way as every display-info
 * class here.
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
    /// At 0.05 this has the highest Weight in the desktop category and is the last of the six PCI
    /// entries. The PXI entries continue the same 0.01 steps from 0.06 onward under their own
    /// category.
    /// </summary>
    [WithPaletteDisplayInfoMetadata(typeof(NIPCI6562DisplayInfo), "NI_PCI_6562", SmallIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_16x16.xml", PaletteIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", ParentCategory = typeof(DesktopDigitalInstrumentsPaletteCategory), Weight = 0.05)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", PartsViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_24x24.xml", IconViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml")]
    [WithContextHelpMetadata("PCI-6562", "Model")]
    [AddMetadataToCatalog(typeof(NIPCI6562DisplayInfo))]
    [PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
    public class NIPCI6562DisplayInfo : ICatalogMetadataAddendum<NIPCI6562CatalogItem>
    {
    }
}
