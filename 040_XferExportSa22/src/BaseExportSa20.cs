/*
 * Base for exporters that turn rows of one entity type into CSV lines. streamprep must succeed
 * first. It collects the entity's property names and copies the import session's company, folder,
 * project and optional stand ids into fields. Subclasses read those fields in getData to scope
 * their queries. get then turns each returned entity into its type name followed by its property
 * values in the prepared order, and packs that list into one CSV string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DbAccess;
using Common;
using ObneBex;
using Xfer;

using Db_Import;
using Reflect = System.Reflection;

using DbDrivers;

namespace XferExportSa22
{
    public abstract class BaseExportSa20<TEntity> : XferExporter<TEntity> where TEntity : class
    {

        protected List<string> _properties;
        protected int? _companyId;
        protected int? _folderId;
        protected int? _projectId;
        /// <summary>
        /// Stays null when the session has no Data. Subclasses test this null to choose between
        /// project-wide reads and stand-list reads.
        /// </summary>
        protected int?[] _standIds;

        protected abstract IEnumerable<TEntity> getData(DbHandler ohOne, int session_id, int id_ImporterStatus);
        protected override IEnumerable<string> get(DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            var data = new List<string>();
            var entities = getData(ohOne, session_id, id_ImporterStatus);
            foreach (var entity in entities)
            {
                var obj_props = objectify(_properties, entity);
                var package_props = package(obj_props);
                data.Add(package_props);
            }
            return data;
        }
        protected override bool streamprep(DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            _properties = prepProperties();
            // The ?. comparison treats a null list like an empty one, so either case stops the
            // export.
            if (!(_properties?.Count > 0))
                return false;

            var importSession = ohOne._ImportHandler.ImportSessions.ReadOne(session_id);
            if (importSession == null)
                return false;

            _companyId = importSession.CompanyMainId;
            if (!_companyId.HasValue)
                return false;

            _folderId = importSession.CompanyFolderId;
            if (!_folderId.HasValue)
                return false;

            // Unlike company and folder, a missing project id does not make preparation fail.
            _projectId = importSession.DataProjectMainId;

            if(importSession.Data != null)
            {
                var standids_raw = BuildCsv.ParseCsv(importSession.Data);
                // Each CSV value is parsed on its own, and a null value stays a null id.
                _standIds = standids_raw.Select(x => x?.parse_i()).ToArray();
            }
            return true;
        }

        public List<string> prepProperties()
        {
            return BuildCsv.prepPropertyNames<TEntity>();
        }
        public string package(IEnumerable<object> data)
        {
            return BuildCsv.ConvertToCsv(data);
        }
        protected IEnumerable<object> objectify(List<string> propnames, object obj)
        {
            var package = new List<object>();
            var type = typeof(TEntity);
            package.Add(type.Name);
            foreach (var propname in propnames)
            {
                var property = type.GetProperty(propname);
                var old_val = property.GetValue(obj);

                // Only properties whose type name is String go through CsvBeautify. Values of any
                // other type are added unchanged.
                bool is_string = property.PropertyType.Name.Equals("String");
                var val = is_string ? BuildCsv.CsvBeautify(old_val as string) : old_val;
                package.Add(val);
            }
            return package;
        }
        /// <summary>
        /// Null becomes 0 before formatting, and output follows the current culture. For example,
        /// Int3Digits(7) gives "007", Int3Digits(null) gives "000", and Real2Places(3.14159) gives
        /// "3.14".
        /// </summary>
        protected string Int3Digits(int? i) { return string.Format("{0:000}", i ?? 0); }
        protected string Int3Digits(short? s) { return string.Format("{0:000}", s ?? 0); }
        protected string Int1Digit(short? s) { return string.Format("{0:0}", s ?? 0); }
        protected string Int1Digit(int? i) { return string.Format("{0:0}", i ?? 0); }
        /// <summary>
        /// Floating values are rounded to a whole number, so 3.7 gives "4".
        /// </summary>
        protected string Int1Digit(float? f) { return string.Format("{0:0}", f ?? 0); }
        protected string Int1Digit(double? d) { return string.Format("{0:0}", d ?? 0); }
        protected string Real3Places(float? f) { return string.Format("{0:0.000}", f ?? 0); }
        protected string Real3Places(double? d) { return string.Format("{0:0.000}", d ?? 0); }
        protected string Real2Places(float? f) { return string.Format("{0:0.00}", f ?? 0); }
        protected string Real2Places(double? d) { return string.Format("{0:0.00}", d ?? 0); }
        protected string Real1Place(float? f) { return string.Format("{0:0.0}", f ?? 0); }
        protected string Real1Place(double? d) { return string.Format("{0:0.0}", d ?? 0); }
    }
}
