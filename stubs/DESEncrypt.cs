// Stand-in for the outside helper library Maticsoft.DBUtility: real DES with a fixed key of this stand-in's own.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Maticsoft.DBUtility{
	/// <summary>
	/// DES加密
	/// </summary>
	public class DESEncrypt
	{
		private static readonly byte[] Key = Encoding.ASCII.GetBytes("StandIn8");

		/// <summary>
		/// 加密，返回Base64字符串
		/// </summary>
		public static string Encrypt(string Text)
		{
			using (DES des = DES.Create())
			{
				des.Key = Key;
				return Convert.ToBase64String(des.EncryptCbc(Encoding.UTF8.GetBytes(Text), Key));
			}
		}

		/// <summary>
		/// 解密Base64字符串
		/// </summary>
		public static string Decrypt(string Text)
		{
			using (DES des = DES.Create())
			{
				des.Key = Key;
				return Encoding.UTF8.GetString(des.DecryptCbc(Convert.FromBase64String(Text), Key));
			}
		}
	}
}
