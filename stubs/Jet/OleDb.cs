// Stand-in for the Jet OLE DB provider: the connection reads the database file named by its Data
// Source (a SQL script, relative to the current folder as Jet's paths were) into an in-memory
// SQLite database, and commands and adapters run on it through Mono.Data.Sqlite.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace Jet.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        private SqliteConnection database;

        public override string ConnectionString { get; set; }

        public override string DataSource
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
                object source;
                return builder.TryGetValue("Data Source", out source) ? (string)source : null;
            }
        }

        public override string Database
        {
            get { return DataSource; }
        }

        public override string ServerVersion
        {
            get { return database == null ? null : database.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return database == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        internal SqliteConnection SqliteDatabase
        {
            get { return database; }
        }

        /// <summary>
        /// Unlike the OLE DB provider, which opens the database file itself, Open runs the file's
        /// text as SQL into a new in-memory SQLite database, so changes never reach the file.
        /// </summary>
        public override void Open()
        {
            string script = File.ReadAllText(DataSource);
            database = new SqliteConnection("Data Source=:memory:");
            database.Open();
            using (SqliteCommand load = new SqliteCommand(script, database))
                load.ExecuteNonQuery();
        }

        public override void Close()
        {
            if (database != null)
                database.Dispose();
            database = null;
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return database.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OleDbCommand { Connection = this };
        }
    }

    public sealed class OleDbCommand : DbCommand
    {
        private readonly SqliteCommand command = new SqliteCommand();

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbConnection Connection { get; set; }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (OleDbConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return command.Parameters; }
        }

        protected override DbTransaction DbTransaction { get; set; }

        /// <summary>
        /// Only the connection and text are passed on, so CommandTimeout, CommandType and
        /// Transaction are ignored and the text always runs as SQL, while OLE DB also runs stored
        /// procedures and whole tables by CommandType.
        /// </summary>
        private SqliteCommand Prepared()
        {
            command.Connection = Connection.SqliteDatabase;
            command.CommandText = CommandText;
            return command;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Prepared().ExecuteReader(behavior);
        }

        public override int ExecuteNonQuery()
        {
            return Prepared().ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return Prepared().ExecuteScalar();
        }

        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return command.CreateParameter();
        }
    }

    public sealed class OleDbDataAdapter : DbDataAdapter, IDbDataAdapter
    {
        private IDbCommand insertCommand;
        private IDbCommand updateCommand;
        private IDbCommand deleteCommand;

        public new OleDbCommand SelectCommand { get; set; }

        IDbCommand IDbDataAdapter.SelectCommand
        {
            get { return SelectCommand; }
            set { SelectCommand = (OleDbCommand)value; }
        }

        IDbCommand IDbDataAdapter.InsertCommand
        {
            get { return insertCommand; }
            set { insertCommand = value; }
        }

        IDbCommand IDbDataAdapter.UpdateCommand
        {
            get { return updateCommand; }
            set { updateCommand = value; }
        }

        IDbCommand IDbDataAdapter.DeleteCommand
        {
            get { return deleteCommand; }
            set { deleteCommand = value; }
        }
    }
}
