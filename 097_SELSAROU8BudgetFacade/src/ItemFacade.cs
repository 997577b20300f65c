/*
 * Exposes budget item operations through an ItemRules object and the "Item" code rule, both loaded
 * on first use and cached per facade instance. GetItems also asks FormAccess which items forms use
 * and flags each item to match. AppendCodeGrade fills in the level of each item's code from the
 * code rule. Failure reporting differs: Delete and CopyItem return "true" or the exception
 * message, ImportU8Item returns an empty string or a prefixed message, and the other methods let
 * exceptions through.
 */
using System;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;

namespace SELSARO.U8.Budget.Facade
{
	/// <summary>
	/// Item功能说明： Item Facade操作类,向对外客户端服务器提出数据操作请求
	/// 类的具体功能开发要求请参考Facade模式开发指南的相关章节
	/// 
	/// </summary>
	public class ItemFacade:FacadeBase
	{
		private ItemRules mRules=null ;
		
		/// <summary>
		/// 构造 ItemFacade  类的实例  描述
		/// </summary>
		public ItemFacade(LoginData objLogin):base(objLogin){}

		private ItemRules GetRules()
		{
			if(mRules==null)
			{
				mRules=new ItemRules(GetLoginData());
			}
			return mRules;
		}
        private CodeRule mCodeRule = null;
        private CodeRule GetCodeRule()
        {
            if (mCodeRule == null)
            {
                // Loaded once per facade with the "Item" key, and AppendCodeGrade reuses this
                // instance for every item.
                mCodeRule = (new CodeRuleAccess(GetLoginData()).GetCodeRule("Item"));
            }
            return mCodeRule;
        }
		/// <summary>		
		///  根据科目Code删除科目collection
		/// </summary>
		/// <param name="itemcode"></param>
		/// <returns>成功删除为true，否则返回删除操作失败的相关信息</returns>
		public string Delete(string itemcode)
		{
			try
			{
				GetRules().Delete(itemcode);
				return "true";
			}
			catch(Exception ex)
			{
				// Any exception becomes the return value, so any result other than "true" is the
				// error text.
				return ex.Message;
			}
		}
		/// <summary>		
		///  根据传入的collection内容更新到数据库表
		/// </summary>
		/// <param name="objsxml">更新对象,为Itemss实体的xml串</param>
		/// <returns>成功更新为true，否则返回更新操作失败的相关信息</returns>
		public string Update(string objsxml)
		{
			ItemCollection objs=new ItemCollection();
			objs.ReadXml(objsxml);
			// There is no catch here, so an update failure reaches the caller, unlike in Delete
			// and CopyItem.
			GetRules().Update(objs);
			return "true";
		}
	/// <summary>
	/// 复制科目
	/// </summary>
	/// <param name="oldItemCode"></param>
	/// <param name="newItemCode"></param>
	/// <returns></returns>
		public string CopyItem(string oldItemCode, string newItemCode, string itemTypeCode)
		{
			try
			{
				GetRules().CopyItem(oldItemCode, newItemCode, itemTypeCode);
				return "true";
			}
			catch(Exception ex)
			{
				return ex.Message;
			}
		}
		/// <summary>		
		///  根据科目Code返回科目对象
		/// </summary>
		/// <param name="itemcode"></param>
		/// <returns></returns>
		public Item GetItem(string itemcode)
		{
			return GetRules().GetItem(itemcode);
		}
		
		/// <summary>		
		///  科目
		/// </summary>
		/// <returns>返回Itemss实体</returns>
		public ItemCollection GetItems()
		{
            ItemCollection items = GetRules().GetItems();
            FormAccess access = (new FormAccess(GetLoginData()));
            // The items referenced by forms are fetched once, and each item's code is then looked
            // up in that collection.
            ItemCollection usedItems = access.GetUsedItems();
            foreach (Item item in items)
            {
                // FormRef is a string flag: "true" when the item code is among the used items and
                // "false" otherwise.
                if (usedItems.Contains(item.ItemCode))
                    item.FormRef = "true";
                else
                    item.FormRef = "false";
            }
			return items;
		}
        //取得每个科目的层次
        public void AppendCodeGrade(ItemCollection items)
        {
            // Changes the passed collection in place, storing each code's grade from the code rule
            // as text; nothing is returned.
            foreach (Item item in items)
            {
                item.CodeGrade = this.GetCodeRule().GetCodeGrade(item.ItemCode).ToString();
            }
        }
		/// <summary>		
		///  根据科目Code返回科目对象
		/// </summary>
		/// <returns>返回Item实体的sxml串</returns>
		public string GetItemXml(string itemcode)
		{
			ItemCollection objs=new ItemCollection();
			objs.Add(GetRules().GetItem(itemcode));
			return objs.GetXml();
		}

		/// <summary>		
		///  查找是否已经存在科目
		/// </summary>
		/// <returns></returns>
		public bool Contains(string itemcode)
		{
			return GetRules().Contains(itemcode);
		}

        public string ImportU8Item(string accountID)
        {
            try
            {
                this.GetRules().ImportU8Items(accountID);
                // Here success is signalled by an empty string, not by "true" as in Delete and
                // CopyItem.
                return "";
            }
            catch (Exception ex)
            {
                return "数据库服务器发生异常：" + ex.Message;
            }
        }
	}
}
