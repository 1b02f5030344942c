/*
 * Wraps one OleFactory per unit of work. BeginTransaction creates a fresh factory, gives it the
 * stored connection string and opens it, starting a database transaction only when passed true.
 * Command, AddParameter, Query and Execute then act on that factory. Commit or RollBack closes it,
 * committing or rolling back only if a transaction was started. Setting Command or calling
 * AddParameter before the first BeginTransaction fails, because factory is still null.
 */
namespace BrivaTor.Database
{
	using System.Data;

	/// <summary>
	/// DatabaseManager with transaction processing.
	/// </summary>
	public class DatabaseManager
	{
        /// <summary>
        /// Replaced on every BeginTransaction, so commands and parameters never outlive one
        /// sequence. Dispose acts only on the latest factory.
        /// </summary>
        private IFactory factory = null;
        private bool transaction = false;
        private string connectString;
        public string ConnectString
        {
            set
            {
                connectString = value;
            }
            get
            {
                return connectString;
            }
        }

        /// <summary>
        /// Only stored here; DataAccess reads it to decide whether to roll back.
        /// </summary>
        private string dbType = "";
        public string ConnectType
        {
            set { dbType = value; }
            get
            {
                return dbType;
            }
        }

        public string Command
        {
            set
            {
                factory.Command = value;
            }
        }

        public DatabaseManager()
        {
        }

        /// <summary>
        /// Adds a value for the next '?' of the Command set last.
        /// </summary>
        public void AddParameter(object value)
        {
            ((OleFactory)factory).AddParameter(value);
        }

        private void CreateFactory()
        {
            factory = new OleFactory();
        }

        public void BeginTransaction(bool trans)
        {
            this.CreateFactory();
            this.transaction = trans;
            factory.ConnectString = connectString;
            factory.Open();
            if (transaction)
            {
                factory.BeginTransaction();
            }
            
        }

        public void Commit()
        {
            if (transaction)
            {
                factory.Commit();
            }
            factory.Close();
        }

        public void Dispose()
        {
            if (factory != null)
            {
               factory.Close();
               factory.Dispose();
            }
        }

        public void RollBack()
        {
            if (transaction)
            {
                factory.Rollback();
            }
            factory.Close();
        }

        public void Query(DataSet result, string tableName)
        {
            factory.Fill(result, tableName, 0);
        }

        public int Execute()
        {
            return factory.Execute();
        }
	}
}
