/*
 * Contract exposing the shadow table being edited, the current default table, and the list of
 * table names, plus a reload that takes a chosen name.
 */
using System.Collections.Generic;

namespace IxteTro
{
    public interface IManageShadowBasic
    {
        string BeingEditedShadowTableName { get; set; }
        int? BeingEditedShadowTableId { get; set; }
        string CurrentDefaultShadowTableName { get; }
        /// <summary>
        /// Read-only here, while the being-edited name and id both have setters.
        /// </summary>
        int? CurrentDefaultShadowTableId { get;  }
        System.Collections.Generic.List<Common.IdName> ShadowTableNames { get; }
        void Reload(string chosen);
    }
}
