/*
 * Collects validation errors, warnings and info messages. Each one is kept as an Error in
 * combined, in the order added. Its text is also copied into the errors, warnings or info list by
 * kind, with a null message turned into an empty string there. Count, joined and GetFirstMessage
 * all read combined, so they cover every kind.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Common
{
    public class Error
    {
        public int? _db_id { get; set; }
        /// <summary>
        /// Stays -1 unless an overload that takes error_id sets it, so Contains(id, -1) matches
        /// entries added without one.
        /// </summary>
        public int _error_id { get; set; } = -1;
        public int _code { get; set; }
        public string _message { get; set; }
        public string _column { get; set; }
        public bool _warning { get; set; }
        public bool _info { get; set; }

        public Error(int? Id, int Code, string Message, string Column, bool Warning = false, bool Info = false)
        {
            _db_id = Id;
            _code = Code;
            _message = Message;
            _column = Column;
            _warning = Warning;
            _info = Info;
        }
    }

    public class Errors
    {
        public List<string> errors { get; } = new List<string>();
        public List<string> warnings { get; } = new List<string>();
        public List<string> info { get; } = new List<string>();

        public List<Error> combined { get; } = new List<Error>();

        public int Count => combined.Count;

        public string joined => string.Join("; ", combined.Select(x => x._message));

        public string joinedMultiline => string.Join(";\n", combined.Select(x => x._message));

        /// <summary>
        /// item_id is compared as int?, so null matches entries added with no id.
        /// </summary>
        public bool Contains(int? item_id, int error_id)
        {
            return combined.Any(x => x._db_id == item_id && x._error_id == error_id);
        }

        /// <summary>
        /// A call such as AddError(msg, cat, 5) binds here, because a plain int matches error_id
        /// exactly. So 5 becomes the error id and item_id stays null. An int? third argument picks
        /// the id-only overload instead.
        /// </summary>
        public void AddError(string message, ErrorCategory Category, int error_id, int? item_id = null)
        {
            Error error = new Error(item_id, (int)Category, message, "");
            error._error_id = error_id;
            combined.Add(error);
            errors.Add(message ?? "");
        }
        public void AddWarning(string message, ErrorCategory Category, int error_id, int? item_id = null)
        {
            Error error = new Error(item_id, (int)Category, message, "", true);
            error._error_id = error_id;
            combined.Add(error);
            warnings.Add(message ?? "");
        }
        public void AddInfo(string message, ErrorCategory Category, int error_id, int? item_id = null)
        {
            Error error = new Error(item_id, (int)Category, message, "", false, true);
            error._error_id = error_id;
            combined.Add(error);
            info.Add(message ?? "");
        }
        public void AddWarning(string message, ErrorCategory Category, int? id = null)
        {
            combined.Add(new Error(id, (int)Category, message, "", true));
            warnings.Add(message ?? "");
        }
        public void AddError(string message, ErrorCategory Category, int? id = null)
        {
            combined.Add(new Error(id, (int)Category, message, ""));
            errors.Add(message ?? "");
        }
        public void AddInfo(string message, ErrorCategory Category, int? id = null)
        {
            combined.Add(new Error(id, (int)Category, message, "", false, true));
            info.Add(message ?? "");
        }
        /// <summary>
        /// The only adder that records a column, and it always files the entry as an error.
        /// </summary>
        public void Add(string message, ErrorCategory Category, string column = null)
        {
            combined.Add(new Error(null, (int)Category, message, column ?? ""));
            errors.Add(message ?? "");
        }


        /// <summary>
        /// Empties all four lists together, so combined and the per-kind lists stay in step.
        /// </summary>
        public void Clear()
        {
            combined.Clear();
            errors.Clear();
            warnings.Clear();
            info.Clear();
        }
        /// <summary>
        /// Returns the earliest entry of any kind. combined is created with the object and never
        /// replaced, so in practice only the count check matters.
        /// </summary>
        public string GetFirstMessage()
        {
            if (combined?.Count > 0)
            {
                return combined[0]._message;
            }
            else
            {
                return null;
            }
        }
        public Error GetFirstItem()
        {
            if (combined?.Count > 0)
            {
                return combined[0];
            }
            else
            {
                return null;
            }
        }
    }
}
