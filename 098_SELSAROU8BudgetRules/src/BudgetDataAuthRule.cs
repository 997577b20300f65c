/*
 * Routes budget data authorization checks. BudgetDataAuthCallBack tests the event-args type and
 * calls a matching private handler. That handler asks getBudgetDataAuthRule for the rule class
 * that fits the args and evaluates getModuleAuth. It then filters the collection held in the args,
 * edits row flags, sets a flag or throws. getEventArgs creates the args by reflection and loads
 * the login's auth data through BudgetAuthDataManager when absent. In BudgetDataAuthRule,
 * subclasses fill RuleHashInfo, and getModuleAuth hands it with AuthControlApp to AuthSetRules.
 */
using System;
using System.Xml;
using System.Collections;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
namespace SELSARO.U8.Budget.Rules
{
	public class AuthControlApp : DictionaryBase, IAuthControlApp
	{
		public AuthControlApp()
			: base()
		{

		}
		/// <summary>
		/// Returns the stored value cast to T, or default(T) such as null or false when the name is
		/// absent.
		/// </summary>
		public T getAuthControlInfo<T>(string TypeName)
		{
			if (Dictionary.Contains(TypeName))
				return (T)Dictionary[TypeName];
			else return default(T);
		}
	}

	/// <summary>
	/// 数据权限树受理工厂，负责分发不同数据权限解析树
	/// </summary>
	public class BudegetDataAuthFactory
	{
		/// <summary>
		/// 取预算基类the budget data auth rule.
		/// </summary>
		/// <param name="args">The args.</param>
		/// <returns></returns>
		public static IDataAuthRule getBudgetDataAuthRule(DataAuthMethodEventArgs args)
		{
			IDataAuthRule dataAuthRule;
			// Each branch builds the rule class matching the args type and gives it the args'
			// AuthControl. An args type not listed here returns null.
			if (args is CalcNodeDataAuthArgs)
			{
				CalcNodeDataAuthArgs cargs = (CalcNodeDataAuthArgs)args;
				dataAuthRule = new ClacNodeRule(cargs.calcNode, args.AuthruleStrs);
				dataAuthRule.AuthControlApp = args.AuthControl;
				return dataAuthRule;
			}
			if (args is BudgetCellListDataAuthArgs)
			{
				BudgetCellListDataAuthArgs cargs = (BudgetCellListDataAuthArgs)args;
				// Both BudgetCellListDataAuthArgs and BudgetListCellDataAuthArgs lead to
				// BudgetDataListCellAuth built from the current row.
				dataAuthRule = new BudgetDataListCellAuth(cargs.CurrentRow, args.AuthruleStrs);
				dataAuthRule.AuthControlApp = args.AuthControl;
				return dataAuthRule;
			}
			if (args is BudgetListCellDataAuthArgs)
			{
				BudgetListCellDataAuthArgs cargs = (BudgetListCellDataAuthArgs)args;
				dataAuthRule = new BudgetDataListCellAuth(cargs.CurrentRow, args.AuthruleStrs);
				dataAuthRule.AuthControlApp = args.AuthControl;
				return dataAuthRule;
			}
			if (args is BudgetCollectionDataAuthArgs)
			{
				BudgetCollectionDataAuthArgs cargs = (BudgetCollectionDataAuthArgs)args;
				dataAuthRule = new BudgetDataCollectionAuth(cargs.Item, args.AuthruleStrs);
				dataAuthRule.AuthControlApp = args.AuthControl;
				return dataAuthRule;
			}
			if (args is OrganAuthDataEventArg)
			{
				OrganAuthDataEventArg cargs = (OrganAuthDataEventArg)args;
				dataAuthRule = new OrganDataAuthRule(cargs.CurrentOrgan, cargs.CurrentNode, args.AuthruleStrs);
				dataAuthRule.AuthControlApp = args.AuthControl;
				return dataAuthRule;
			}
			if (args is ControlInfoPassAuthDataEventArg)
			{
				ControlInfoPassAuthDataEventArg cargs = (ControlInfoPassAuthDataEventArg)args;
				dataAuthRule = new ControlInfoPassDataAuth(cargs.CtrlInfoPass, cargs.AuthruleStrs, cargs.ItemCode);
				dataAuthRule.AuthControlApp = args.AuthControl;
				return dataAuthRule;
			}
			if (args is BudgetCellLoginAuthArgs)
			{
				BudgetCellLoginAuthArgs cargs = (BudgetCellLoginAuthArgs)args;
				dataAuthRule = new BudgetCellLoginAuth(cargs, cargs.AuthruleStrs);
				dataAuthRule.AuthControlApp = args.AuthControl;
				return dataAuthRule;
			}
			if (args is CtrlReportDataAuthArgs)
			{
				CtrlReportDataAuthArgs cargs = (CtrlReportDataAuthArgs)args;
				dataAuthRule = new CtrlReportDataAuth(cargs.CurrentRow, cargs.AuthruleStrs);
				dataAuthRule.AuthControlApp = args.AuthControl;
				return dataAuthRule;
			}
			else return null;
		}
		/// <summary>
		/// 回调具体权限处理函数
		/// </summary>
		/// <param name="Sender"></param>
		/// <param name="args"></param>
		public static void BudgetDataAuthCallBack(object Sender, IBudgetDataAuthEventArgs args)
		{
			// These are separate ifs, not else-ifs, so args matching more than one type would run
			// every matching handler.
			if (args is CalcNodeDataAuthArgs)
			{
				CalcNodeDataAuthArgs cargs = (CalcNodeDataAuthArgs)args;
				SetCaclNodeDataAuth(cargs);
			}
			if (args is BudgetCellListDataAuthArgs)
			{
				BudgetCellListDataAuthArgs cargs = (BudgetCellListDataAuthArgs)args;
				SetBudgetDataListCellAuth(Sender, cargs);
			}
			if (args is BudgetListCellDataAuthArgs)
			{
				BudgetListCellDataAuthArgs cargs = (BudgetListCellDataAuthArgs)args;
				setBudgetDataList(cargs);
			}
			if (args is BudgetCollectionDataAuthArgs)
			{
				BudgetCollectionDataAuthArgs cargs = (BudgetCollectionDataAuthArgs)args;
				SetCollectionAuth(cargs);
			}
			if (args is OrganAuthDataEventArg)
			{
				OrganAuthDataEventArg cargs = (OrganAuthDataEventArg)args;
				setOrganDataAuth(cargs);
			}
			if (args is ControlInfoPassAuthDataEventArg)
			{
				ControlInfoPassAuthDataEventArg cargs = (ControlInfoPassAuthDataEventArg)args;
				setCtrlInfoPassDataAuth(cargs);
			}
			if (args is BudgetCellLoginAuthArgs)
			{
				BudgetCellLoginAuthArgs cargs = (BudgetCellLoginAuthArgs)args;
				SetCellLogin(cargs);
			}
			if (args is CtrlReportDataAuthArgs)
			{
				CtrlReportDataAuthArgs cargs = (CtrlReportDataAuthArgs)args;
				SetControlReportAuth(cargs);
			}
		}

