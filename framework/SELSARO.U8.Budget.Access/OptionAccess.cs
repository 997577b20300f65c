// Part of the budget data-access layer (see AccessBase.cs): the options of the budget system in the
// account's option table (AccInformation, cSysID 'BM': cID, cName, cCaption, cType, cValue; option 01 is
// who audits, AuditAuthEnum) and the clearing of the budget data by kind.
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	/// <summary>
	/// All option reads and writes are limited to rows whose cSysID is "BM".
	/// </summary>
	public class OptionAccess : AccessBase
	{
		private const string SysID = "BM";

		public OptionAccess(LoginData login)
			: base(login)
		{
		}

		public OptionAccess(string connectionString)
			: base(connectionString)
		{
		}

		public OptionAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}

		/// <summary>
		/// 上次清除数据不成功的原因
		/// </summary>
		public string ShareString { get; set; }

		/// <summary>
		/// 审核权(选项 01)：本单位审核或集团审核
		/// </summary>
		public SELSARO.U8.Budget.Common.BGEnum.AuditAuthEnum GetAuditAuth()
		{
			object value = Scalar("select cValue from AccInformation where cSysID=@p0 and cID=@p1", SysID, SELSARO.U8.Budget.Common.Data.OptionData.c_AuditAuthID);
			// A missing row, a NULL or an empty cValue counts as 0 before the cast to
			// AuditAuthEnum.
			return (SELSARO.U8.Budget.Common.BGEnum.AuditAuthEnum)(value == null || value == DBNull.Value || Str(value) == "" ? 0 : Convert.ToInt32(value));
		}

		public bool SetAuditAuth(SELSARO.U8.Budget.Common.BGEnum.AuditAuthEnum auditAuth, SqlCommand cmd)
		{
			// The caller's command is handed to Use before the update.
			Use(cmd);
			// The result is true only when an option 01 row already exists; no row is inserted
			// when it is missing.
			return Execute("update AccInformation set cValue=@p2 where cSysID=@p0 and cID=@p1", SysID, SELSARO.U8.Budget.Common.Data.OptionData.c_AuditAuthID, ((int)auditAuth).ToString()) > 0;
		}

		/// <summary>
		/// 预算系统(BM)的选项
		/// </summary>
		public SELSARO.U8.Budget.Common.Data.OptionData LoadOptionData()
		{
			SELSARO.U8.Budget.Common.Data.OptionData data = new SELSARO.U8.Budget.Common.Data.OptionData();
			FillInto(data.Tables[SELSARO.U8.Budget.Common.Data.OptionData.OPTION_TABLE], "select * from AccInformation where cSysID=@p0 order by cID", SysID);
			return data;
		}

		/// <summary>
		/// 清除数据：2 非预算机构(自定义)的表、参照、项目等全部数据，3 其制表数据，4 其表与参照，5 其参照，
		/// 6 项目，7 下发机构的制表数据，9 下发机构的表与参照，10 下发机构的参照，11 同 3(集团强发)
		/// </summary>
		public bool ClearData(int iType)
		{
			// Every clear step runs in one transaction. Only a SqlException is caught, which gives
			// false with its message in ShareString. The AppException for an unlisted type, such
			// as 1 or 8, is thrown on to the caller.
			int custom = (int)BGEnum.SourceEnum.Custom, download = (int)BGEnum.SourceEnum.Download;
			try
			{
				InTransaction(delegate
				{
					switch (iType)
					{
						// Making data is cleared before the forms because ClearMaking finds its
						// rows through BG_Form.iSource. Once the forms are deleted, the subquery
						// would match nothing and the data would stay.
						case 2: ClearMaking(custom); ClearForms(custom); ClearArchives(custom); Execute("delete from BG_Item where iSource=@p0", custom); break;
						case 3: case 11: ClearMaking(custom); break;
						case 4: ClearMaking(custom); ClearForms(custom); ClearArchives(custom); break;
						case 5: ClearArchives(custom); break;
						// Type 6 deletes every BG_Item row, whatever its source.
						case 6: Execute("delete from BG_Item"); break;
						case 7: ClearMaking(download); break;
						case 9: ClearMaking(download); ClearForms(download); ClearArchives(download); break;
						case 10: ClearArchives(download); break;
						default: throw new AppException("Option.ClearType", iType.ToString());
					}
				});
			}
			catch (SqlException e)
			{
				ShareString = e.Message;
				return false;
			}
			return true;
		}

		private void ClearMaking(int formSource)
		{
			foreach (string table in new string[] { "BG_FormBGDatas", "BG_FormBGTextDatas", "BG_State" })
				Execute("delete from " + table + " where cFormCode in (select cFormCode from BG_Form where iSource=@p0)", formSource);
		}

		private void ClearForms(int formSource)
		{
			// The form's part tables are cleared before BG_Form for the same reason, since they
			// are also found through BG_Form.iSource.
			foreach (string table in new string[] { "BG_FormItemTargetGroup", "BG_FormItemTarget", "BG_FormCaliber", "BG_FormOrgan" })
				Execute("delete from " + table + " where cFormCode in (select cFormCode from BG_Form where iSource=@p0)", formSource);
			Execute("delete from BG_Form where iSource=@p0", formSource);
		}

		private void ClearArchives(int source)
		{
			Execute("delete from BG_CustomArchiveItem where iSource=@p0", source);
		}
	}
}
