using System;
using System.Data;

namespace BrivaTor.Database
{
	/// <summary>
	/// 执行sql构件的接口
    /// 此构件实现了.Net Framwork下System.Data.OleDb所能包含的类库所具有的功能。
    /// 如果没有必要显示的指定oleDbConnection, oleDbTransaction, oleDbCommand是否使用，则可以直接使用Execute()方法
    /// oleDbConnection, oleDbCommand会自动的建立连接和Command
	/// </summary>
	public interface IFactory : System.IDisposable
	{
        /// <summary>
        /// 插入ConnectString
        /// </summary>
        string ConnectString{set;}

        /// <summary>
        /// 插入Command
        /// </summary>
        string Command { set;}

        /// <summary>
        /// 开启一个连接
        /// </summary>
		void Open();
        /// <summary>
        /// 开启一个新的事务
        /// </summary>
		void BeginTransaction();
        /// <summary>
        /// 关闭一个连接
        /// </summary>
		void Close();
        /// <summary>
        /// 结束事务
        /// </summary>
		void Commit();
        /// <summary>
        /// RollBack
        /// </summary>
		void Rollback();
        /// <summary>
        /// 返回结果集
        /// </summary>
        /// <param name="result">返回结果集</param>
        /// <param name="tableName">表名</param>
        /// <param name="MaxRow">表示返回MaxRow件数据，为0的时候返回全部</param>
		void Fill(System.Data.DataSet result, string tableName, int MaxRow);
        /// <summary>
        /// 执行对数据库的操作
        ///    AddCommand 正确
        /// </summary>
        /// <returns>返回记录条数(没有使用)</returns>
        int Execute();

	}
}
