/*
 * Accumulates numeric column totals for report footers at several nesting levels at once. AddRow,
 * called for each data row, adds each watched column's value into every level's bucket; with a
 * weighting column each value is multiplied by the row's weight, so Output yields a weighted
 * average instead of a sum. Output writes one level's results into labels in column order, and
 * Reset zeros that level; both take 1-based levels. Subclasses decide which rows count
 * (startNewRow) and how a column value is read (getValue), and DevExInverseSummarizer turns the
 * weighted result into total weight divided by the plain sum.
 */
using DevExpress.XtraReports.UI;

namespace Reports_DevEx
{
    /// <summary>
    /// In weighted mode this sums raw values and weights separately, then finalize turns each value
    /// into weight / sum; for example, weights totalling 100 over values totalling 4 yield 25, and
    /// a sum of 0 or less yields 0.
    /// </summary>
    public abstract class DevExInverseSummarizer : SummarizerBase
    {
        public DevExInverseSummarizer( int levels, string weighting, params string[] Watches ) : base( levels, weighting, Watches ) { }

        protected override void addWithWeightage()
        {
            // A row with no weight value is skipped entirely, its watched values included.
            var weight = getValue( _weightingcolum );
            if( weight == null ) return;
            for( int level = 0; level < _nlevels; level++ )
                _weightage[ level ] += weight ?? 0;
            // Watched values are added unweighted, unlike the base weighted path.
            base.addWithoutWeightage();
        }

        protected override void finalize( int level )
        {
            if( _weightingcolum == null ) return;
            if( level >= _nlevels ) return;

            double weight = _weightage[ level ];
            for( int watch = 0; watch < _nwatches; watch++ )
            {
                double value = _values[ level ][ watch ];
                _values[ level ][ watch ] = value > 0 ? weight / value : 0;
            }
        }
    }
    public abstract class DevExSummarizer : SummarizerBase
    {
        public DevExSummarizer( int levels, string weighting, params string[] Watches ) : base( levels, weighting, Watches ) { }
    }

    public abstract class SummarizerBase
    {
        protected string[] _watchcolums;
        protected int _nwatches;
        protected int _nlevels;
        protected string _weightingcolum;
        /// <summary>
        /// _values[level][watch] holds one running total per level and watched column, and
        /// _weightage[level] holds that level's sum of weights; the constructor sizes both.
        /// </summary>
        protected double[][] _values;
        protected double[] _weightage;
        /// <summary>
        /// Groups thousands and drops decimals; null results from out-of-range indexes format as
        /// empty text.
        /// </summary>
        protected string format_string = "{0:#,#}";
        
        /// <summary>
        /// Returning false makes AddRow ignore the row.
        /// </summary>
        protected abstract bool startNewRow( object CurrentRow );
        /// <summary>
        /// A null return counts as 0 for a watched column and excludes the row when it is the
        /// weighting column.
        /// </summary>
        protected abstract double? getValue( string columnname );

        public SummarizerBase( int levels, string weighting, params string[] Watches )
        {
            int nwatches = Watches.Length;
            _nlevels = levels;
            _nwatches = nwatches;
            _weightingcolum = weighting;
            _watchcolums = Watches;

            _weightage = new double[ levels ];

            _values = new double[ levels ][];
            for( int i = 0; i < levels; i++ )
            {
                _values[ i ] = new double[ nwatches ];
            }
        }
        public virtual void AddRow( XtraReport report )
        {
            if( !startNewRow( report.GetCurrentRow() ) ) return; // if total, then don't add any vaules

            if( _weightingcolum != null )
            {
                addWithWeightage();
            }
            else
            {
                addWithoutWeightage();
            }

        }

        protected virtual void addWithoutWeightage()
        {
            for( int watch = 0; watch < _nwatches; watch++ )
            {
                double? val = getValue( _watchcolums[ watch ] );

                for( int level = 0; level < _nlevels; level++ )
                {
                    _values[ level ][ watch ] += val ?? 0;
                }
            }
        }

