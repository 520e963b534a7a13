using System;

namespace MelvoTra.Model{
	/// <summary>
	/// 实体类:P_VIPInfo
	/// </summary>
	public class P_VIPInfo
	{
		public P_VIPInfo()
		{}
		#region Model
		/// <summary>
		/// ID
		/// </summary>
		public int ID { get; set; }
		/// <summary>
		/// VIP账号
		/// </summary>
		public string VipNum { get; set; }
		/// <summary>
		/// 密码
		/// </summary>
		public string Password { get; set; }
		/// <summary>
		/// 真实姓名
		/// </summary>
		public string TrueName { get; set; }
		/// <summary>
		/// 性别
		/// </summary>
		public bool Sex { get; set; }
		/// <summary>
		/// 密保问题
		/// </summary>
		public string Questions { get; set; }
		/// <summary>
		/// 密保答案
		/// </summary>
		public string Answers { get; set; }
		/// <summary>
		/// 邮箱
		/// </summary>
		public string Email { get; set; }
		/// <summary>
		/// 预存款
		/// </summary>
		public decimal AdvancePayment { get; set; }
		/// <summary>
		/// 是否激活
		/// </summary>
		public bool Activate { get; set; }
		/// <summary>
		/// 注册日期
		/// </summary>
		public DateTime LoadDate { get; set; }
		/// <summary>
		/// 最近登录日期
		/// </summary>
		public DateTime RecentDate { get; set; }
		#endregion Model
	}
}
