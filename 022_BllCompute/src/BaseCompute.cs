/*
 * Runs a three-step compute over one database record of type TT. The record is attached with
 * SetDbData. Compute then calls readProperties, parseProperties and computeResults in that order
 * and stops at the first step that returns false. Errors and warnings go into one Errors list,
 * each tagged with the record's Id, and WasComputed holds the outcome of the last run. Subclasses
 * add their own resets through flushOptions and flushOutput, which Clear, ClearOptions,
 * ClearOutput and ReCompute call.
 */
using Common;
using ObneBex;
using BllComputeHelpers;
using BllSummarize;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BllCompute
{
    public abstract class BaseCompute<TT> : IBaseCompute where TT : class, Ided
    {
        internal Errors _errs = new Errors();
        protected TT _dbData;

        public abstract IEnumerable<object> GetDetails();

        protected BaseCompute()
        {
        }
        public bool NonCompute { get; set; }

        public void SetDbData(TT dbdata)
        {
            _dbData = dbdata;
        }
        /// <summary>
        /// Loads the record by Id through the handler and throws when none is found, so _dbData is
        /// not left null for the logging methods that read _dbData.Id.
        /// </summary>
        public void SetDbData(One8Handler repos, int Id)
        {
            _dbData = repos.GetOne<TT>(Id);
            if (_dbData == null)
            {
                throw new System.ApplicationException("Could not find Underlying data set with given Id: " + Id);
            }
        }

        protected abstract bool readProperties(One8Handler one8);
        protected abstract bool parseProperties(One8Handler one8);
        protected abstract bool computeResults(One8Handler one8);

        public bool AnyMessages()
        {
            return _errs.Count > 0;
        }
        public bool WasComputed { get; private set; }

        public Errors GetErrors()
        {
            return _errs;
        }
        public TT DbData()
        {
            return _dbData;
        }
        public TT _DbData
        {
            get { return _dbData; }
        }
        protected virtual void resetOptionsAndErrors(OptionsCompute options)
        {}
        protected virtual void flushOptions()
        {}
        /// <summary>
        /// This base reset empties the messages and turns NonCompute off, so overrides should call
        /// it.
        /// </summary>
        protected virtual void flushOutput()
        {
            _errs.Clear();
            NonCompute = false;
        }
        public virtual void ClearOptions()
        {
            flushOptions();
        }
        public virtual void ClearOutput()
        {
            flushOutput();
        }
        public void Clear()
        {
            flushOptions();
            flushOutput();
        }
        public void ClearErrors()
        {
            _errs.Clear();
        }
        /// <summary>
        /// Logs nothing when an entry with the same record Id and error id is already held, so a
        /// check that runs again adds only one message; _dbData must be set first.
        /// </summary>
        public virtual void logError(string message, ErrorCategory category, int error_id)
        {
            if (_errs.Contains(_dbData.Id, error_id))
            {
                return;
            }
            _errs.AddError(message, category, error_id, _dbData.Id);
        }
        public virtual void logWarning(string message, ErrorCategory category, int error_id)
        {
            if (_errs.Contains(_dbData.Id, error_id))
            {
                return;
            }
            _errs.AddWarning(message, category, error_id, _dbData.Id);
        }
        
        /// <summary>
        /// These enum overloads, unlike the int ones, add an entry on every call with no duplicate
        /// check.
        /// </summary>
        public virtual void logError(string message, ErrorCategory category, SegmentErrorId error_id)
        {
            _errs.AddError(message, category, (int)error_id, _dbData.Id);
        }
        public virtual void logWarning(string message, ErrorCategory category, SegmentErrorId error_id)
        {
            _errs.AddWarning(message, category, (int)error_id, _dbData.Id);
        }

        public bool Compute(One8Handler one8, OptionsCompute options)
        {
            resetOptionsAndErrors(options);
            if (!readProperties(one8))
            {
                WasComputed = false;
                return false;
            }
            if (!parseProperties(one8))
            {
                WasComputed = false;
                return false;
            }
            // If a subclass set NonCompute while reading or parsing, the result step is skipped
            // and the run still counts as computed.
            WasComputed = NonCompute ? true : computeResults(one8);
            return WasComputed;
        }

        public virtual bool ReCompute(One8Handler one8, OptionsCompute options, TT data = null)
        {
            // Output is flushed before running again, so messages and NonCompute from the earlier
            // run do not carry over.
            flushOutput();
            return Compute(one8, options);
        }
    }
}
