/*
 * Backs a lengths table form with log-length rows kept per shadow id, all through the inherited
 * _dbforms.LogLengths set. Rows are read sorted, added under a shadow id, removed, or copied into
 * a new row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;

using BllCompute;
using Db_Two2;
using UiForms;

namespace IxteTro
{
    public class LengthsBase : FormsBase<ClassesLogLength,ClassesLogLength>
    {
        public override string FORM_TYPE => "Lengths Table";

        public LengthsBase() : base()
        {

        }

        public LengthsBase(ComputeProject project, ComputeStand stand, Flags ProjectFlags) : base (project, stand, ProjectFlags) { }


        public override IList<ClassesLogLength> shadowgetFiltered(int ShadowId)
        {
            // Rows come back ascending by Lower, so the lowest range is listed first.
            return _dbforms.LogLengths.ShadowGet(ShadowId).OrderBy(t => t.Lower).ToList();
        }


        public override void additem(ClassesLogLength item, int ShadowId)
        {
            // The shadow id is set before Add, so the row is stored under that shadow.
            item.ShadowId = ShadowId;
            _dbforms.LogLengths.Add(item);
        }

        public override void removeitem(ClassesLogLength item)
        {
            _dbforms.LogLengths.Remove(item);
        }

        public override bool? duplicateitem(ClassesLogLength old, ClassesLogLength noo, int ShadowId)
        {
            // Only ShadowId, Length, Lower and Upper are set; any other values on noo stay as
            // passed in. The method always returns true.
            noo.ShadowId = ShadowId;
            noo.Length = old.Length;
            noo.Lower = old.Lower;
            noo.Upper = old.Upper;
            _dbforms.LogLengths.Add(noo);
            return true;
        }
    }
}