		private static void SetCellLogin(BudgetCellLoginAuthArgs args)
		{
			// A missing "Query" right stops the caller with an ArgumentException; the rule is
			// disposed when the using block exits.
			using (IDataAuthRule dataAuth = BudegetDataAuthFactory.getBudgetDataAuthRule(args))
			{
				if (!dataAuth.getModuleAuth(args.LoginDatas, args.TransactionWrappers).getModuleAuth("Query"))
					throw new ArgumentException("您没有该表查询权限!");
			}
		}

		/// <summary>
		/// 设置单位参照权限
		/// </summary>
		/// <param name="args">The args.</param>
		private static void setOrganDataAuth(OrganAuthDataEventArg args)
		{
			ArrayList remvoelist = new ArrayList();
			// A fresh rule is built for every pair of child node and organ. args.CurrentNode and
			// args.CurrentOrgan are overwritten because the factory reads them, and they keep
			// their last values after return.
			foreach (XmlNode node in args.CurrentNode.ChildNodes)//过滤掉没有权限的节点
			{
				args.CurrentNode = node;
				foreach (object key in args.OrganCollection.Keys)
				{
					args.CurrentOrgan = (Organ)args.OrganCollection[key];
					IDataAuthRule dataAuthRule = BudegetDataAuthFactory.getBudgetDataAuthRule(args);
					try
					{
						// An organ is queued once for each node where it lacks "HasItemAuth", so
						// its code can appear more than once.
						if (!dataAuthRule.getModuleAuth(args.LoginDatas, args.TransactionWrappers).getModuleAuth("HasItemAuth"))
							remvoelist.Add(args.CurrentOrgan.OrganCode);
					}
					finally
					{
						if (dataAuthRule != null)
							dataAuthRule.Dispose();
					}
				}
			}


			// Removal waits until both loops finish, so the Keys being enumerated are not changed
			// mid-loop.
			foreach (string key in remvoelist)//删除没有权限的对象
			{
				args.OrganCollection.Remove(key);
			}
		}