        /// <summary>
        /// Multiplies each value by the row's weight and adds the weight to every level, so that
        /// finalize can divide; rows (10, weight 2) and (20, weight 3) give 80 and 5, which average
        /// to 16. A null value with a valid weight adds 0 but still counts its weight.
        /// </summary>
        protected virtual void addWithWeightage()
        {
            double? weight = getValue( _weightingcolum );

            if( weight == null ) return; // don't add this row

            for( int level = 0; level < _nlevels; level++ )
                _weightage[ level ] += weight ?? 0;

            for( int watch = 0; watch < _nwatches; watch++ )
            {
                double? val = getValue( _watchcolums[ watch ] );
                val = val * weight;
                for( int level = 0; level < _nlevels; level++ )
                    _values[ level ][ watch ] += val ?? 0;
            }
        }

        /// <summary>
        /// level is 1-based: 1 clears index 0, so level must lie between 1 and the level count.
        /// </summary>
        public virtual void Reset( int level ) => resetLevel( level - 1 );
        /// <summary>
        /// Does nothing when the level is above the configured count or the label count differs
        /// from the number of watched columns; labels receive results in Watches order.
        /// </summary>
        public virtual void Output( int level, params XRLabel[] controls )
        {
            int l = level - 1;
            if( l >= _nlevels ) return;
            if( controls.Length != _nwatches ) return;

            if( _weightingcolum != null )
            {
                // finalize rewrites this level's totals in place, and they stay that way until
                // Reset zeros the level.
                finalize( l );
            }

            for( int watch = 0; watch < _nwatches; watch++ )
            {
                controls[ watch ].Text = string.Format( format_string, getResult( l, watch ) );
            }
        }

        /// <summary>
        /// Finalizes the level, then writes each result divided by the level's total weight, but
        /// only when that weight is positive; otherwise the labels are left untouched.
        /// </summary>
        protected virtual void outputWithWeightage( int zbi, params XRLabel[] controls )
        {
            finalize( zbi );
            double? weight = getWeightage( zbi );
            if( weight > 0 )
            {
                for( int watch = 0; watch < _nwatches; watch++ )
                {
                    controls[ watch ].Text = string.Format( format_string, getResult( zbi, watch ) / weight );
                }
            }
        }

        protected virtual void outputWithoutWeightage( int zbi, params XRLabel[] controls )
        {
            for( int watch = 0; watch < _nwatches; watch++ )
            {
                controls[ watch ].Text = string.Format( format_string, getResult( zbi, watch ) );
            }
        }

        protected virtual void finalize( int level )
        {
            if( _weightingcolum == null ) return;
            if( level >= _nlevels ) return;
            // A total weight of zero turns every value into 0 instead of dividing by zero.
            double weight = _weightage[ level ] != 0 ? 1.0 / _weightage[ level ] : 0;
            for( int watch = 0; watch < _nwatches; watch++ )
            {
                _values[ level ][ watch ] *= weight;
            }
        }

        protected virtual double? getWeightage( int level )
        {
            if( level >= _nlevels ) return null;
            return _weightage[ level ];
        }

        /// <summary>
        /// Finds the column by name among the watched columns; an unknown name gives null.
        /// </summary>
        protected virtual double? getResult( int level, string columnname )
        {
            if( level >= _nlevels ) return null;
            int index = System.Array.IndexOf( _watchcolums, columnname );
            if( index < 0 || index >= _nwatches ) return null;
            return _values[ level ][ index ];
        }

        protected virtual double? getResult( int level, int columnindex )
        {
            if( level >= _nlevels ) return null;
            if( columnindex >= _nwatches ) return null;
            return _values[ level ][ columnindex ];
        }

        /// <summary>
        /// Takes a 0-based index and clears both the totals and the weight of that level.
        /// </summary>
        protected virtual void resetLevel( int level )
        {
            for( int watch = 0; watch < _nwatches; watch++ )
                _values[ level ][ watch ] = 0;

            _weightage[ level ] = 0;
        }
    }
}
