// The caller's part: a fresh SQLite file, the schema, two VIPs, then each public call of the DAL once.
using System;
using System.Data;
using System.IO;
using Maticsoft.DBUtility;

// Deleting the file first makes every run start from an empty database, so the two Adds below get
// the first IDs; File.Delete does nothing when the file is not there.
File.Delete("example.db");
// connectionString is a static field that the helper reads each time it opens a connection, so it
// must be set before the schema script and any DAL call.
DbHelperSQL.connectionString = "Data Source=example.db";
// The schema script is read from beside the built program, not from the working directory, and
// runs as one batch.
DbHelperSQL.ExecuteSql(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "P_VIPInfo.sql")));

MelvoTra.DAL.P_VIPInfo dal = new MelvoTra.DAL.P_VIPInfo();
// One fixed time for both dates keeps the printed output the same from run to run.
DateTime now = new DateTime(2026, 12, 13, 20, 0, 0);
int ann = dal.Add(new MelvoTra.Model.P_VIPInfo { VipNum = "V1001", Password = "secret", TrueName = "Ann", Sex = false, Questions = "Pet?", Answers = "cat", Email = "ann@example.com", AdvancePayment = 50m, Activate = true, LoadDate = now, RecentDate = now });
int bob = dal.Add(new MelvoTra.Model.P_VIPInfo { VipNum = "V1002", Password = "hunter2", TrueName = "Bob", Sex = true, Questions = "City?", Answers = "Oslo", Email = "bob@example.com", AdvancePayment = 0m, Activate = false, LoadDate = now, RecentDate = now });
Console.WriteLine($"Add: Ann -> ID {ann}, Bob -> ID {bob}");
Console.WriteLine($"GetMaxId: {dal.GetMaxId()}");
Console.WriteLine($"Exists(ID {ann}): {dal.Exists(ann)}, Exists(ID 99): {dal.Exists(99)}");
Console.WriteLine($"Exists(\"V1002\"): {dal.Exists("V1002")}, Exists(\"V9999\"): {dal.Exists("V9999")}");
Console.WriteLine($"Answer check V1001 cat: {dal.Exists("V1001", "cat")}, dog: {dal.Exists("V1001", "dog")}");
// The three-argument form is the log-in check; the last case uses Bob's correct password on an
// account that was added with Activate false.
Console.WriteLine($"Log-in V1001 secret: {dal.Exists("V1001", "secret", true)}, wrong: {dal.Exists("V1001", "nope", true)}, V1002 not activated: {dal.Exists("V1002", "hunter2", true)}");

dal.UpdateActivate("V1002", true);
Console.WriteLine($"UpdateActivate V1002 -> log-in: {dal.Exists("V1002", "hunter2", true)}");
dal.UpdatePassword("V1002", "newpass");
Console.WriteLine($"UpdatePassword V1002 -> new: {dal.Exists("V1002", "newpass", true)}, old: {dal.Exists("V1002", "hunter2", true)}");
dal.UpdateEmail("V1002", "bob@new.example.com");
dal.UpdatePayment("V1002", 120.50m);
dal.UpdateQuestionAndAnswers("V1002", "Color?", "blue");
MelvoTra.Model.P_VIPInfo m = dal.GetModel("V1002");
Console.WriteLine($"GetModel(\"V1002\"): {m.TrueName}, {m.Email}, {m.AdvancePayment}, {m.Questions}/{m.Answers}, activated {m.Activate}");

// The record is read back by ID first, so the fields not set below keep their stored values when
// Update writes the whole record.
m = dal.GetModel(ann);
m.TrueName = "Ann Lee";
m.Password = "secret2";
m.AdvancePayment = 75m;
dal.Update(m);
m = dal.GetModel(ann);
Console.WriteLine($"Update + GetModel({ann}): {m.ID}, {m.VipNum}, {m.TrueName}, {m.AdvancePayment}, log-in secret2: {dal.Exists("V1001", "secret2", true)}");

Print("GetList(\"Sex=1\")", dal.GetList("Sex=1"));
Print("GetList(\"\") (blank condition)", dal.GetList(""));
// The first argument is a row count: 1 returns only the highest ID, and the tests show that 0
// returns every row.
Print("GetList(1, \"\", \"ID desc\")", dal.GetList(1, "", "ID desc"));
// The arguments are the order field, the page size, the page index and the condition, with rows in
// descending ID order; with Ann as 1 and Bob as 2, page 2 of size 1 holds only Ann.
Print("GetList(\"ID\", 1, 2, \"\") (page 2, one row a page)", dal.GetList("ID", 1, 2, ""));

dal.Delete(bob);
// GetModel returns null for an ID that no longer exists.
Console.WriteLine($"Delete({bob}) -> Exists: {dal.Exists(bob)}, GetModel is null: {dal.GetModel(bob) == null}");

// Writes the ID, VipNum and TrueName of each row in the first table on a single line.
static void Print(string call, DataSet ds)
{
	Console.Write(call + ":");
	foreach (DataRow row in ds.Tables[0].Rows)
	{
		Console.Write($" [{row["ID"]} {row["VipNum"]} {row["TrueName"]}]");
	}
	Console.WriteLine();
}