		/// <summary>
		/// 设置单元权限,当单元没有权限时，报表中无法读取单元的值.
		/// </summary>
		/// <param name="args">The args.</param>
		private static void SetCaclNodeDataAuth(CalcNodeDataAuthArgs args)
		{
			using (IDataAuthRule dataAuthRule = BudegetDataAuthFactory.getBudgetDataAuthRule(args))
			{
				// A supplied form code may be mapped through Ht. For example, if Ht maps "F1" to
				// "F2", the rule checks F2. Unmapped codes pass through, and a null FormCode
				// leaves the rule's own value untouched.
				if (args.FormCode != null)
				{
					string frormcode = args.FormCode;
					if (BudgetAuthDataManager.Ht.Contains(args.FormCode))
					{
						frormcode = BudgetAuthDataManager.Ht[args.FormCode].ToString();
					}
					dataAuthRule.FormCode = frormcode;
				}
				// Nothing is removed here; the result is stored on the node as IsAuthed.
				args.calcNode.IsAuthed = dataAuthRule.getModuleAuth(args.LoginDatas, args.TransactionWrappers).getModuleAuth("Query");
			}
		}


		/// <summary>
		/// 设置预算方案权限.
		/// </summary>
		/// <param name="args">The args.</param>
		private static void setCtrlInfoPassDataAuth(ControlInfoPassAuthDataEventArg args)
		{
			ArrayList remvoelist = new ArrayList();
			foreach (CtrlInfoPassData item in args.CtrlInfoPassCollection)
			{
				// Each item is checked as if its own user were logged in, using the item's group
				// flag.
				args.CtrlInfoPass = item;
				IDataAuthRule dataAuthRule = BudegetDataAuthFactory.getBudgetDataAuthRule(args);
				string logindatauser = args.LoginDatas.UserID;
				IAuthData loginauth = args.LoginDatas.LoginAuthData;
				try
				{
					// UserID is switched to the item's user first, so getAuthData returns that
					// user's cached auth data. "isGroup" makes getModuleAuth set
					// AuthSetRules.isGroup.
					args.LoginDatas.UserID = item.UserID;
					dataAuthRule.setExtralInfo("isGroup", item.Group);
					args.LoginDatas.LoginAuthData = BudgetAuthDataManager.getAuthData(args.LoginDatas);
					// An item stays in the collection only if its user has "IsControlUpdate".
					if (!dataAuthRule.getModuleAuth(args.LoginDatas, args.TransactionWrappers).getModuleAuth("IsControlUpdate"))
						remvoelist.Add(item);
					// ShutDown runs only when the item's user differs from the user saved before
					// this iteration. The login's UserID and auth data are restored after each item.
					if (!logindatauser.Equals(item.UserID))
						args.LoginDatas.ShutDown();
				}
				finally
				{
					// Restoring in finally keeps the caller's login identity and auth data even
					// when the check throws.
					args.LoginDatas.UserID = logindatauser;
					args.LoginDatas.LoginAuthData = loginauth;
					if (dataAuthRule != null)
						dataAuthRule.Dispose();
				}
			}

			foreach (CtrlInfoPassData item in remvoelist)//删除列表中的无权限项
			{
				// Items are removed by ID after the loop has finished enumerating the collection.
				args.CtrlInfoPassCollection.Remove(item.ID);
			}
			remvoelist.Clear();
		}

		/// <summary>
		/// 设置预算表权限
		/// </summary>
		/// <param name="Sender">The sender.</param>
		/// <param name="args">The args.</param>
		private static void SetBudgetDataListCellAuth(object Sender, BudgetCellListDataAuthArgs args)
		{
			ArrayList arr = new ArrayList();
			// Only the first table is filtered. Each row is passed to the factory through
			// args.CurrentRow. Rows lacking "Query" are removed after the loop, because a
			// DataRowCollection cannot change while it is being enumerated.
			foreach (System.Data.DataRow row in args.ListData.Tables[0].Rows)
			{
				args.CurrentRow = row;
				IDataAuthRule dataAuthRule = BudegetDataAuthFactory.getBudgetDataAuthRule(args);
				try
				{
					dataAuthRule.FormCode = args.FormCode;
					// A null TransactionWrapper is passed here, unlike in SetCellLogin and
					// SetCaclNodeDataAuth.
					IModuleAuth Auth = dataAuthRule.getModuleAuth(args.LoginDatas, null);
					if (!Auth.getModuleAuth("Query"))
					{
						arr.Add(row);
					}
				}
				finally
				{
					if (dataAuthRule != null)
						dataAuthRule.Dispose();
				}
			}
			foreach (System.Data.DataRow row in arr)
			{
				args.ListData.Tables[0].Rows.Remove(row);
			}
			arr.Clear();
		}
		/// <summary>
		/// 设置综合服务的权限
		/// </summary>
		/// <param name="args">The args.</param>
		private static void SetControlReportAuth(CtrlReportDataAuthArgs args)
		{
			ArrayList arr = new ArrayList();
			// Same row filter as SetBudgetDataListCellAuth, but the right checked is
			// "ControlQuery".
			foreach (System.Data.DataRow row in args.ListData.Tables[0].Rows)
			{
				args.CurrentRow = row;
				IDataAuthRule dataAuthRule = BudegetDataAuthFactory.getBudgetDataAuthRule(args);
				try
				{
					dataAuthRule.FormCode = args.FormCode;
					IModuleAuth Auth = dataAuthRule.getModuleAuth(args.LoginDatas, null);
					if (!Auth.getModuleAuth("ControlQuery"))
					{
						arr.Add(row);
					}
				}
				finally
				{
					if (dataAuthRule != null)
						dataAuthRule.Dispose();
				}
			}
			foreach (System.Data.DataRow row in arr)
			{
				args.ListData.Tables[0].Rows.Remove(row);
			}
			arr.Clear();
		}


