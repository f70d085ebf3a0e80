// Stand-in for Enterprise Library's SqlDatabase, not served here: the members the DA files call, over MySqlConnector.
using System;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
    public class SqlDatabase
    {
        private readonly string connectionString;

        public SqlDatabase(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// This stub binds a new MySqlConnection to the command when it is built; Enterprise
        /// Library's SqlDatabase instead supplies a connection only when the command is executed.
        /// </summary>
        public DbCommand GetStoredProcCommand(string storedProcedureName)
        {
            return new MySqlCommand(storedProcedureName, new MySqlConnection(connectionString)) { CommandType = CommandType.StoredProcedure };
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            ((MySqlCommand)command).Parameters.AddWithValue(name, value ?? DBNull.Value).DbType = dbType;
        }

        public DataSet ExecuteDataSet(DbCommand command)
        {
            DataSet dataSet = new DataSet();
            new MySqlDataAdapter((MySqlCommand)command).Fill(dataSet);
            return dataSet;
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            return Execute(command, command.ExecuteNonQuery);
        }

        public object ExecuteScalar(DbCommand command)
        {
            return Execute(command, command.ExecuteScalar);
        }

        private static T Execute<T>(DbCommand command, Func<T> run)
        {
            using (command.Connection)
            {
                command.Connection.Open();
                return run();
            }
        }
    }
}
