/*
 * Builds the detail-row labels of an epilog section so that they line up with its header. Widths
 * are read from four named header controls, and one label per column is created with that width
 * and bound to a data field. applyPositions then lays the labels out left to right. buildDetailRow
 * chains the first two steps and also returns the widths, so the caller can pass both to
 * applyPositions.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Reports_DevEx
{
    public class BuildEpilogDetails
    {
        /// <summary>
        /// Header control names that buildDetailWidths matches exactly and case-sensitively; their
        /// order sets the order of the widths array.
        /// </summary>
        public const string EPILOG_TRACT_COLUMN_NAME = "xrlEpilog_Tract";
        public const string EPILOG_STAND_COLUMN_NAME = "xrlEpilog_Stand";
        public const string EPILOG_STATE_COLUMN_NAME = "xrlEpilog_State";
        public const string EPILOG_COUNTY_COLUMN_NAME = "xrlEpilog_County";

        public static ( XRLabel[] labels, float[] widths ) buildDetailRow( IEnumerable<XRControl> hdr_controls )
        {
            float[] widths = buildDetailWidths(hdr_controls);
            var labels = buildDetailLabels( widths );

            return ( labels, widths );
        }

        /// <summary>
        /// Returns widths in tract, stand, state, county order, which buildDetailLabels reads by
        /// index; all four named controls must be in hdr_controls.
        /// </summary>
        public static float[] buildDetailWidths( IEnumerable<XRControl> hdr_controls )
        {
            var tract_label = hdr_controls.FirstOrDefault( x => x.Name.Equals( EPILOG_TRACT_COLUMN_NAME ) );
            var stand_label = hdr_controls.FirstOrDefault( x => x.Name.Equals( EPILOG_STAND_COLUMN_NAME ) );
            var state_label = hdr_controls.FirstOrDefault( x => x.Name.Equals( EPILOG_STATE_COLUMN_NAME ) );
            var county_label = hdr_controls.FirstOrDefault( x => x.Name.Equals( EPILOG_COUNTY_COLUMN_NAME ) );

            return new float[] { tract_label.WidthF, stand_label.WidthF, state_label.WidthF, county_label.WidthF, };
        }

        /// <summary>
        /// Creates one label of the given width whose Text is bound to fieldname, with no explicit
        /// data source.
        /// </summary>
        public static XRLabel buildDetailLabel( float width, string fieldname )
        {
            XRLabel lbl = new XRLabel(){
                WidthF = width,
            };
            lbl.DataBindings.AddRange( new DevExpress.XtraReports.UI.XRBinding[]{
                new DevExpress.XtraReports.UI.XRBinding("Text", null, fieldname),
            } );
            return lbl;
        }

        /// <summary>
        /// A null widths array falls back to 200, 200, 100 and 200; otherwise it needs at least
        /// four entries, read as tract, stand, state, county.
        /// </summary>
        public static XRLabel[] buildDetailLabels( float[] widths )
        {
            float tract_width = widths != null ? widths[0] : 200f;
            float stand_width = widths != null ? widths[1] : 200f;
            float state_width = widths != null ? widths[2] : 100f;
            float county_width = widths != null ? widths[3] : 200f;

            XRLabel tract_label = new XRLabel(){
                WidthF = tract_width,
            };
            tract_label.DataBindings.AddRange( new DevExpress.XtraReports.UI.XRBinding[]{
                new DevExpress.XtraReports.UI.XRBinding("Text", null, "TractName"),
            } );
            XRLabel stand_label = new XRLabel(){
                WidthF = stand_width,
            };
            stand_label.DataBindings.AddRange( new DevExpress.XtraReports.UI.XRBinding[]{
                new DevExpress.XtraReports.UI.XRBinding("Text", null, "StandName"),
            } );
            XRLabel state_label = new XRLabel(){
                WidthF = state_width,
            };
            state_label.DataBindings.AddRange( new DevExpress.XtraReports.UI.XRBinding[]{
                new DevExpress.XtraReports.UI.XRBinding("Text", null, "State"),
            } );
            XRLabel county_label = new XRLabel(){
                WidthF = county_width,
            };
            county_label.DataBindings.AddRange( new DevExpress.XtraReports.UI.XRBinding[]{
                new DevExpress.XtraReports.UI.XRBinding("Text", null, "County"),
            } );

            // This order matches the widths order, which applyPositions relies on when it pairs
            // label i with width i.
            return new XRLabel[]{
                tract_label,
                stand_label,
                state_label,
                county_label,
            };
        }

        /// <summary>
        /// Sets each label's LeftF to the running sum of the widths before it, so widths 200, 200,
        /// 100, 200 give 0, 200, 400, 500; if widths is shorter than labels, the label at that
        /// index is still placed and the labels after it keep their old LeftF.
        /// </summary>
        public static void applyPositions( XRLabel[] labels, float[] widths )
        {
            float left = 0f;
            for( int i = 0; i < labels.Length; i++ )
            {
                labels[ i ].LeftF = left;
                if( i >= widths.Length ) break;
                left += widths[ i ];
            }
        }
    }
}
