/*
 * Read-only contract for a form exposing an optional id, project and stand objects from two
 * layers, plot data and flags.
 */
using BllCompute;
using Common;
using Db_Two2;
using System;

namespace IxteTro
{
    public interface ISuperAceForm
    {
        int? _Id { get; }
        ComputeProject cpProject { get; }
        DataProjectMain dbProject { get; }
        ComputeStand cpStand { get; }
        DataStandMain dbStand { get; }
        DataPlotMain dbPlot { get; }
        /// <summary>
        /// The global:: prefix resolves Common from the root namespace.
        /// </summary>
        global::Common.Flags Flags { get; }
    }
}
