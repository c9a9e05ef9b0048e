/*
 * Reuses the buffered file export of ExportSa20_classes for the app_data import group.
 */
using ObneBex;

namespace BllExport
{
    public class ExportSa20_data : ExportSa20_classes
    {
        public ExportSa20_data() : base(ImportGroup.app_data) { }
    }
}