		private static void SetCollectionAuth(BudgetCollectionDataAuthArgs args)
		{
			ArrayList itemset = new ArrayList();
			// Keys without "Query" are collected and removed only after the enumeration ends.
			foreach (object key in args.DataCollection.Keys)
			{
				args.Item = args.DataCollection[key];
				IDataAuthRule Auth = BudegetDataAuthFactory.getBudgetDataAuthRule(args);
				try
				{
					IModuleAuth ModuleAuth = Auth.getModuleAuth(args.LoginDatas, null);
					if (!ModuleAuth.getModuleAuth("Query"))
					{
						itemset.Add(key);
					}
				}
				finally
				{
					if (Auth != null)
						Auth.Dispose();
				}
			}
			foreach (object key in itemset)
			{
				args.DataCollection.Remove(key);
			}
			itemset.Clear();
		}
		/// <summary>
		/// 设置预算权限，修改没有权限对象参数，返回处理结果对象
		/// </summary>
		public static void setBudgetDataList(BudgetListCellDataAuthArgs args)
		{
			// The row is made read-only instead of being removed, and both checks run
			// independently. Without "Query", bInput becomes false, bReadOnly true and fPeriod 0.
			// With "Query" but without "Do", only bInput and bReadOnly change.
			using (IDataAuthRule dataAuthRule = BudegetDataAuthFactory.getBudgetDataAuthRule(args))
			{
				dataAuthRule.FormCode = args.FormCode;
				IModuleAuth Auth = dataAuthRule.getModuleAuth(args.LoginDatas, null);
				if (!Auth.getModuleAuth("Query"))
				{
					args.CurrentRow["bInput"] = false;
					args.CurrentRow["bReadOnly"] = true;
					args.CurrentRow["fPeriod"] = 0;
				}
				if (!Auth.getModuleAuth("Do"))
				{
					args.CurrentRow["bInput"] = false;
					args.CurrentRow["bReadOnly"] = true;
				}
			}
		}

		public static DataAuthMethodEventArgs getEventArgs(ITransaction Trnsaction, string ClassName,AuthType authype)
		{
			try
			{
				// Auth data is loaded only when the login has none, so later calls reuse it.
				if (Trnsaction.GetLoginData().LoginAuthData == null)
					Trnsaction.GetLoginData().LoginAuthData = BudgetAuthDataManager.getAuthData(Trnsaction.GetLoginData());
				System.Reflection.Assembly assembly = typeof(DataAuthMethodEventArgs).Assembly;
				// ClassName must be the simple name of a type in DataAuthMethodEventArgs'
				// namespace and assembly. Assembly.CreateInstance returns null for an unknown
				// name.
				DataAuthMethodEventArgs args = (DataAuthMethodEventArgs)
					assembly.CreateInstance(typeof(DataAuthMethodEventArgs).Namespace + "." + ClassName);
				args.AuthruleStrs = Trnsaction.GetLoginData().LoginAuthData.GetDataAuthStr();
				args.LoginDatas = Trnsaction.GetLoginData();
				args.TransactionWrappers = Trnsaction.Transaction;

				// The auth type reaches AuthSetRules.GetModuleAuth, because the factory copies
				// AuthControl into the rule's AuthControlApp.
				args.AuthControl.Add("AuthType", authype);
				return args;
			}
			catch (Exception ex)
			{
				throw ex;
			}			
		}

