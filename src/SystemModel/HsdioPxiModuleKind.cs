/*
 * Exports the base PXI module kind. Its Name lives in the system-model schema's namespace.
 */
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.SourceModel;

namespace NationalInstruments.HighSpeedDigital.SystemDesign.SystemModel
{
    [ExportKind(typeof(HsdioPxiModuleKind))]
    public class HsdioPxiModuleKind : PxiModuleKind
    {
        public static readonly KindName Name = KindName.Get("Hsdio.HsdioPxiModule", HsdioSystemModelNamespaceSchema.ParsableNamespaceName);
    }
}
