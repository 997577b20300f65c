/*
 * Enumeration service. Enum data is read and saved through a new enum DAC on each call. The two
 * enums ex_boolean and ex_allow are mapped to display text in the logged-in user's language. The
 * constructor also writes its login into the static DACFactory.login, so every new EnumBO replaces
 * the value used by later factory calls.
 */
using System;
using System.Data;
using SelsaRo.U8.IM.Server.BusinessObject.Interface;
using SelsaRo.U8.IM.Server.DAC.Interfaces;
using SelsaRo.U8.IM.Framework.LoginService;

namespace SelsaRo.U8.IM.Server.BusinessObject
{
	public class EnumBO:IEnumBO
	{
		private LoginService login;
		public EnumBO(LoginService login)
		{
			this.login = login;
			DACFactory.login = login;
		}

		public DataSet GetEnumData(string enumTablename)
		{
			DataSet result;
			IEnumDAC enumDAC = DACFactory.CreateEnumDAC();
			result = enumDAC.GetEnumData(enumTablename);
			return result;
		}
		public void SaveArcToDB(string tablename, string fieldvalue)
		{
			IEnumDAC enumDAC = DACFactory.CreateEnumDAC();
			enumDAC.SaveArcToDB(tablename, fieldvalue);
		}

		public string GetEnumDataValue(string enumTableName, string key)
		{			
			// The value is trimmed and lower-cased, so "EN-US " matches. Each language is accepted
			// either as a culture name or as a numeric id.
			string language = login.UserInfo.LanguageID.ToString().Trim().ToLower();
			if ((language == "en-us" || language == "0"))
			{
				// Keys are compared after trimming, so " 1" matches "1". A null key makes Trim
				// throw before any lookup.
				switch (enumTableName)
				{
					case "ex_boolean":
						if (key.Trim() == "0")//0 是转为英文：no
						{
							return "No";
						}
						else if (key.Trim() == "1")//1 为 Yes
						{
							return "Yes";
						}
						break;
					// In ex_allow, 0 means Allow and 1 means Disallow.
					case "ex_allow":
						if (key.Trim() == "0")
						{
							return "Allow";
						}
						else if (key.Trim() == "1")
						{
							return "Disallow";
						}
						break;
					default:
						break;
				}
			}
			else if ((language == "zh-tw" || language == "28")) //港澳台地区
			{
				switch (enumTableName)
				{
					case "ex_boolean":
						if (key.Trim() == "0")//0 是转为中文：否
						{
							return "否";
						}
						else if (key.Trim() == "1")
						{
							return "是";
						}
						break;
					case "ex_allow":
						if (key.Trim() == "0")
						{
							return "允許";
						}
						else if (key.Trim() == "1")
						{
							return "不允許";
						}
						break;
					default:
						break;
				}
			}
			else if ((language == "zh-cn" || language == "30"))
			{
				switch (enumTableName)
				{
					case "ex_boolean":
						if (key.Trim() == "0")//0 是转为中文：否
						{
							return "否";
						}
						else if (key.Trim() == "1")
						{
							return "是";
						}
						break;
					case "ex_allow":
						if (key.Trim() == "0")
						{
							return "允许";
						}
						else if (key.Trim() == "1")
						{
							return "不允许";
						}
						break;
					default:
						break;
				}
			}
			// Every unmatched language, table or key ends up here, for example language "ja-jp" or
			// key "2".
			throw new Exception("没有你要找的枚举值!");
		}

	}
}
