/*
 * Wraps one SQL Server connection, an optional serializable transaction and one reused SqlCommand
 * behind the IFactory members. A caller sets ConnectString, calls Open, may call BeginTransaction,
 * then sets Command, which rebinds the shared command to the current connection and transaction.
 * It then calls Fill to read rows or Execute to run a non-query. Commit or Rollback ends the
 * transaction, and Dispose rolls back whatever is still open before closing the connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace BrivaTor.Database
{
    /// <summary>
    /// Holds one connection, one transaction and one reused command; call Open before setting
    /// Command, because the command binds the connection that exists when Command is set.
    /// </summary>
    public class SqlFactory : IFactory, IDisposable
    {
        /// <summary>
        /// Read only by Open, so a new value takes effect at the next Open, not on an already open
        /// connection.
        /// </summary>
        private string connectString;
        private SqlConnection sqlConnection;
        private SqlTransaction sqlTransaction;
        private SqlCommand sqlCommand;

        //连接字符串
        public string ConnectString
        {
            set
            {
                connectString = value;
            }
        }

        //命令文本
        public string Command
        {
            set
            {
                // CreateCommand clears the parameters, so parameters must be added after Command
                // is set, never before.
                CreateCommand().CommandText = value;
            }
        }

        public SqlFactory()
        {
        }

        public void Open()
        {
            try
            {
                // A second Open replaces the field with a new connection; the shared command keeps
                // pointing at the previous one until Command is set again.
                sqlConnection = new SqlConnection(connectString);
                sqlConnection.Open();
            }
            catch (SqlException ex)
            {
                throw ex;
            }
        }

        public void BeginTransaction()
        {
            try
            {
                // A second call while a transaction is open does nothing, so repeated calls share
                // one transaction; Open must have run first, or sqlConnection is null.
                if (sqlTransaction == null)
                {
                    // A command created before this call is enlisted here as well.
                    sqlTransaction = sqlConnection.BeginTransaction(IsolationLevel.Serializable);
                    if (sqlCommand != null)
                    {
                        sqlCommand.Transaction = sqlTransaction;
                    }
                }
            }
            catch (SqlException ex)
            {
                throw ex;
            }
        }

        public void Close()
        {
            try
            {
                if (sqlConnection != null)
                {
                    sqlConnection.Dispose();
                    // Nulling the field lets Close run twice, as happens when a caller closes and
                    // then disposes.
                    sqlConnection = null;
                }
            }
            catch (SqlException)
            {
            }
        }

        public void Commit()
        {
            try
            {
                if (sqlTransaction != null)
                {
                    sqlTransaction.Commit();
                    sqlTransaction.Dispose();
                    // With the field cleared, a later BeginTransaction starts a fresh transaction
                    // and Rollback or Dispose has nothing to undo.
                    sqlTransaction = null;
                }
            }
            catch (SqlException ex)
            {
                throw ex;
            }
        }

        public void Rollback()
        {
            try
            {
                if (sqlTransaction != null)
                {
                    sqlTransaction.Rollback();
                    // SqlException from the rollback is swallowed, so Dispose still goes on to
                    // Close.
                    sqlTransaction = null;
                }
            }
            catch (SqlException)
            {
            }
        }

        //填充数据集, MaxRow为0时取全部记录
        public void Fill(DataSet result, string tableName, int MaxRow)
        {
            try
            {
                SqlDataAdapter adapter = new SqlDataAdapter();
                adapter.SelectCommand = sqlCommand;
                // MaxRow 0 loads every row; MaxRow 50 loads records from index 0, at most 50 of
                // them, into tableName.
                if (MaxRow == 0)
                {
                    adapter.Fill(result, tableName);
                }
                else
                {
                    adapter.Fill(result, 0, MaxRow, tableName);
                }
            }
            catch (SqlException ex)
            {
                throw ex;
            }
        }

        public int Execute()
        {
            int rows = 0;
            try
            {
                rows = sqlCommand.ExecuteNonQuery();
                // Parameters are cleared only after a successful run; if ExecuteNonQuery throws,
                // they stay until Command is set again.
                sqlCommand.Parameters.Clear();
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            return rows;
        }

        private SqlCommand CreateCommand()
        {
            try
            {
                // The command is created once; its Connection and Transaction are set again on
                // every call, so it follows a reopened connection and a new transaction.
                if (sqlCommand == null)
                {
                    sqlCommand = new SqlCommand();
                }
                sqlCommand.Connection = sqlConnection;
                sqlCommand.Transaction = sqlTransaction;
                sqlCommand.Parameters.Clear();
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            return sqlCommand;
        }

        public void Dispose()
        {
            // Rollback runs before Close so an uncommitted transaction is undone explicitly before
            // the connection is released.
            Rollback();
            Close();
        }
    }
}
