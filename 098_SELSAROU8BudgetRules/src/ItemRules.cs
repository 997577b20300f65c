/*
 * Maintains budget item definitions through one lazily created ItemAccess that shares this
 * object's TransactionWrapper. Delete, CopyItem and ImportU8Items open, begin, commit or roll
 * back, and close that transaction themselves. Update, GetItem, Contains and GetItems only pass
 * calls through. ImportU8Items reads account codes from a U8 account's database and builds item
 * types and items in memory with BuildItemAndTypesData. In one serializable transaction it then
 * replaces the item code rule, replaces all item types and inserts the items. It refuses to run if
 * any items already exist.
 */
using System;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using System.Data.SqlClient;
using System.Data;
using SELSARO.U8.Budget.SystemFramework.U8ArchiveAdapter;
namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// 预算项目管理
	/// </summary>
	public class ItemRules:RulesBase, CodeUser
	{
        /// <summary>
        /// Created on the first GetAccess call, using the login and transaction held at that
        /// moment, and reused by every later call.
        /// </summary>
        private ItemAccess mAccess;
		public ItemRules(LoginData objLogin,TransactionWrapper objTrans = null)
			:base(objLogin,objTrans)
		{
			
		}
        /// <summary>
        /// 获取数据库连接
        /// </summary>
        /// <returns></returns>
        private ItemAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new ItemAccess(this.GetLoginData(), this.Transaction);
            }
            return mAccess;
        }

        /// <summary>
        /// 预算项目定义删除
        /// </summary>
        /// <param name="itemcode"></param>
		public void Delete(string itemcode)
		{
            try
            {
                Transaction.Open();
                // The delete runs in its own serializable transaction: any exception rolls it back
                // and is rethrown, and the finally block closes the wrapper either way.
                Transaction.Begin(System.Data.IsolationLevel.Serializable);

                GetAccess().Delete(itemcode);

                Transaction.Commit();
            }
            catch (Exception e)
            {
                Transaction.RollBack();
                throw e;
            }
            finally
            {
                Transaction.Close();
            }
		}
		/// <summary>
		/// 预算项目定义增加修改
		/// </summary>
		/// <param name="objs"></param>
		public void Update(ItemCollection objs)
		{
			// Unlike Delete, Update starts no transaction of its own, which lets
			// ItemExchange.Import run it inside the transaction it already holds.
			GetAccess().Update(objs);
		}
        /// <summary>
        /// 复制预算项目
        /// </summary>
        /// <param name="oldItemCode">原编码</param>
        /// <param name="newItemCode">新编码</param>
        /// <param name="itemTypeCode">预算项目类型</param>
        /// <returns>true</returns>
        public string CopyItem(string oldItemCode, string newItemCode, string itemTypeCode)
        {
            //本地复制预算项目
            Item item = GetAccess().GetItem(oldItemCode);
            // The copy takes only the name and foreign-currency setting from the source item; its
            // code and type come from the arguments, and Source is fixed at 1.
            Item tempitem = new Item();
            tempitem.ItemCode = newItemCode;
            tempitem.ItemName = item.ItemName;
            tempitem.ItemTypeCode = itemTypeCode;
            tempitem.Source = 1;
            tempitem.ForeignCurrency = item.ForeignCurrency; //外币
            tempitem.Stamp = "";
            ItemCollection tempitems = new ItemCollection();
            tempitems.Add(tempitem);

            // Open and Begin come before the try, so an exception from them propagates without the
            // rollback or Close below.
            Transaction.Open();
            Transaction.Begin();
            try
            {
                //若存在则先删除
                if(GetAccess().Contains(newItemCode))
                    GetAccess().Delete(newItemCode);

                // Deleting first means an item already stored under newItemCode is replaced, not
                // merged, and the delete and insert commit or roll back together.
                GetAccess().Update(tempitems);
                Transaction.Commit();
                return "true";
            }
            catch (Exception e)
            {
                Transaction.RollBack();
                throw e;
            }
            finally
            {
                Transaction.Close();
            }
        }
		/// <summary>
		/// 预算项目定义取得
		/// </summary>
		/// <param name="itemcode"></param>
		public Item GetItem(string itemcode)
		{
			return GetAccess().GetItem(itemcode);
		}
        /// <summary>
        /// Is Exists
        /// </summary>
        /// <param name="itemcode"></param>
        /// <returns></returns>
        public bool Contains(string itemcode)
        {
            return GetAccess().Contains(itemcode);
        }
		/// <summary>
		/// 取得预算项目集合
		/// </summary>
		/// <returns></returns>
		public ItemCollection GetItems()
		{
			return GetAccess().GetItems();
		}
        /// <summary>
        /// 从U8中导入科目数据
        /// </summary>
        /// <param name="accountID">预算对照的U8帐套编码</param>
        public void ImportU8Items(string accountID)
        {
            CtrlAccountRules rule = new CtrlAccountRules(this.GetLoginData(), this.Transaction);
            // The U8 account mapped to accountID supplies the connection string used to read its
            // account code data.
            string strAccount = rule.GetCtrlAccount(accountID).ConnString;

            //读取U8账套中的科目数据
            U8ArchiveAccess access = new U8ArchiveAccess(strAccount);
            DataTable dt = access.GetAllU8CodeData();
            // An empty code table stops the import before the transaction is opened, so nothing is
            // written.
            if (dt.Rows.Count < 1)
                throw new AppException("所选择的U8账套中没有科目数据，不能导入！");
            string u8ItemRule = access.GetCodeRule("Code");

            //读取当前账套预算项目类型编码规则
            string itemTypeRule = "";
            CodeRuleAccess rulAccess = new CodeRuleAccess(GetLoginData(), Transaction);
            try
            {
                // The ItemType rule is read outside the import transaction; its first character
                // sets the width of the generated type codes.
                itemTypeRule = rulAccess.GetCodeRule("ItemType").Rule;
            }
            finally
            {
                if (rulAccess != null) ((IDisposable)rulAccess).Dispose();
            }

            //生成预算项目类型及预算项目集合数据
            ItemCollection items = new ItemCollection();
            ItemTypeCollection itemTypes = new ItemTypeCollection();
            // items is filled through ref while the item types are returned; both are built in
            // memory before any write.
            itemTypes = BuildItemAndTypesData(itemTypeRule, dt, ref items);
            Transaction.Open();
            Transaction.Begin(System.Data.IsolationLevel.Serializable);
            try
            {
                ItemCollection checkItems = GetAccess().GetItems();
                // The flag is true when at least one item already exists; the import then throws
                // and the transaction is rolled back before any change.
                bool isEmptyBudgetItem = checkItems.Count > 0 ? true : false;
                //查看当前账套是否已存在预算项目数据，如有，则不允许导入
                if (isEmptyBudgetItem)
                    throw new AppException("当前账套已经存在预算项目数据，不能导入U8科目！");

                //更新预算项目编码规则
                rulAccess = new CodeRuleAccess(GetLoginData(), Transaction);
                try
                {
                    // The U8 rule read earlier becomes the Item code rule inside the transaction,
                    // so a later failure rolls it back along with the rest.
                    rulAccess.UpdateCodeRule("Item", u8ItemRule);
                }
                finally
                {
                    if (rulAccess != null) ((IDisposable)rulAccess).Dispose();
                }
                using (ItemTypeAccess typeAccess = new ItemTypeAccess(GetLoginData(), Transaction))
                {
                    //如果更新预算项目类型，应先删除预算项目类型数据
                    ItemTypeCollection itslist = typeAccess.GetItemTypes();
                    // Every existing item type is deleted before the new ones are inserted, so
                    // afterwards the type list holds only types built from U8 classes.
                    foreach (ItemType its in itslist)
                    {
                        typeAccess.Delete(its.ItemTypeCode);
                    }

                    typeAccess.Update(itemTypes);
                }
                GetAccess().Update(items);
                Transaction.Commit();
            }
            catch (Exception e)
            {
                Transaction.RollBack();
                throw e;
            }
            finally
            {
                Transaction.Close();
            }
        }
        /// <summary>
        /// Turns each U8 row into an item and each distinct Class value into an item type with a
        /// generated code; items come back through ref and types as the result.
        /// </summary>
        private ItemTypeCollection BuildItemAndTypesData(string codeRule, DataTable u8ItemTable, ref ItemCollection items)
        {
            // Only the first character of the rule is parsed, as the first-level code length; a
            // first character that is not a digit makes int.Parse throw.
            int firstLevelLeng = int.Parse(codeRule.Substring(0, 1));
            string baseCode = "";
            int allChar = 1;
            // baseCode gets one zero fewer than that length: a rule starting with 3 gives "00".
            for (; allChar < firstLevelLeng; allChar++)
            {
                baseCode = baseCode + "0";
            }
            ItemTypeCollection types = new ItemTypeCollection();
            System.Collections.Specialized.StringDictionary typeDic = new System.Collections.Specialized.StringDictionary();

            for (int tableRow = 0; tableRow < u8ItemTable.Rows.Count; tableRow++)
            {
                string code = u8ItemTable.Rows[tableRow]["Code"].ToString();
                string name = u8ItemTable.Rows[tableRow]["Name"].ToString();
                string clsName = u8ItemTable.Rows[tableRow]["Class"].ToString();
                string clsCode = "";
                // StringDictionary keys are case-insensitive, so class names that differ only in
                // letter case share one type code.
                if (!typeDic.ContainsKey(clsName))
                {
                    // Each code is the prefix plus a running count: with prefix "0" the first
                    // three classes get 01, 02 and 03, and the tenth gets 010.
                    clsCode = baseCode + (typeDic.Count + 1).ToString();
                    typeDic.Add(clsName, clsCode);
                }
                else
                    clsCode = typeDic[clsName];
                //1:生成预算项目
                if (!items.Contains(code))
                {
                    Item item = new Item();
                    item.ItemCode = code;
                    item.ItemName = name;
                    item.ItemTypeCode = clsCode;
                    item.Source = 1;
                    item.Stamp = "";
                    items.Add(item);
                }

                //2:生成预算项目类型
                if (!types.Contains(clsCode))
                {
                    ItemType type = new ItemType();
                    type.ItemTypeCode = clsCode;
                    type.ItemTypeName = clsName;
                    type.Source = 1;
                    type.Stamp = "";
                    types.Add(type);
                }
            }
            return types;
        }
        /// <summary>
        /// 本功能模块是否已经被使用
        /// </summary>
        /// <returns></returns>
        public bool IsUsed()
        {
            // IsUsed opens the connection without beginning a transaction, returns true when
            // bg_item has at least one row, and closes the connection in finally.
            Transaction.Open();

            try
            {
                SqlCommand com = Transaction.NewCommand();
                com.CommandText = "select count(*) icount from bg_item";
                if (Convert.ToInt16(com.ExecuteScalar()) > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Transaction.Close();
            }
        }
	}

}
