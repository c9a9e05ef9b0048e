/*
 * Wraps a species entity for an editing form. Each of the three factor display codes returns an
 * explicit override when one is set, or else the species' matching hard code as text. LbsPerCuFt
 * reads and writes the species' LbsPerCcf scaled by 100.
 */
using Db_Two2; 
using Common;

namespace DTOs
{
    public class FormsSpeciesRecord
    {
        private string _asubo;
        private string _formfactor;
        private string _barkfactor;

        public ClassesTreeSpecy species { get; set; }

        /// <summary>
        /// Assigning null brings back the fallback to ASubOHardCode. The getter returns null if
        /// species or its hard code is null.
        /// </summary>
        public string ASubODisplayCode
        {
            set
            {
                this._asubo = value; 
            }

            get
            {
                if (this._asubo == null)
                {
                    return this.species?.ASubOHardCode?.ToString(); 
                }

                else
                {
                    return this._asubo; 
                }
            }
        }

        /// <summary>
        /// Same override-or-fallback rule, using FormFactorHardCode.
        /// </summary>
        public string FormFactorDisplayCode
        {
            set
            {
                this._formfactor = value;
            }

            get
            {
                if (this._formfactor == null)
                {
                    return this.species?.FormFactorHardCode?.ToString();
                }

                else
                {
                    return this._formfactor;
                }
            }
        }

        /// <summary>
        /// Same override-or-fallback rule, using BarkFactorHardCode.
        /// </summary>
        public string BarkFactorDisplayCode
        {
            set
            {
                this._barkfactor = value;
            }

            get
            {
                if (this._barkfactor == null)
                {
                    return this.species?.BarkFactorHardCode?.ToString();
                }

                else
                {
                    return this._barkfactor;
                }
            }
        }

        public string YieldDisplayCode { get; set; }
        public string BoardFootDisplayCode { get; set; }
        public string CubicFootDisplayCode { get; set; }

        // ReSharper disable once InconsistentNaming

        public int LbsPerCuFt
        {
            // Divides LbsPerCcf by 100 and rounds through ComputeCore.Round, so 3200 reads as 32.
            // The setter multiplies by 100, so a round trip drops any fraction of the stored
            // value. Both accessors need species to be non-null.
            get { return ComputeCore.Round(species.LbsPerCcf / 100d); }

            set { species.LbsPerCcf = value * 100d; }
        }
    }
}
