/*
 * Defines the DAQmx flavor of the PXI module kind, with its own kind name hiding the base one.
 */
using NationalInstruments.SourceModel;

namespace NationalInstruments.HighSpeedDigital.SystemDesign.SystemModel
{
    [ExportKind(typeof(HsdioPxiModuleDAQmxKind))]
    public class HsdioPxiModuleDAQmxKind : HsdioPxiModuleKind
    {
        public static new readonly KindName Name = KindName.Get("Hsdio.HsdioPxiModuleDAQmx", HsdioSystemModelNamespaceSchema.ParsableNamespaceName);
    }
}
