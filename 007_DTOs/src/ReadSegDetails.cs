/*
 * Extends a stored tree segment with its tree id, a virtual flag, and a length that can come in as
 * a number or as text.
 */
using Db_Two2;

namespace DTOs
{
    public class ReadSegDetails : DataTreeSegment
    {
        public int TreeId { get; set; }
        private short? _nlength;
        public short? nLength { set { _nlength = value; } }

        private string _slength;
        public string sLength { set { _slength = value; } }

        /// <summary>
        /// Returns the numeric length as text when set, so 32 gives "32"; otherwise it returns the
        /// text length. Setting Length clears the numeric value.
        /// </summary>
        public string Length
        {
            get { return _nlength?.ToString() ?? _slength; }
            set { _slength = value; _nlength = null; }
        }

        public bool VirtualSegment { get; set; }
    }
}
