using System;
using System.Data.SQLite;
using System.IO;
using TorvaLio.Core;
using Xunit;

// GlobalDatabase keeps one static connection, and the lessons and settings are static too.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TorvaLio.Tests
{
    /// <summary>
    /// Each test gets its own database file, made from the shipped script as the program makes it
    /// at its first start.
    /// </summary>
    public abstract class DatabaseTest : IDisposable
    {
        private readonly string _file = Path.Combine(Path.GetTempPath(), "torvalio-" + Guid.NewGuid().ToString("N"));
        protected readonly string ConnectionString;
        protected readonly GlobalDatabase Database;

        protected DatabaseTest()
        {
            ConnectionString = "Data Source = " + _file + "; Version = 3; Pooling = true; ";
            new GlobalDatabase(ConnectionString);
            GlobalDatabase.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "241H_ini.sql")));
            Database = new GlobalDatabase(ConnectionString);
        }

        protected long Count(string table)
        {
            using (var connection = new SQLiteConnection(ConnectionString))
            {
                connection.Open();
                return (long)new SQLiteCommand("SELECT COUNT(*) FROM " + table, connection).ExecuteScalar();
            }
        }

        public void Dispose()
        {
            GlobalDatabase.SqliteConn.Close();
            File.Delete(_file);
        }
    }
}