		/// <summary>
		/// Same as the transaction overload, but TransactionWrappers is left null.
		/// </summary>
		public static DataAuthMethodEventArgs getEventArgs(LoginData logindata, string ClassName, AuthType authype)
		{
			try
			{
				if (logindata.LoginAuthData == null)
					logindata.LoginAuthData = BudgetAuthDataManager.getAuthData(logindata);
				System.Reflection.Assembly assembly = typeof(DataAuthMethodEventArgs).Assembly;
				DataAuthMethodEventArgs args = (DataAuthMethodEventArgs)
					assembly.CreateInstance(typeof(DataAuthMethodEventArgs).Namespace + "." + ClassName);
				args.AuthruleStrs = logindata.LoginAuthData.GetDataAuthStr();
				args.LoginDatas = logindata;
				args.TransactionWrappers = null;

				args.AuthControl.Add("AuthType", authype);
				return args;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
	}

	/// <summary>
	/// 预算数据权限受理基类
	/// </summary>
	public class BudgetDataAuthRule : IDataAuthRule
	{
		private string formcode;
		/// <summary>
		/// 权限控制对象
		/// </summary>
		private IAuthControlApp authcontrol;
		/// <summary>
		/// Created on the first setExtralInfo call; setting an existing key overwrites its value.
		/// </summary>
		protected Hashtable extralInfo;
		/// <summary>
		/// Gets or sets the form code. 录入方案类型:M 月要素 Q 季要素
		/// </summary>
		/// <value>The Form Code.</value>
		public string FormCode
		{
			get
			{
				return formcode;
			}
			set
			{
				formcode = value;
			}
		}
		public IAuthControlApp AuthControlApp
		{
			get
			{
				return authcontrol;
			}
			set
			{
				authcontrol = value;
			}
		}

		/// <summary>
		/// Sets the extral info. 额外参数，附加参数
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="obj">The obj.</param>
		public void setExtralInfo(object key, object obj)
		{
			if (extralInfo == null)
				extralInfo = new Hashtable();
			if (extralInfo.Contains(key))
				extralInfo[key] = obj;
			else extralInfo.Add(key, obj);
		}

		/// <summary>
		/// Returns default(T) when no extra info was ever set; otherwise it returns the stored
		/// value cast to T.
		/// </summary>
		public T getExtraInfo<T>(object key)
		{
			if (extralInfo != null)
			{
				return (T)extralInfo[key];
			}
			else return default(T);
		}
		#region IDisposable 成员
		/// <summary>
		/// Only RuleHashInfo is released; other fields keep their values.
		/// </summary>
		public void Dispose()
		{
			RuleHashInfo = null;
		}
		#endregion


		protected SortedList RuleHashInfo;
		/// <summary>
		/// 从手上获取档案数据方案字符串.
		/// </summary>
		protected string[] authruleStrs;
		/// <summary>
		/// Determines whether [is auth rule STR] [the specified key STR].判断是否用到了指定编码的档案
		/// </summary>
		/// <param name="KeyStr">The key STR.</param>
		/// <returns>
		/// 	<c>true</c> if [is auth rule STR] [the specified key STR]; otherwise, <c>false</c>.
		/// </returns>
		protected bool isAuthRuleStr(string KeyStr)
		{
			// Matching ignores case and surrounding spaces, so " Dept " matches "dept". An empty
			// array returns false.
			if (authruleStrs.Length > 0)
			{
				foreach (string item in authruleStrs)
				{
					if (item.Trim().ToLower().Equals(KeyStr.Trim().ToLower()))
						return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Sets the rule hash. 设置规则参数,每个权限规则对应有判断需要的参数集合
		/// </summary>
		protected virtual void setRuleHash()
		{
		}


		/// <summary>
		/// 得到计算后的权限对象，通过参数进行计算权限
		/// </summary>
		/// <param name="Logindata">The logindata.</param>
		/// <param name="Transactionwrapper">The transactionwrapper.</param>
		/// <returns></returns>
		public virtual IModuleAuth getModuleAuth(LoginData Logindata, TransactionWrapper Transactionwrapper)
		{
			// setRuleHash runs first so RuleHashInfo is filled before it reaches GetModuleAuth.
			// isGroup is true only when set through setExtralInfo.
			setRuleHash();
			using (AuthSetRules setrule = new AuthSetRules(Logindata, Transactionwrapper))
			{
				if (this.getExtraInfo<bool>("isGroup"))
					setrule.isGroup = true;
				// The mask is built before AuthSetRules is disposed at the end of the using block.
				return new DataModuleAuthMask(setrule.GetModuleAuth(RuleHashInfo, authcontrol));
			}
		}


	}
}
