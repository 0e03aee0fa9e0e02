/*
 * Defines the DAQmx flavor of the desktop module kind, exported under its own name in the
 * system-model namespace.
 */
using NationalInstruments.SourceModel;

namespace NationalInstruments.HighSpeedDigital.SystemDesign.SystemModel
{
    [ExportKind(typeof(HsdioDesktopModuleDAQmxKind))]
    public class HsdioDesktopModuleDAQmxKind : HsdioDesktopModuleKind
    {
        public static new readonly KindName Name = KindName.Get("Hsdio.HsdioDesktopModuleDAQmx", HsdioSystemModelNamespaceSchema.ParsableNamespaceName);
    }
}
