using System.Configuration;
using System.Data;
using Npgsql;

namespace SIFCA_DAL
{
    /// <summary>
    /// The program's database: holds the connection string and opens connections to it.
    /// </summary>
    public class SIFCAContext
    {
        public string ConnectionString { get; }

        public SIFCAContext()
            : this(ConfigurationManager.ConnectionStrings["SIFCA"].ConnectionString)
        {
        }

        public SIFCAContext(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public IDbConnection OpenConnection()
        {
            var connection = new NpgsqlConnection(ConnectionString);
            connection.Open();
            return connection;
        }
    }
}
