// Stand-in of the host's database service: SQLite files through Mono.Data.Sqlite.
using System.Data;
using GALDALIA.Plugin.Core;
using Mono.Data.Sqlite;

namespace GALDALIA.Host
{
    public class SysSqlite : IDatabase
    {
        private string connectionString;

        public void CreateDatabase(string path) => SqliteConnection.CreateFile(path);

        public void ConnectDatabase(string path) => connectionString = "Data Source=" + path;

        public DataSet GetDataset(string sql)
        {
            var dataSet = new DataSet();
            using (var connection = new SqliteConnection(connectionString))
            using (var adapter = new SqliteDataAdapter(sql, connection))
            {
                adapter.Fill(dataSet);
            }
            return dataSet;
        }

        public int RunSql(string sql)
        {
            using (var connection = new SqliteConnection(connectionString))
            using (var command = new SqliteCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }
    }
}
