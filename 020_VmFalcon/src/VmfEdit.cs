/*
 * Groups one editor, one shadow manager and five validators, each created when a VmfEdit is made,
 * so callers share one set per instance. Only validStand and validStandInput can be replaced from
 * outside.
 */
using System.Windows.Forms;
using Db_Two2;
using BllShadow;
using DTOs;
using BllEdit;

namespace VmFalcon
{
    public class VmfEdit
    {
        public Editor edit { get; private set; } = new Editor();

        public ShadowManager shadower { get; private set; } = new ShadowManager();

        public ValidateStand validStand { get; set; } = new ValidateStand();
        public ValidatePlot validPlot { get; private set; } = new ValidatePlot();
        public ValidateTree validTree { get; private set; } = new ValidateTree();
        public ValidateSegment validSeg { get; private set; } = new ValidateSegment();
        public ValidateStandInput validStandInput { get; set; } = new ValidateStandInput();
    }
}
