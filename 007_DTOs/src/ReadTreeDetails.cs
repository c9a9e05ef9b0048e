/*
 * Describes one tree row for display: its stand, plot and tree identity, species, status, count,
 * measurements and five short code fields. Heights come in as doubles through write-only setters,
 * are stored as whole numbers, and are read through the int properties BoleHeight and TotalHeight.
 */
using Db_Two2; 

namespace DTOs
{
    public class ReadTreeDetails
    {
        public int StandId { get; set; }
        public int PlotId { get; set; }
        public int TreeId { get; set; }
        public bool IsCountTree { get; set; }
        public string PlotNumber { get; set; }
        public short? TreeNumber { get; set; }
        public string PlotFactor { get; set; }
        public byte? AgeCode { get; set; }
        public int? Age { get; set; }
        public string Species { get; set; }
        public string Status { get; set; }
        public int? Count { get; set; }
        public double? Dbh { get; set; }
        public double? FormPoint { get; set; }
        public int? FormFactor { get; set; }
        public string TDF { get; set; }

        private int? _boleht;
        /// <summary>
        /// Write-only. Casting the double to int drops the fraction toward zero, so 45.9 is stored
        /// as 45 and null stays null. BoleHeight reads the result.
        /// </summary>
        public double? dBoleHeight
        {
            set
            {
                _boleht = (int?)value; 
            }
        }
        private int? _totalht;
        /// <summary>
        /// Converts the same way as dBoleHeight, storing into the field behind TotalHeight, so 88.7
        /// becomes 88.
        /// </summary>
        public double? dTotalHeight
        {
            set
            {
                _totalht = (int?)value;
            }
        }
    
        /// <summary>
        /// Shares its field with dBoleHeight; whichever setter runs last wins.
        /// </summary>
        public int? BoleHeight
        {
            get { return this._boleht; }
            set { this._boleht = value; }
        }

        public int? TotalHeight
        {
            get { return this._totalht; }
            set { this._totalht = value; }
        }

        public string CP { get; set; }
        public string CR { get; set; }
        public string VI { get; set; }
        public string DA { get; set; }
        public string UD { get; set; }
    }
}
