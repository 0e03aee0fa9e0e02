// Stands in for the host application's API, which can't be had here: only what the plug-in calls.
using System.Collections.Generic;
using System.Linq;
using NationalInstruments.SystemModel;

namespace NationalInstruments.SystemDiagram.Design
{
    /// <summary>
    /// The palette category of the digital instruments that sit in a desktop computer.
    /// </summary>
    public class DesktopDigitalInstrumentsPaletteCategory
    {
    }

    /// <summary>
    /// The palette category of the digital instruments that sit in a PXI chassis.
    /// </summary>
    public class PxiDigitalInstrumentsPaletteCategory
    {
    }

    /// <summary>
    /// The view model of a system document's content.
    /// </summary>
    public interface ISystemDocumentContentViewModel
    {
    }
}

namespace NationalInstruments.SystemDiagram.SourceModel
{
    /// <summary>
    /// Helpers of the system diagram's commands.
    /// </summary>
    public static class SystemDiagramCommandHelpers
    {
        /// <summary>
        /// Gets the system model contents among <paramref name="selection"/>.
        /// </summary>
        public static IEnumerable<IProcess> GetSelectedSystemModelContents(IEnumerable<object> selection)
        {
            return selection.OfType<IProcess>();
        }
    }
}
