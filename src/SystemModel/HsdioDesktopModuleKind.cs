/*
 * Exports the base desktop module kind. Its Name lives in the namespace declared by the
 * system-model schema.
 */
using NationalInstruments.Desktop.SystemModel;
using NationalInstruments.SourceModel;

namespace NationalInstruments.HighSpeedDigital.SystemDesign.SystemModel
{
    [ExportKind(typeof(HsdioDesktopModuleKind))]
    public class HsdioDesktopModuleKind : DesktopModuleKind
    {
        public static readonly KindName Name = KindName.Get("Hsdio.HsdioDesktopModule", HsdioSystemModelNamespaceSchema.ParsableNamespaceName);
    }
}
