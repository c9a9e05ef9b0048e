// Stand-in for SQL Server Compact, which is not served and has no engine here: a plain stand-in
// that lets the project's SQL CE driver compile. Opening a connection or running a command says
// that the engine is missing; the program's storage runs on SQLite.
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;

namespace System.Data.SqlServerCe
{
    static class NoEngine
    {
        public static NotSupportedException Error() => new NotSupportedException("SQL Server Compact is not available here; use SQLite.");
    }

    public class SqlCeConnectionStringBuilder : DbConnectionStringBuilder
    {
        public string DataSource { get => TryGetValue("Data Source", out var v) ? (string)v : null; set => this["Data Source"] = value; }
    }

    public class SqlCeConnection : DbConnection
    {
        public SqlCeConnection(string connectionString) { ConnectionString = connectionString; }
        public override string ConnectionString { get; set; }
        public override string Database => new SqlCeConnectionStringBuilder { ConnectionString = ConnectionString }.DataSource;
        public override string DataSource => Database;
        public override string ServerVersion => "4.0";
        /// <summary>
        /// State is fixed at Closed in this stub, whatever was called before, whereas the real
        /// SqlCeConnection reports Open after a successful Open.
        /// </summary>
        public override ConnectionState State => ConnectionState.Closed;
        public override void ChangeDatabase(string databaseName) => throw NoEngine.Error();
        public override void Close() { }
        /// <summary>
        /// Open always throws NotSupportedException in this stub, where SQL Server Compact would
        /// open the database file named by Data Source.
        /// </summary>
        public override void Open() => throw NoEngine.Error();
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => throw NoEngine.Error();
        protected override DbCommand CreateDbCommand() => new SqlCeCommand(null, this);
    }

    public class SqlCeParameter : DbParameter
    {
        public SqlCeParameter(string parameterName, SqlDbType dbType) { ParameterName = parameterName; SqlDbType = dbType; }
        public SqlDbType SqlDbType { get; set; }
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override string SourceColumn { get; set; }
        public override object Value { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override int Size { get; set; }
        public override void ResetDbType() { }
    }

    public class SqlCeParameterCollection : DbParameterCollection
    {
        readonly Collections.Generic.List<DbParameter> items = new Collections.Generic.List<DbParameter>();
        public SqlCeParameter Add(string parameterName, SqlDbType dbType) { var p = new SqlCeParameter(parameterName, dbType); items.Add(p); return p; }
        public override int Count => items.Count;
        public override object SyncRoot => items;
        public override int Add(object value) { items.Add((DbParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (var v in values) Add(v); }
        public override void Clear() => items.Clear();
        public override bool Contains(object value) => items.Contains((DbParameter)value);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((Collections.ICollection)items).CopyTo(array, index);
        public override Collections.IEnumerator GetEnumerator() => items.GetEnumerator();
        public override int IndexOf(object value) => items.IndexOf((DbParameter)value);
        public override int IndexOf(string parameterName) => items.FindIndex(p => p.ParameterName == parameterName);
        public override void Insert(int index, object value) => items.Insert(index, (DbParameter)value);
        public override void Remove(object value) => items.Remove((DbParameter)value);
        public override void RemoveAt(int index) => items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => items.RemoveAt(IndexOf(parameterName));
        protected override DbParameter GetParameter(int index) => items[index];
        protected override DbParameter GetParameter(string parameterName) => items[IndexOf(parameterName)];
        protected override void SetParameter(int index, DbParameter value) => items[index] = value;
        protected override void SetParameter(string parameterName, DbParameter value) => items[IndexOf(parameterName)] = value;
    }

    public class SqlCeCommand : DbCommand
    {
        readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();
        public SqlCeCommand(string sql, SqlCeConnection conn) { CommandText = sql; DbConnection = conn; }
        public new SqlCeParameterCollection Parameters => parameters;
        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbParameterCollection DbParameterCollection => parameters;
        protected override DbTransaction DbTransaction { get; set; }
        public override void Cancel() { }
        /// <summary>
        /// ExecuteNonQuery, ExecuteScalar and ExecuteDbDataReader all throw NotSupportedException
        /// in this stub, unlike SQL Server Compact, which runs the command against the open
        /// database.
        /// </summary>
        public override int ExecuteNonQuery() => throw NoEngine.Error();
        public override object ExecuteScalar() => throw NoEngine.Error();
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => new SqlCeParameter(null, SqlDbType.NVarChar);
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => throw NoEngine.Error();
    }
}

namespace System.Data.Entity.SqlServerCompact
{
    public class SqlCeProviderServices : DbProviderServices
    {
        public static SqlCeProviderServices Instance { get; } = new SqlCeProviderServices();
        /// <summary>
        /// All three provider services throw here, so Entity Framework gets no command definition,
        /// manifest or manifest token through this stub, unlike the real SQL Compact provider.
        /// </summary>
        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree) => throw SqlServerCe.NoEngine.Error();
        protected override string GetDbProviderManifestToken(DbConnection connection) => throw SqlServerCe.NoEngine.Error();
        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) => throw SqlServerCe.NoEngine.Error();
    }
}
