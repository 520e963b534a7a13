/*
 * Reads and writes rows of the P_VIPInfo table in SQL Server and maps them to and from
 * MelvoTra.Model.P_VIPInfo objects, with every round trip going through
 * Maticsoft.DBUtility.DbHelperSQL. Each method builds its own SQL text and SqlParameter array, so
 * the class holds no state and its methods can be called in any order. Rows are addressed either
 * by the numeric ID or by VipNum. The Password column passes through DESEncrypt.Encrypt on every
 * write and on the password check, and through DESEncrypt.Decrypt when a row is read back into a
 * model. The list methods return raw DataSets, and one of them hands paging to a stored procedure.
 */
using System;
using System.Data;

namespace MelvoTra.DAL{
	/// <summary>
	/// 数据访问类:P_VIPInfo
	/// </summary>
	public class P_VIPInfo
	{
		public P_VIPInfo()
		{}
		#region BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            return Maticsoft.DBUtility.DbHelperSQL.GetMaxID("ID", "P_VIPInfo"); 
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			// Counts rows whose ID matches and passes the query and parameter to
			// DbHelperSQL.Exists, whose result is returned unchanged.
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("select count(1) from P_VIPInfo");
			strSql.Append(" where ID=@ID ");
			System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int,4)			};
			parameters[0].Value = ID;

			return Maticsoft.DBUtility.DbHelperSQL.Exists(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 判断是否存在给定用户名
		/// </summary>
		public bool Exists(string VipNum)
		{
			// Looks up by account number alone and ignores password and activation state, so a
			// caller can see whether a VipNum is already taken before calling Add.
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("select count(1) from P_VIPInfo");
			strSql.Append(" where VipNum=@VipNum ");
			System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@VipNum", System.Data.SqlDbType.VarChar,50)			};
			parameters[0].Value = VipNum;

			return Maticsoft.DBUtility.DbHelperSQL.Exists(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 检验密保答案
		/// </summary>
		public bool Exists(string VipNum,string Answers)
		{
			// Answers is compared exactly as given, with no encryption, which matches how Add,
			// Update and UpdateQuestionAndAnswers store that column.
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("select count(1) from P_VIPInfo");
			strSql.Append(" where VipNum=@VipNum and Answers=@Answers");
			System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@VipNum", System.Data.SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@Answers", System.Data.SqlDbType.VarChar,50)			};
			parameters[0].Value = VipNum;
			parameters[1].Value = Answers;

			return Maticsoft.DBUtility.DbHelperSQL.Exists(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 判断给定的VIP账号、密码、并且激活的用户是否存在
		/// </summary>
		public bool Exists(string VipNum,string Password,bool Activate)
		{
			// Only a row where account number, password and activation flag all match is counted.
			// Calling this with Activate false checks for an account that is not yet activated.
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("select count(1) from P_VIPInfo");
			strSql.Append(" where VipNum=@VipNum and Password=@Password and Activate=@Activate");
			System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@VipNum", System.Data.SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@Password", System.Data.SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@Activate", System.Data.SqlDbType.Bit,1)			};
			parameters[0].Value = VipNum;
			// The caller passes the plain password, which is encrypted here before the comparison.
			// The column holds the encrypted form written by Add, Update and UpdatePassword, so
			// the plain text must not be compared directly.
			parameters[1].Value = Maticsoft.DBUtility.DESEncrypt.Encrypt(Password);
			parameters[2].Value = Activate;

			return Maticsoft.DBUtility.DbHelperSQL.Exists(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelvoTra.Model.P_VIPInfo model)
		{
			// Inserts eleven columns. ID is not in the list, so the database assigns it, and the
			// new value is read back in the same batch.
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("insert into P_VIPInfo(");
			strSql.Append("VipNum,Password,TrueName,Sex,Questions,Answers,Email,AdvancePayment,Activate,LoadDate,RecentDate)");
			strSql.Append(" values (");
			strSql.Append("@VipNum,@Password,@TrueName,@Sex,@Questions,@Answers,@Email,@AdvancePayment,@Activate,@LoadDate,@RecentDate)");
            // Appending the identity select to the insert makes one command both insert the row
            // and return the identity value produced in that session.
            strSql.Append(";select @@IDENTITY");
            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@VipNum", System.Data.SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@Password", System.Data.SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@TrueName", System.Data.SqlDbType.VarChar,20),
					new System.Data.SqlClient.SqlParameter("@Sex", System.Data.SqlDbType.Bit,1),
					new System.Data.SqlClient.SqlParameter("@Questions", System.Data.SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@Answers", System.Data.SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@Email", System.Data.SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@AdvancePayment", System.Data.SqlDbType.Money,8),
					new System.Data.SqlClient.SqlParameter("@Activate", System.Data.SqlDbType.Bit,1),
					new System.Data.SqlClient.SqlParameter("@LoadDate", System.Data.SqlDbType.DateTime),
					new System.Data.SqlClient.SqlParameter("@RecentDate", System.Data.SqlDbType.DateTime)};
			parameters[0].Value = model.VipNum;
			// The password is stored encrypted, and GetModel decrypts it on the way back out.
			parameters[1].Value = Maticsoft.DBUtility.DESEncrypt.Encrypt(model.Password);
			parameters[2].Value = model.TrueName;
			parameters[3].Value = model.Sex;
			parameters[4].Value = model.Questions;
			parameters[5].Value = model.Answers;
			parameters[6].Value = model.Email;
			// AdvancePayment is bound as SqlDbType.Money, so the decimal is stored at the money
			// type's precision of four decimal places.
			parameters[7].Value = model.AdvancePayment;
			parameters[8].Value = model.Activate;
			parameters[9].Value = model.LoadDate;
			parameters[10].Value = model.RecentDate;

            // GetSingle returns the first column of the first row, which here is the identity
            // value from the appended select.
            object obj = Maticsoft.DBUtility.DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 1;
            }
            else
            {
                // In SQL Server the identity select yields a numeric value that arrives as a
                // decimal, so Convert.ToInt32 turns it into the int the method returns.
                return Convert.ToInt32(obj);
            }
		}
		/// <summary>
		/// 激活（使用）密保卡
		/// </summary>
		public void UpdateActivate(string VipNum, bool Activate)
		{
			// Sets only the Activate column on every row with this VipNum. If no row matches,
			// nothing changes, and the affected-row count from ExecuteSql is discarded, so the
			// caller is not told.
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("update P_VIPInfo set ");
			strSql.Append("Activate=@Activate");
			strSql.Append(" where VipNum=@VipNum ");
			System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@VipNum", System.Data.SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@Activate", System.Data.SqlDbType.Bit,1)};
			parameters[0].Value = VipNum;
			parameters[1].Value = Activate;

			Maticsoft.DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 修改密保卡密码
		/// </summary>
		public void UpdatePassword(string VipNum, string Password)
		{
			// Changes only the Password column of the rows with this VipNum. Other columns,
			// including the security question and answer, stay as they are.
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("update P_VIPInfo set ");
			strSql.Append("Password=@Password");
			strSql.Append(" where VipNum=@VipNum ");
			System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@VipNum", System.Data.SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@Password", System.Data.SqlDbType.VarChar,50)};
			parameters[0].Value = VipNum;
			// Encrypts in the same way as Add, so the Exists overload that checks the password
			// keeps matching after a change.
			parameters[1].Value = Maticsoft.DBUtility.DESEncrypt.Encrypt(Password);

			Maticsoft.DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新邮箱
		/// </summary>
		public void UpdateEmail(string VipNum, string Email)
		{
			// Writes the e-mail value unchanged for every row with this VipNum. The update runs
			// even when the value equals the current one.
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("update P_VIPInfo set ");
			strSql.Append("Email=@Email");
			strSql.Append(" where VipNum=@VipNum ");
			System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@VipNum", System.Data.SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@Email", System.Data.SqlDbType.VarChar,50)};
			parameters[0].Value = VipNum;
			parameters[1].Value = Email;

			Maticsoft.DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新密保卡预存款
		/// </summary>
		public void UpdatePayment(string VipNum, decimal AdvancePayment)
		{
			// Replaces the stored balance with the given amount instead of adding to it, so a
			// caller that wants a top-up or a deduction must read the current value first, for
			// example through GetModel, and pass the new total.
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("update P_VIPInfo set ");
			strSql.Append("AdvancePayment=@AdvancePayment");
			strSql.Append(" where VipNum=@VipNum ");
			System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@VipNum", System.Data.SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@AdvancePayment", System.Data.SqlDbType.Money,8)};
			parameters[0].Value = VipNum;
			parameters[1].Value = AdvancePayment;

			Maticsoft.DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 修改密保问题和答案
		/// </summary>
		public void UpdateQuestionAndAnswers(string VipNum, string Question, string Answers)
		{
			// Updates question and answer in one statement, so the two always change together. The
			// answer is written in plain form, which is what the Exists overload that checks
			// answers expects.
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("update P_VIPInfo set ");
			strSql.Append("Questions=@Questions,");
			strSql.Append("Answers=@Answers");
			strSql.Append(" where VipNum=@VipNum ");
			System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@VipNum", System.Data.SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@Questions", System.Data.SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@Answers", System.Data.SqlDbType.VarChar,50)};
			parameters[0].Value = VipNum;
			parameters[1].Value = Question;
			parameters[2].Value = Answers;

			Maticsoft.DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelvoTra.Model.P_VIPInfo model)
		{
			// Overwrites all eleven data columns of the row chosen by ID, including VipNum. Any
			// model property left at its default is written as that default, so callers should
			// start from a model loaded with GetModel.
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("update P_VIPInfo set ");
			strSql.Append("VipNum=@VipNum,");
			strSql.Append("Password=@Password,");
			strSql.Append("TrueName=@TrueName,");
			strSql.Append("Sex=@Sex,");
			strSql.Append("Questions=@Questions,");
			strSql.Append("Answers=@Answers,");
			strSql.Append("Email=@Email,");
			strSql.Append("AdvancePayment=@AdvancePayment,");
			strSql.Append("Activate=@Activate,");
			strSql.Append("LoadDate=@LoadDate,");
			strSql.Append("RecentDate=@RecentDate");
			strSql.Append(" where ID=@ID ");
			// SqlClient binds these parameters by name, so the array order does not have to follow
			// the SQL. The index used in each Value assignment below must still match the position
			// in this array, where ID sits first.
			System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int,4),
					new System.Data.SqlClient.SqlParameter("@VipNum", System.Data.SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@Password", System.Data.SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@TrueName", System.Data.SqlDbType.VarChar,20),
					new System.Data.SqlClient.SqlParameter("@Sex", System.Data.SqlDbType.Bit,1),
					new System.Data.SqlClient.SqlParameter("@Questions", System.Data.SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@Answers", System.Data.SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@Email", System.Data.SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@AdvancePayment", System.Data.SqlDbType.Money,8),
					new System.Data.SqlClient.SqlParameter("@Activate", System.Data.SqlDbType.Bit,1),
					new System.Data.SqlClient.SqlParameter("@LoadDate", System.Data.SqlDbType.DateTime),
					new System.Data.SqlClient.SqlParameter("@RecentDate", System.Data.SqlDbType.DateTime)};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.VipNum;
			// Encrypts model.Password again. A model from GetModel holds the decrypted text, so
			// passing it back here stores the encrypted form rather than encrypting an already
			// encrypted value.
			parameters[2].Value = Maticsoft.DBUtility.DESEncrypt.Encrypt(model.Password);
			parameters[3].Value = model.TrueName;
			parameters[4].Value = model.Sex;
			parameters[5].Value = model.Questions;
			parameters[6].Value = model.Answers;
			parameters[7].Value = model.Email;
			parameters[8].Value = model.AdvancePayment;
			parameters[9].Value = model.Activate;
			parameters[10].Value = model.LoadDate;
			parameters[11].Value = model.RecentDate;

			Maticsoft.DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			// Removes the row with this ID. An ID that does not exist changes nothing, and the
			// affected-row count is not returned.
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("delete from P_VIPInfo ");
			strSql.Append(" where ID=@ID ");
			System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int,4)			};
			parameters[0].Value = ID;

			Maticsoft.DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelvoTra.Model.P_VIPInfo GetModel(int ID)
		{
			
			// The ID filter limits the result to at most one row, and top 1 states this
			// explicitly. Column names in the select must stay in step with the indexer keys used
			// below.
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("select  top 1 ID,VipNum,Password,TrueName,Sex,Questions,Answers,Email,AdvancePayment,Activate,LoadDate,RecentDate from P_VIPInfo ");
			strSql.Append(" where ID=@ID ");
			System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int,4)			};
			parameters[0].Value = ID;

			// The model is created before the query, but it is returned only if a row came back.
			// Otherwise the method returns null, so callers must check for null.
			MelvoTra.Model.P_VIPInfo model=new MelvoTra.Model.P_VIPInfo();
			System.Data.DataSet ds=Maticsoft.DBUtility.DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column arrives as DBNull, whose ToString is the empty string. Each
				// empty-string check therefore leaves the model property at its default instead of
				// calling a parse method that would throw.
				if(ds.Tables[0].Rows[0]["ID"].ToString()!="")
				{
					model.ID=int.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
				}
				model.VipNum=ds.Tables[0].Rows[0]["VipNum"].ToString();
				// Password is decrypted, so the model carries the readable password. Update and
				// Add encrypt it again on write.
				model.Password=Maticsoft.DBUtility.DESEncrypt.Decrypt(ds.Tables[0].Rows[0]["Password"].ToString());
				model.TrueName=ds.Tables[0].Rows[0]["TrueName"].ToString();
				if(ds.Tables[0].Rows[0]["Sex"].ToString()!="")
				{
					// A bit column from the DataSet is a Boolean whose text is "True" or "False".
					// Lower-casing makes "True" match "true", and the "1" branch accepts a numeric
					// form. For example, a stored 0 gives "False", so Sex is false.
					if((ds.Tables[0].Rows[0]["Sex"].ToString()=="1")||(ds.Tables[0].Rows[0]["Sex"].ToString().ToLower()=="true"))
					{
						model.Sex=true;
					}
					else
					{
						model.Sex=false;
					}
				}
				model.Questions=ds.Tables[0].Rows[0]["Questions"].ToString();
				model.Answers=ds.Tables[0].Rows[0]["Answers"].ToString();
				model.Email=ds.Tables[0].Rows[0]["Email"].ToString();
				if(ds.Tables[0].Rows[0]["AdvancePayment"].ToString()!="")
				{
					// Parsing the text form of the money value uses the current culture, so the
					// culture in effect must read the decimal separator the same way it was
					// written by ToString.
					model.AdvancePayment=decimal.Parse(ds.Tables[0].Rows[0]["AdvancePayment"].ToString());
				}
				if(ds.Tables[0].Rows[0]["Activate"].ToString()!="")
				{
					// Same true and false mapping as Sex. A NULL Activate leaves the model
					// property at its default.
					if((ds.Tables[0].Rows[0]["Activate"].ToString()=="1")||(ds.Tables[0].Rows[0]["Activate"].ToString().ToLower()=="true"))
					{
						model.Activate=true;
					}
					else
					{
						model.Activate=false;
					}
				}
				if(ds.Tables[0].Rows[0]["LoadDate"].ToString()!="")
				{
					// DateTime.Parse reads the text that DataRow produced under the current
					// culture, so the value round-trips only when the same culture is used for
					// both steps.
					model.LoadDate=DateTime.Parse(ds.Tables[0].Rows[0]["LoadDate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["RecentDate"].ToString()!="")
				{
					model.RecentDate=DateTime.Parse(ds.Tables[0].Rows[0]["RecentDate"].ToString());
				}
				return model;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelvoTra.Model.P_VIPInfo GetModel(string VipNum)
		{
			// Same mapping as GetModel(int) but keyed by VipNum. If several rows share a VipNum,
			// top 1 returns one of them with no ordering applied.
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("select  top 1 ID,VipNum,Password,TrueName,Sex,Questions,Answers,Email,AdvancePayment,Activate,LoadDate,RecentDate from P_VIPInfo ");
			strSql.Append(" where VipNum=@VipNum ");
			System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@VipNum", System.Data.SqlDbType.VarChar,50)			};
			parameters[0].Value = VipNum;

			// As in the ID overload, null is returned when no row matches, and each empty column
			// leaves its property at the default.
			MelvoTra.Model.P_VIPInfo model=new MelvoTra.Model.P_VIPInfo();
			System.Data.DataSet ds=Maticsoft.DBUtility.DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["ID"].ToString()!="")
				{
					model.ID=int.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
				}
				model.VipNum=ds.Tables[0].Rows[0]["VipNum"].ToString();
				// Decrypted here as well, so both GetModel overloads return the readable password.
				model.Password=Maticsoft.DBUtility.DESEncrypt.Decrypt(ds.Tables[0].Rows[0]["Password"].ToString());
				model.TrueName=ds.Tables[0].Rows[0]["TrueName"].ToString();
				if(ds.Tables[0].Rows[0]["Sex"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["Sex"].ToString()=="1")||(ds.Tables[0].Rows[0]["Sex"].ToString().ToLower()=="true"))
					{
						model.Sex=true;
					}
					else
					{
						model.Sex=false;
					}
				}
				model.Questions=ds.Tables[0].Rows[0]["Questions"].ToString();
				model.Answers=ds.Tables[0].Rows[0]["Answers"].ToString();
				model.Email=ds.Tables[0].Rows[0]["Email"].ToString();
				if(ds.Tables[0].Rows[0]["AdvancePayment"].ToString()!="")
				{
					model.AdvancePayment=decimal.Parse(ds.Tables[0].Rows[0]["AdvancePayment"].ToString());
				}
				if(ds.Tables[0].Rows[0]["Activate"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["Activate"].ToString()=="1")||(ds.Tables[0].Rows[0]["Activate"].ToString().ToLower()=="true"))
					{
						model.Activate=true;
					}
					else
					{
						model.Activate=false;
					}
				}
				if(ds.Tables[0].Rows[0]["LoadDate"].ToString()!="")
				{
					model.LoadDate=DateTime.Parse(ds.Tables[0].Rows[0]["LoadDate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["RecentDate"].ToString()!="")
				{
					model.RecentDate=DateTime.Parse(ds.Tables[0].Rows[0]["RecentDate"].ToString());
				}
				return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns every column of the matching rows, including the stored Password column in
			// its encrypted form, since no Decrypt is applied on this path.
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("select ID,VipNum,Password,TrueName,Sex,Questions,Answers,Email,AdvancePayment,Activate,LoadDate,RecentDate ");
			strSql.Append(" FROM P_VIPInfo ");
			// strWhere must not be null, because Trim would throw. An empty or whitespace-only
			// string adds no where clause, so all rows are returned. Otherwise the text is
			// appended after " where " as a SQL condition.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return Maticsoft.DBUtility.DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			// Builds a select that can limit the row count, filter and sort in a single statement.
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("select ");
			// A Top of 0 or less leaves out the top clause and returns all matching rows. For
			// example, Top 10 produces "select  top 10 ID,...".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" ID,VipNum,Password,TrueName,Sex,Questions,Answers,Email,AdvancePayment,Activate,LoadDate,RecentDate ");
			strSql.Append(" FROM P_VIPInfo ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The order by clause is always appended, so filedOrder must name at least one column.
			// An empty value leaves the statement ending in "order by ", which the database
			// rejects.
			strSql.Append(" order by " + filedOrder);
			return Maticsoft.DBUtility.DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(string fldName,int PageSize,int PageIndex,string strWhere)
		{
		
			// Paging is done by the UP_GetRecordByPage stored procedure. This method only supplies
			// its seven parameters and returns the DataSet.
			System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@tblName", System.Data.SqlDbType.VarChar, 255),
					new System.Data.SqlClient.SqlParameter("@fldName", System.Data.SqlDbType.VarChar, 255),
					new System.Data.SqlClient.SqlParameter("@PageSize", System.Data.SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@PageIndex", System.Data.SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@IsReCount", System.Data.SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@OrderType", System.Data.SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@strWhere", System.Data.SqlDbType.VarChar,1000),
					};
			// The table name is fixed, so this overload pages P_VIPInfo only. fldName, PageSize,
			// PageIndex and strWhere are passed through unchanged.
			parameters[0].Value = "P_VIPInfo";
			parameters[1].Value = fldName;
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			// IsReCount is always 0 and OrderType is always 1, so callers cannot change them
			// through this method.
			parameters[4].Value = 0;
			parameters[5].Value = 1;
			parameters[6].Value = strWhere;	
			// The procedure's result is returned in a DataSet, with "ds" passed to RunProcedure as
			// the result name.
			return Maticsoft.DBUtility.DbHelperSQL.RunProcedure("UP_GetRecordByPage",parameters,"ds");
		}

		#endregion  BasicMethod
	}
}
