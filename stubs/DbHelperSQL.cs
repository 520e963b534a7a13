// Stand-in for the outside helper library Maticsoft.DBUtility (SQL Server): it runs the same SQL
// on SQLite through Microsoft.Data.Sqlite, adapting only the T-SQL that SQLite does not take.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace Maticsoft.DBUtility{
	/// <summary>
	/// 数据访问类 (SQLite 替身)
	/// </summary>
	public abstract class DbHelperSQL
	{
		/// <summary>
		/// 数据库连接字符串
		/// </summary>
		public static string connectionString = "Data Source=MelvoTra.db";

		#region 公用方法
		/// <summary>
		/// 得到某列的最大值，空表为0
		/// </summary>
		public static int GetMaxID(string FieldName, string TableName)
		{
			return Convert.ToInt32(GetSingle("select max(" + FieldName + ") from " + TableName));
		}
		/// <summary>
		/// 查询所得的个数不为0时存在
		/// </summary>
		public static bool Exists(string strSql, params SqlParameter[] cmdParms)
		{
			return Convert.ToInt32(GetSingle(strSql, cmdParms)) != 0;
		}
		#endregion

		#region 执行带参数的SQL语句
		/// <summary>
		/// 执行SQL语句，返回影响的记录数
		/// </summary>
		public static int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
		{
			using (SqliteConnection connection = Open())
			{
				return Command(connection, SQLString, cmdParms).ExecuteNonQuery();
			}
		}
		/// <summary>
		/// 执行查询语句，返回第一行第一列（null 或 DBNull 时为 null）
		/// </summary>
		public static object GetSingle(string SQLString, params SqlParameter[] cmdParms)
		{
			using (SqliteConnection connection = Open())
			{
				object obj = Command(connection, SQLString, cmdParms).ExecuteScalar();
				return obj == DBNull.Value ? null : obj;
			}
		}
		/// <summary>
		/// 执行查询语句，返回DataSet
		/// </summary>
		public static DataSet Query(string SQLString, params SqlParameter[] cmdParms)
		{
			return Fill(SQLString, cmdParms, "ds");
		}
		#endregion

		#region 存储过程操作
		/// <summary>
		/// 执行存储过程。SQLite 没有存储过程，这里带着 DAL 调用的 UP_GetRecordByPage（分页）
		/// </summary>
		public static DataSet RunProcedure(string storedProcName, IDataParameter[] parameters, string tableName)
		{
			// The real helper runs whatever stored procedure it is given on SQL Server; here only
			// UP_GetRecordByPage is rebuilt, as a SQLite select with limit and offset, and any
			// other name throws NotSupportedException.
			if (storedProcName != "UP_GetRecordByPage")
			{
				throw new NotSupportedException(storedProcName);
			}
			Dictionary<string, object> p = new Dictionary<string, object>();
			foreach (IDataParameter parameter in parameters)
			{
				p[parameter.ParameterName] = parameter.Value;
			}
			string strWhere = Convert.ToString(p["@strWhere"]);
			string from = " from " + p["@tblName"] + (strWhere.Trim() != "" ? " where " + strWhere : "");
			if (Convert.ToInt32(p["@IsReCount"]) != 0)
			{
				return Fill("select count(1) as Total" + from, new IDataParameter[0], tableName);
			}
			int pageSize = Convert.ToInt32(p["@PageSize"]);
			IDataParameter[] page = {
					new SqliteParameter("@PageSize", pageSize),
					new SqliteParameter("@Offset", pageSize * (Convert.ToInt32(p["@PageIndex"]) - 1))};
			string order = " order by " + p["@fldName"] + (Convert.ToInt32(p["@OrderType"]) != 0 ? " desc" : " asc");
			return Fill("select *" + from + order + " limit @PageSize offset @Offset", page, tableName);
		}
		#endregion

		private static SqliteConnection Open()
		{
			SqliteConnection connection = new SqliteConnection(connectionString);
			connection.Open();
			return connection;
		}

		private static SqliteCommand Command(SqliteConnection connection, string SQLString, IDataParameter[] cmdParms)
		{
			SqliteCommand cmd = connection.CreateCommand();
			// The real helper sends the SQL text unchanged; here @@IDENTITY, "int identity(1,1)"
			// and a leading "select top N" are rewritten into SQLite forms before the command
			// runs.
			cmd.CommandText = Regex.Replace(SQLString.Replace("@@IDENTITY", "last_insert_rowid()").Replace("int identity(1,1)", "integer"),
				@"^(\s*select\s+)top\s+(\d+)\s+(.*)$", "$1$3 limit $2", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			foreach (IDataParameter parm in cmdParms)
			{
				cmd.Parameters.AddWithValue(parm.ParameterName, parm.Value ?? DBNull.Value);
			}
			return cmd;
		}

		private static DataSet Fill(string SQLString, IDataParameter[] cmdParms, string tableName)
		{
			using (SqliteConnection connection = Open())
			using (SqliteDataReader reader = Command(connection, SQLString, cmdParms).ExecuteReader())
			{
				DataSet ds = new DataSet();
				ds.Tables.Add(tableName).Load(reader);
				return ds;
			}
		}
	}
}
