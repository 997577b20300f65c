// Part of the budget data-access layer (see AccessBase.cs): the data permissions of users and user groups.
// The rights (BG_Auth: cAuthID, cAuthName, cSupAuthID, iOrder the digit of the right, iAuthType 1 making,
// 2 control, 3 item) are granted per combination of up to four archive members under an authorization
// relation (BG_AuthData: cUID, cUserID, bGroup, cRelAuthID, cAuthKey1..4, cAuthCode1..4, cAuths a string of
// 0/1 digits, one per right). An administrator (the Admin right of the account) holds every right.
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class AuthSetAccess : AccessBase, ICaliberArchiveUsed
	{
		/// <summary>
		/// Null means the logged-in user; once set to a value, IsAdmin is false whatever the login.
		/// </summary>
		private string mAuthUserID;

		public AuthSetAccess(LoginData login)
			: base(login)
		{
		}

		public AuthSetAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}

		/// <summary>
		/// 权限控制信息(按界面的控制方式取权限时给出)
		/// </summary>
		public object AuthControlApp { get; set; }

		public string ShareString { get; set; }

		/// <summary>
		/// 按组(而不是用户)取权限
		/// </summary>
		public bool AuthUserIsGroup { get; set; }

		/// <summary>
		/// 取哪类控制的权限(ControlType)；只用于记录调用者的意图
		/// </summary>
		public int ControlType { get; set; }

		/// <summary>
		/// 取谁的权限：没有给出时是登录的操作员
		/// </summary>
		public string AuthUserID
		{
			// An unset id falls back to the login's UserID, or to an empty string when there is no
			// login.
			get { return mAuthUserID ?? (LoginInfo == null ? "" : LoginInfo.UserID); }
			set { mAuthUserID = value; }
		}

		private bool IsAdmin
		{
			// Admin only while no explicit user is set: reading someone else's rights never takes
			// the all-rights shortcut, even for an admin login.
			get { return mAuthUserID == null && LoginInfo != null && LoginInfo.IsAdmin; }
		}

		/// <summary>
		/// 用户(AuthUserIsGroup 时为组)自己的权限行；用户还带上所在组的
		/// </summary>
		private string OwnRows(string userParam)
		{
			// userParam is SQL text, a placeholder, pasted into the condition. A group counts only
			// its own group rows; a user counts their own rows plus the rows of every group
			// UA_Role lists for them.
			return AuthUserIsGroup
				? "(cUserID=" + userParam + " and bGroup=1)"
				: "((cUserID=" + userParam + " and bGroup=0) or (bGroup=1 and cUserID in (select cGroup_Id from UFSystem..UA_Role where cUser_Id=" + userParam + ")))";
		}

		/// <summary>
		/// 行中某一档位是(key, code)；code 为 null 时只要有 key
		/// </summary>
		private static string HasMember(string keyParam, string codeParam)
		{
			string[] parts = new string[4];
			for (int i = 1; i <= 4; i++)
				parts[i - 1] = "(cAuthKey" + i + "=" + keyParam + (codeParam == null ? "" : " and cAuthCode" + i + "=" + codeParam) + ")";
			return "(" + string.Join(" or ", parts) + ")";
		}

		#region 功能权限
		/// <summary>
		/// 对这些档案成员(如 Form、Organ、Item 到编码；编码为空时不限)的权限：各权限行按位合起
		/// </summary>
		public ModuleAuth GetModuleAuth(Hashtable hashAuth)
		{
			return GetModuleAuth((IDictionary)hashAuth);
		}

		public ModuleAuth GetModuleAuth(SortedList list)
		{
			return GetModuleAuth((IDictionary)list);
		}

		private ModuleAuth GetModuleAuth(IDictionary keys)
		{
			// Administrators get all 1s, sized by GetAuthString, without reading BG_AuthData.
			if (IsAdmin)
				return new ModuleAuth(GetAuthString(1));
			ArrayList values = new ArrayList();
			// @p0 is the user; each dictionary key then takes the next number, and its code the
			// one after.
			values.Add(AuthUserID);
			string sql = "select cAuths from BG_AuthData where " + OwnRows("@p0");
			foreach (DictionaryEntry entry in keys)
			{
				string code = Convert.ToString(entry.Value);
				// The key is added to values even when its code is empty and then skipped, so the
				// numbering stays in step: {Form: F01, Organ: ""} binds Form @p1, F01 @p2 and
				// Organ @p3, and @p3 is not used in the SQL.
				values.Add(Convert.ToString(entry.Key));
				string keyParam = "@p" + (values.Count - 1);
				if (code == "")
					continue;
				values.Add(code);
				sql += " and " + HasMember(keyParam, "@p" + (values.Count - 1));
			}
			// Rows are combined digit by digit with OR: 0110 and 1000 give 1110. The first row
			// fixes the length, and digits of longer later rows beyond it are ignored.
			char[] auths = null;
			foreach (object value in Column(Query(sql, values.ToArray())))
			{
				string row = Str(value);
				if (auths == null)
					auths = row.ToCharArray();
				for (int i = 0; i < row.Length && i < auths.Length; i++)
					if (row[i] == '1')
						auths[i] = '1';
			}
			// No matching rows gives an empty string, not a string of zeros.
			return new ModuleAuth(auths == null ? "" : new string(auths));
		}

		/// <summary>
		/// 空白的权限串：每个权限一位，都是 0(fill 为 1 时都是 1)
		/// </summary>
		public string GetAuthString(int fill)
		{
			// Length is one past the highest iOrder, at least 16: a maximum iOrder of 20 gives 21;
			// no rights (-1 + 1 = 0) or a maximum of 9 gives 16.
			int length = Math.Max(16, Convert.ToInt32(Scalar("select isnull(max(iOrder),-1)+1 from BG_Auth")));
			// Any fill other than 1 gives zeros.
			return new string(fill == 1 ? '1' : '0', length);
		}
		#endregion

		#region 权限体系
		public ArrayList GetAuths()
		{
			ArrayList auths = new ArrayList();
			foreach (DataRow row in Query("select * from BG_Auth order by iOrder").Rows)
				auths.Add(ToObject<Auth>(row));
			return auths;
		}

		public ArrayList GetAllAuthCodes()
		{
			return Column(Query("select cAuthID from BG_Auth order by iOrder"));
		}

		public int GetAuthDigitByAuthID(string authID)
		{
			object value = Scalar("select iOrder from BG_Auth where cAuthID=@p0", authID);
			// A null scalar, meaning no right with that ID, throws here, whereas
			// GetAuthIDByAuthDigit returns Str of the scalar instead.
			if (value == null)
				throw new AppException("权限[" + authID + "]不存在", 0);
			return Convert.ToInt32(value);
		}

		public string GetAuthIDByAuthDigit(int digit)
		{
			return Str(Scalar("select cAuthID from BG_Auth where iOrder=@p0", digit));
		}

		public Auth GetAuthByAuthID(string authID)
		{
			return ToEntity<Auth>(Query("select * from BG_Auth where cAuthID=@p0", authID));
		}

		/// <summary>
		/// 位次(数字)或编码给出的权限
		/// </summary>
		public Auth GetAuthByDigit(string digit)
		{
			int order;
			// A numeric string is read as a digit position, so a right whose ID is all digits is
			// found only through GetAuthByAuthID.
			if (int.TryParse(digit, out order))
				return ToEntity<Auth>(Query("select * from BG_Auth where iOrder=@p0", order));
			return GetAuthByAuthID(digit);
		}
		#endregion

		#region 权限数据
		public AuthDataCollection GetAuthsByTerms(string userID, string relAuthID, bool bGroup)
		{
			return ToCollection<AuthDataCollection>(Query("select * from BG_AuthData where cUserID=@p0 and cRelAuthID=@p1 and bGroup=@p2 order by cUID", userID, relAuthID, bGroup));
		}

		/// <summary>
		/// 用户(组)在一个权限关系下的权限换成 authdatas
		/// </summary>
		public bool Update(string userID, string relAuthID, bool bGroup, AuthDataCollection authdatas)
		{
			// The delete and the inserts go through one InTransaction call; every inserted row
			// gets a new GUID as cUID, so earlier cUID values are not kept.
			InTransaction(delegate
			{
				Execute("delete from BG_AuthData where cUserID=@p0 and cRelAuthID=@p1 and bGroup=@p2", userID, relAuthID, bGroup);
				foreach (AuthData data in authdatas)
				{
					Execute("insert into BG_AuthData (cUID, cUserID, bGroup, cRelAuthID, cAuthKey1, cAuthCode1, cAuthKey2, cAuthCode2, cAuthKey3, cAuthCode3, cAuthKey4, cAuthCode4, cAuths)"
						+ " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)",
						Guid.NewGuid().ToString(), userID, bGroup, relAuthID, data.AuthKey1, data.AuthCode1, data.AuthKey2, data.AuthCode2,
						data.AuthKey3, data.AuthCode3, data.AuthKey4, data.AuthCode4, data.Auths);
				}
			});
			return true;
		}

		/// <summary>
		/// 预算表删去后删去涉及它的权限
		/// </summary>
		public bool delFormDatas(string formCode)
		{
			// Matches a row when any of its four slots holds key Form with this form code.
			Execute("delete from BG_AuthData where " + HasMember("@p0", "@p1"), "Form", formCode);
			return true;
		}

		/// <summary>
		/// 权限关系不再有某类控制(AuthSetEnum)时，关系下各权限串中这类权限的位清为 0
		/// </summary>
		public bool RegulateAuthData(int control, string relAuthID, bool isHaveAuth)
		{
			// When isHaveAuth is false nothing is changed and true is still returned.
			if (!isHaveAuth)
				return true;
			// ItemAuth clears the item rights; every other control value clears the control
			// rights.
			int authType = control == AuthSetEnum.ItemAuth ? Auth.iItem : Auth.iControl;
			ArrayList digits = Column(Query("select iOrder from BG_Auth where iAuthType=@p0", authType));
			InTransaction(delegate
			{
				foreach (DataRow row in Query("select cUID, cAuths from BG_AuthData where cRelAuthID=@p0", relAuthID).Rows)
				{
					char[] auths = Str(row["cAuths"]).ToCharArray();
					foreach (object digit in digits)
						if (Convert.ToInt32(digit) < auths.Length)
							auths[Convert.ToInt32(digit)] = '0';
					// Every row of the relation is rewritten, even when none of its digits
					// changed.
					Execute("update BG_AuthData set cAuths=@p1 where cUID=@p0", row["cUID"], new string(auths));
				}
			});
			return true;
		}

		/// <summary>
		/// 用户自己的与所在组的权限数据(带上缓存的时间)
		/// </summary>
		public BudgetAuthData GetUserAuthData(string userID)
		{
			BudgetAuthData data = new BudgetAuthData();
			// User rows and group rows are read into separate tables here, whereas OwnRows merges
			// them into one condition.
			data.UserAuthData = ReadAuthTable("select * from BG_AuthData where cUserID=@p0 and bGroup=0", userID);
			data.UserRoleAuthData = ReadAuthTable("select * from BG_AuthData where bGroup=1 and cUserID in (select cGroup_Id from UFSystem..UA_Role where cUser_Id=@p0)", userID);
			data.TimeStamp = DateTime.Now;
			return data;
		}

		private BudgetAuthTable ReadAuthTable(string sql, string userID)
		{
			BudgetAuthTable table = new BudgetAuthTable();
			foreach (DataRow row in Query(sql, userID).Rows)
			{
				BudgetAuthRow authRow = new BudgetAuthRow();
				// Copies every column by name, so each BudgetAuthRow carries the full column set
				// of BG_AuthData.
				foreach (DataColumn col in row.Table.Columns)
					authRow[col.ColumnName] = row[col];
				table.Rows.Add(authRow);
			}
			return table;
		}

		/// <summary>
		/// 用户有权的档案成员：authHt 的各键(档案)到编码；管理员(isAll 为真)时不列编码
		/// </summary>
		public Hashtable GetAuthDataCode(Hashtable authHt, ref bool isAll, int authType)
		{
			Hashtable result = new Hashtable();
			// isAll is always overwritten; it is true only for an administrator with no explicit
			// user set, and then the result stays empty.
			isAll = IsAdmin;
			if (isAll)
				return result;
			foreach (object key in authHt.Keys)
				result[key] = Codes(Convert.ToString(key));
			return result;
		}

		/// <summary>
		/// 用户(自己或所在组)权限行中某档案的各成员
		/// </summary>
		private ArrayList Codes(string key)
		{
			string[] parts = new string[4];
			for (int i = 1; i <= 4; i++)
				parts[i - 1] = "select cAuthCode" + i + " from BG_AuthData where cAuthKey" + i + "=@p1 and " + OwnRows("@p0");
			// The four slot queries are combined with union through the derived table t(c), so a
			// code found in several slots or rows appears once; @p0 is AuthUserID and @p1 the
			// archive key.
			return Column(Query("select distinct c from (" + string.Join(" union ", parts) + ") t(c)", AuthUserID, key));
		}

		private ArrayList CodesOf(string userID, bool bGroup, string key)
		{
			// Swaps in the given user and group flag so Codes and OwnRows use them, and restores
			// both in finally even when the query throws; mAuthUserID is set directly, so IsAdmin
			// is false during the call.
			string saved = mAuthUserID;
			bool savedGroup = AuthUserIsGroup;
			mAuthUserID = userID;
			AuthUserIsGroup = bGroup;
			try
			{
				return Codes(key);
			}
			finally
			{
				mAuthUserID = saved;
				AuthUserIsGroup = savedGroup;
			}
		}
		#endregion

		#region 有权的对象
		public FormCollection GetFormsForMaking(string userID, bool bGroup)
		{
			ArrayList values = new ArrayList();
			// The codes come from the given user or group, not from AuthUserID.
			return ToCollection<FormCollection>(Query("select * from BG_Form where cFormCode in " + InList(CodesOf(userID, bGroup, "Form"), values) + " order by cFormCode", values.ToArray()));
		}

		/// <summary>
		/// 有权的预算表与汇总表样(作为预算表，编码、名称取自表样)
		/// </summary>
		public FormCollection GetFormsForSyn(string userID, bool bGroup)
		{
			FormCollection forms = GetFormsForMaking(userID, bGroup);
			ArrayList values = new ArrayList();
			// Reads the Form codes a second time and adds matching BG_SynStyle styles as SynStyle
			// forms; a code found in both BG_Form and BG_SynStyle appears twice in the result.
			foreach (DataRow row in Query("select cSynCode, cSynName from BG_SynStyle where cSynCode in " + InList(CodesOf(userID, bGroup, "Form"), values), values.ToArray()).Rows)
			{
				Form form = new Form();
				form.Code = Str(row["cSynCode"]);
				form.Name = Str(row["cSynName"]);
				form.Type = BGEnum.FormType.SynStyle;
				forms.Add(form);
			}
			return forms;
		}

		public OrganCollection GetOrgansForMaking(string userID, bool bGroup)
		{
			ArrayList values = new ArrayList();
			return ToCollection<OrganCollection>(Query("select * from BG_Organ where cOrganCode in " + InList(CodesOf(userID, bGroup, "Organ"), values) + " order by cOrganCode", values.ToArray()));
		}

		/// <summary>
		/// 有权的预算项目
		/// </summary>
		public ItemCollection GetItemsForOrgan(string userID, bool bGroup, bool withOrgan)
		{
			ArrayList values = new ArrayList();
			// Items whose codes appear under the Item key in the given user's or group's rows,
			// ordered by code.
			return ToCollection<ItemCollection>(Query("select * from BG_Item where cItemCode in " + InList(CodesOf(userID, bGroup, "Item"), values) + " order by cItemCode", values.ToArray()));
		}

		/// <summary>
		/// 授权了预算项目的机构
		/// </summary>
		public OrganCollection GetOrgansForItem(string userID, bool bGroup, bool withItem)
		{
			string saved = mAuthUserID;
			bool savedGroup = AuthUserIsGroup;
			mAuthUserID = userID;
			AuthUserIsGroup = bGroup;
			try
			{
				string[] parts = new string[4];
				for (int i = 1; i <= 4; i++)
					parts[i - 1] = "select cAuthCode" + i + " from BG_AuthData where cAuthKey" + i + "='Organ' and " + HasMember("'Item'", null) + " and " + OwnRows("@p0");
				return ToCollection<OrganCollection>(Query("select * from BG_Organ where cOrganCode in (" + string.Join(" union ", parts) + ") order by cOrganCode", AuthUserID));
			}
			finally
			{
				mAuthUserID = saved;
				AuthUserIsGroup = savedGroup;
			}
		}
		#endregion

		#region 档案引用检查
		public bool IsArchiveUsed(string key, string name)
		{
			// Any row holding the key in one of its four slots counts as a use.
			return Used("档案[" + name + "]已被数据权限使用", "select count(*) from BG_AuthData where " + HasMember("@p0", null), key);
		}

		public bool IsArchiveItemsUsed(string key, ArrayList itemCodes)
		{
			ArrayList values = new ArrayList();
			// The key is added first so it binds as @p0, and InList's placeholders follow it.
			values.Add(key);
			string codes = InList(itemCodes, values);
			string[] parts = new string[4];
			for (int i = 1; i <= 4; i++)
				parts[i - 1] = "(cAuthKey" + i + "=@p0 and cAuthCode" + i + " in " + codes + ")";
			return Used("档案[" + key + "]的成员已被数据权限使用", "select count(*) from BG_AuthData where " + string.Join(" or ", parts), values.ToArray());
		}
		#endregion
	}
}
