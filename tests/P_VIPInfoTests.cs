/*
 * xUnit tests that drive the VIP data-access class end to end and check each result only through
 * its own read and list methods. xUnit creates a new instance for every test, and the tests of one
 * class run one after another, so the constructor's assignment to the shared static connection
 * string routes all of a test's calls to that test's own database. Vip gives every seeded record
 * the same question, answer, deposit and dates. Ids reduces a returned DataSet to its ID column in
 * row order, so a list result can be compared as an int array.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Maticsoft.DBUtility;
using Xunit;

namespace MelvoTra.Tests
{
	/// <summary>
	/// Each test runs the DAL on a fresh SQLite file made from src/P_VIPInfo.sql, holding Ann (activated) and Bob (not).
	/// </summary>
	public class P_VIPInfoTests
	{
		private readonly DAL.P_VIPInfo dal = new DAL.P_VIPInfo();
		private readonly int ann, bob;

		public P_VIPInfoTests()
		{
			// A new GUID in the file name gives each test an empty database, so the seeded IDs are
			// always 1 and 2, as Add_ReturnsNewId expects.
			DbHelperSQL.connectionString = "Data Source=test-" + Guid.NewGuid() + ".db";
			DbHelperSQL.ExecuteSql(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "P_VIPInfo.sql")));
			ann = dal.Add(Vip("V1001", "secret", "Ann", false, true));
			bob = dal.Add(Vip("V1002", "hunter2", "Bob", true, false));
		}

		private static Model.P_VIPInfo Vip(string vipNum, string password, string trueName, bool sex, bool activate)
		{
			// The same fixed date is used for LoadDate and RecentDate, so GetModel_ByIdAndByVipNum
			// can compare LoadDate exactly.
			DateTime date = new DateTime(2026, 1, 2, 3, 4, 5);
			return new Model.P_VIPInfo { VipNum = vipNum, Password = password, TrueName = trueName, Sex = sex, Questions = "Pet?", Answers = "cat",
				Email = vipNum + "@example.com", AdvancePayment = 10.25m, Activate = activate, LoadDate = date, RecentDate = date };
		}

		private static int[] Ids(DataSet ds)
		{
			// Each ID cell is converted to int so the array compares equal to the int IDs returned
			// by Add; row order is kept.
			return ds.Tables[0].Rows.Cast<DataRow>().Select(row => Convert.ToInt32(row["ID"])).ToArray();
		}

		[Fact]
		public void Add_ReturnsNewId_AndStoresPasswordEncrypted()
		{
			Assert.Equal(new[] { 1, 2 }, new[] { ann, bob });
			// The raw column is read through GetList instead of the model, and the test requires
			// only that it is non-empty and differs from the plain password, not that it matches
			// any particular cipher text.
			string stored = dal.GetList("ID=" + ann).Tables[0].Rows[0]["Password"].ToString();
			Assert.NotEqual("secret", stored);
			Assert.NotEqual("", stored);
		}

		[Fact]
		public void GetMaxId_IsLargestId()
		{
			Assert.Equal(bob, dal.GetMaxId());
		}

		[Fact]
		public void Exists_ByIdAndByVipNum()
		{
			Assert.True(dal.Exists(bob));
			Assert.False(dal.Exists(99));
			Assert.True(dal.Exists("V1002"));
			Assert.False(dal.Exists("V9999"));
		}

		[Fact]
		public void LogInCheck_NeedsRightPasswordAndActivation()
		{
			Assert.True(dal.Exists("V1001", "secret", true));
			// A change of case alone must fail, so the password comparison is case-sensitive.
			Assert.False(dal.Exists("V1001", "Secret", true));
			// Bob's password is right, but he was added with Activate false.
			Assert.False(dal.Exists("V1002", "hunter2", true));
		}

		[Fact]
		public void AnswerCheck()
		{
			Assert.True(dal.Exists("V1001", "cat"));
			Assert.False(dal.Exists("V1001", "dog"));
		}

		[Fact]
		public void UpdateActivate_LogInFollows()
		{
			dal.UpdateActivate("V1002", true);
			dal.UpdateActivate("V1001", false);
			Assert.True(dal.Exists("V1002", "hunter2", true));
			Assert.False(dal.Exists("V1001", "secret", true));
		}

		[Fact]
		public void UpdatePassword_NewLogsIn_OldNoLonger()
		{
			dal.UpdatePassword("V1001", "newpass");
			Assert.True(dal.Exists("V1001", "newpass", true));
			Assert.False(dal.Exists("V1001", "secret", true));
		}

		[Fact]
		public void UpdateEmail_ReadsBack()
		{
			dal.UpdateEmail("V1001", "ann@new.example.com");
			Assert.Equal("ann@new.example.com", dal.GetModel(ann).Email);
			// Bob's unchanged e-mail shows that the update by VipNum changed one row only.
			Assert.Equal("V1002@example.com", dal.GetModel(bob).Email);
		}

		[Fact]
		public void UpdatePayment_ReadsBack()
		{
			dal.UpdatePayment("V1001", 120.5m);
			Assert.Equal(120.5m, dal.GetModel(ann).AdvancePayment);
		}

		[Fact]
		public void UpdateQuestionAndAnswers_ReadsBack()
		{
			dal.UpdateQuestionAndAnswers("V1001", "City?", "Oslo");
			Model.P_VIPInfo model = dal.GetModel(ann);
			Assert.Equal("City?", model.Questions);
			Assert.Equal("Oslo", model.Answers);
			Assert.True(dal.Exists("V1001", "Oslo"));
		}

		[Fact]
		public void Update_WholeRecord()
		{
			Model.P_VIPInfo model = Vip("V2001", "other", "Ann Lee", true, false);
			model.ID = ann;
			model.RecentDate = new DateTime(2026, 12, 13, 20, 0, 0);
			dal.Update(model);
			Model.P_VIPInfo read = dal.GetModel(ann);
			// The whole-record update also changed VipNum, so the calls below must use V2001 to
			// reach Ann.
			Assert.Equal(("V2001", "Ann Lee", true, false, model.RecentDate), (read.VipNum, read.TrueName, read.Sex, read.Activate, read.RecentDate));
			dal.UpdateActivate("V2001", true);
			Assert.True(dal.Exists("V2001", "other", true));
			Assert.Equal("Bob", dal.GetModel(bob).TrueName);

			// A model read by GetModel and written back with Update must still log in with the
			// original password, whatever form GetModel gives Password.
			Model.P_VIPInfo loaded = dal.GetModel("V1002");
			loaded.Email = "bob@new.example.com";
			loaded.Activate = true;
			dal.Update(loaded);
			Assert.Equal("bob@new.example.com", dal.GetModel(bob).Email);
			Assert.True(dal.Exists("V1002", "hunter2", true));
		}

		[Fact]
		public void Delete_RemovesRecord()
		{
			dal.Delete(bob);
			Assert.False(dal.Exists(bob));
			Assert.True(dal.Exists(ann));
		}

		[Fact]
		public void GetModel_ByIdAndByVipNum()
		{
			Model.P_VIPInfo byId = dal.GetModel(bob);
			Assert.Equal((bob, "V1002", "Bob", true, "Pet?", "cat", "V1002@example.com", 10.25m, false, new DateTime(2026, 1, 2, 3, 4, 5)),
				(byId.ID, byId.VipNum, byId.TrueName, byId.Sex, byId.Questions, byId.Answers, byId.Email, byId.AdvancePayment, byId.Activate, byId.LoadDate));
			Model.P_VIPInfo byNum = dal.GetModel("V1001");
			Assert.Equal(("Ann", false, true), (byNum.TrueName, byNum.Sex, byNum.Activate));
			Assert.Null(dal.GetModel(99));
			Assert.Null(dal.GetModel("V9999"));
		}

		[Fact]
		public void GetList_ConditionAndTop()
		{
			Assert.Equal(new[] { bob }, Ids(dal.GetList("Sex=1")));
			Assert.Equal(new[] { ann, bob }, Ids(dal.GetList(" ")));
			// A top count of 0 returns every row, here ordered by ID descending.
			Assert.Equal(new[] { bob, ann }, Ids(dal.GetList(0, "", "ID desc")));
			// The condition is applied before the count: only Ann is activated, so top 1 gives her
			// even though Bob's ID is higher.
			Assert.Equal(new[] { ann }, Ids(dal.GetList(1, "Activate=1", "ID desc")));
		}

		[Fact]
		public void GetList_Paged()
		{
			dal.Add(Vip("V1003", "pw", "Cid", false, true));
			// With IDs 1 to 3, two rows a page and descending order, page 1 is 3 and 2 (Bob), and
			// page 2 below is 1 (Ann) alone.
			Assert.Equal(new[] { 3, bob }, Ids(dal.GetList("ID", 2, 1, "")));
			Assert.Equal(new[] { ann }, Ids(dal.GetList("ID", 2, 2, "")));
			// Sex=0 matches Ann (1) and Cid (3); with one row a page in descending order, page 2
			// is Ann.
			Assert.Equal(new[] { ann }, Ids(dal.GetList("ID", 1, 2, "Sex=0")));
		}
	}
}
