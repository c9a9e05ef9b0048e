/*
 * Base for the record exporters: append pulls rows from a subclass's Read and writes each one
 * through BuildCsv.ConvertToCsv as one line. The helpers turn nullable numbers into fixed-format
 * strings, writing null as zero. They use the current culture, so the decimal separator follows
 * machine settings.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using DbAccess;
using DbDrivers;

namespace XferExportPocketEasy
{
    public abstract class PocketExporter<TEntity>: IPocketExport
    where TEntity : class
    {
        /// <summary>
        /// Rows are written in the order Read yields them, and nothing is flushed or closed here;
        /// the caller owns the stream.
        /// </summary>
        public void append(System.IO.StreamWriter stream, DbHandler db, int ShadowId)
        {
            foreach (var row in Read(db, ShadowId))
            {
                stream.WriteLine(BuildCsv.ConvertToCsv(row));
            }
        }
        /// <summary>
        /// Each inner sequence is one CSV line; subclasses yield List&lt;string&gt;, which passes
        /// as IEnumerable&lt;object&gt; through covariance.
        /// </summary>
        protected abstract IEnumerable<IEnumerable<object>> Read(DbHandler db, int ShadowId);

        /// <summary>
        /// The "000" format pads to three digits, so null gives "000" and 42 gives "042".
        /// </summary>
        protected string Int3Digits(int? i)
        {
            return $"{i ?? 0:000}";
        }
        protected string Int3Digits(short? s)
        {
            return $"{s ?? 0:000}";
        }
        protected string Int1Digit(short? s)
        {
            return $"{s ?? 0:0}";
        }
        protected string Int1Digit(int? i)
        {
            return $"{i ?? 0:0}";
        }
        /// <summary>
        /// The "0" format rounds to a whole number, e.g. 12.6 gives "13".
        /// </summary>
        protected string Int1Digit(float? f)
        {
            return $"{f ?? 0:0}";
        }
        protected string Int1Digit(double? d)
        {
            return $"{d ?? 0:0}";
        }
        /// <summary>
        /// Rounds to three decimals, e.g. 0.4567 gives "0.457"; the two- and one-place helpers
        /// below work the same way.
        /// </summary>
        protected string Real3Places(float? f)
        {
            return $"{f ?? 0:0.000}";
        }
        protected string Real3Places(double? d)
        {
            return $"{d ?? 0:0.000}";
        }
        protected string Real2Places(float? f)
        {
            return $"{f ?? 0:0.00}";
        }
        protected string Real2Places(double? d)
        {
            return $"{d ?? 0:0.00}";
        }
        protected string Real1Place(float? f)
        {
            return $"{f ?? 0:0.0}";
        }
        protected string Real1Place(double? d)
        {
            return $"{d ?? 0:0.0}";
        }
    }
}
