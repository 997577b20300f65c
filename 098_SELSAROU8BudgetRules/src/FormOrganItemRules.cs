/*
 * Keeps the per-item assignments of form and organ pairs in step with save requests and with
 * changes to a form. UpdateState turns a save document into lists of rows to add and to delete and
 * hands both to the data layer in one hashtable. RegulateFormOrganItem compares one form's stored
 * rows with the form's current items: it deletes rows for items that no longer exist and adds
 * hidden rows for new items, one for every organ already assigned to that form. Most other public
 * methods forward to a FormOrganItemAccess created on first use.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.Rules
{
	using Access;
	using BO;
	using SystemFramework;

	/// <summary>
	/// 编制单元机构权限指定规则
	/// </summary>
	public class FormOrganItemRules:RulesBase
	{
		/// <summary>
		/// Created on first use by GetAccess and reused afterwards, on the Transaction passed at
		/// construction.
		/// </summary>
		private FormOrganItemAccess mAccess;
		
		public FormOrganItemRules(LoginData objLogin, TransactionWrapper objTrans) : base(objLogin, objTrans){}


		private FormOrganItemAccess GetAccess()
		{
			if(mAccess == null)
			{
				mAccess = new FormOrganItemAccess(GetLoginData(), Transaction);
			}
			return mAccess;
		}

		/// <summary>
		/// Expects a root with an Add child and a Delete child, each holding nodes with formCode,
		/// organCode and itemCode children; both children must exist, since their ChildNodes are
		/// read without a check. The lists go to the data layer under the keys Add and Del, and its
		/// result is returned.
		/// </summary>
		public bool UpdateState(string saveXml)
		{
			Hashtable h=new Hashtable();
			ArrayList alAdd=new ArrayList();
			ArrayList alDel=new ArrayList();

			XmlDocument doc=new XmlDocument();
			doc.LoadXml(saveXml);
			XmlElement root=doc.DocumentElement;
			XmlNode nodeAdd=root.SelectSingleNode("Add");
			XmlNode nodeDel=root.SelectSingleNode("Delete");

			foreach(XmlNode node in nodeAdd.ChildNodes)
			{
				string vFormCode = node.SelectSingleNode("formCode").InnerText;
				string vOrganCode= node.SelectSingleNode("organCode").InnerText;
				string vItemCode=	node.SelectSingleNode("itemCode").InnerText;

				FormOrganItem o=new FormOrganItem();
				o.FormCode =vFormCode;
				o.OrganCode=vOrganCode;
				o.ItemCode=vItemCode;
				alAdd.Add(o);
			}

			foreach(XmlNode node in nodeDel.ChildNodes)
			{
				string vFormCode= node.SelectSingleNode("formCode").InnerText;
				string vOrganCode= node.SelectSingleNode("organCode").InnerText;
				string vItemCode=	node.SelectSingleNode("itemCode").InnerText;

				FormOrganItem o=new FormOrganItem();
				o.FormCode = vFormCode;
				o.OrganCode = vOrganCode;
				o.ItemCode=vItemCode;
				alDel.Add(o);
			}

			h.Add("Add", alAdd);
			h.Add("Del", alDel);

			return GetAccess().UpdateState(h);
		}

		public FormOrganItemCollection GetAllFormOrganItemByOrgan(string organCode)
		{
			return GetAccess().GetAllFormOrganItemByOrgan(organCode);
		}

		public FormOrganItemCollection GetFormOrganItemByForm(string formCode)
		{
			return GetAccess().GetFormOrganItemByForm(formCode);
		}

		//返回预算机构在这张表中不能录入的项目代码
		public ArrayList GetNeedHideItems(string formCode, string organCode)
		{
			return GetAccess().GetNeedHideItems(formCode, organCode);
		}
		//编制权限指定中调用的调整数据的方法
		public void RegulateFormOrganItem(string formCode)
		{
			try
			{
				// Uses its own FormOrganItemAccess instead of the cached one, on the same
				// Transaction.
				FormOrganItemAccess access = new FormOrganItemAccess(GetLoginData(),Transaction);
				FormOrganItemCollection objs = access.GetFormOrganItemByForm(formCode);
				// With no stored rows nothing changes, because the organs that receive new items
				// come only from those rows.
				if(objs.Count > 0)
				{
					//要删除的数据
					ArrayList alDel = new ArrayList();
					//要添加的数据
					ArrayList alAdd = new ArrayList();

					//1.先处理预算表的问题
					//如果预算表发生了变动，那么我们要检查一下编制机构指定的表项数据
					//按照现在的预算表和预算表项和之前指定的编制机构，重新进行组合
					/*
					 * 分别数据下发方、本级添加的编制机构
					 * 1.应该保留
					 * 	（1）如果双方都有的数据，无论怎样也应该保留
					 * 2.应该删除数据
					 * 	（1）如果下发方有表项，本级没有，本地添加的机构为该表项组织，那么应该删除表项组织数据
					 * 3.应该添加数据
					 *  （1）表项在本级添加的编制机构中已有，但是在预算表中没有，则应该添加上
					 */

					//准备数据：
					//编制机构指定含有该表数据
					FormOrganItemCollection formOrganItems = objs;
					//本级的预算表（不考虑是否引入预算表）
					FormAccess formAccess = new FormAccess(GetLoginData(),Transaction);
					FormContent formContent = formAccess.GetFormContent(formCode);
					ItemCollection items = formContent.Items;
			
					//得到要删除的编制数据
					//编制机构指定中但是又不存在的表项，这部分数据要进行删除工作
					foreach(FormOrganItem objFormOrganItem in formOrganItems)
					{
						// Rows are matched to the form's current content by item code only.
						if(!items.Contains(objFormOrganItem.ItemCode))
						{
							//因为不存在所以要删除
							alDel.Add(objFormOrganItem);
						}
					}

					//现在要得到上级组织的表项集合和组织集合
					Hashtable htItems = new Hashtable();
					// Both tables are used as sets; every value is an empty string and only the
					// keys matter.
					Hashtable htOrgan = new Hashtable();
					//现在要得到上级组织的表项集合和组织集合
					foreach(FormOrganItem objFormOrganItem in formOrganItems)
					{
						if(!htItems.Contains(objFormOrganItem.ItemCode))
							htItems.Add(objFormOrganItem.ItemCode, "");
						if(!htOrgan.Contains(objFormOrganItem.OrganCode))
							htOrgan.Add(objFormOrganItem.OrganCode, "");
					}

					//现在要计算要添加的数据
					foreach(Item objItem in items)
					{
						// Each current item with no stored row gets one row per distinct organ:
						// with organs 01 and 02 assigned, a new item adds two rows, both with
						// BShow false.
						if(!htItems.Contains(objItem.ItemCode))
						{
							//如果前面的表项不包含该表项，就要添加，添加多少个呢？
							//计算本级表项和下级编制机构的个数相同
							foreach(string vOrganCode in htOrgan.Keys)
							{
								FormOrganItem objFormOrganItem = new FormOrganItem();
								objFormOrganItem.OrganCode = vOrganCode;
								objFormOrganItem.FormCode = formCode;
								objFormOrganItem.ItemCode = objItem.ItemCode;
								objFormOrganItem.BShow = false;
								alAdd.Add(objFormOrganItem);
							}
						}
					}

					// Deletes run before adds, and each call is skipped when its list is empty.
					if(alDel.Count > 0)
					{
						access.Del(alDel);
					}
					if(alAdd.Count > 0)
					{
						access.Add(alAdd);
					}
				}
			}
			catch(Exception objException)
			{
				throw objException;
			}
		}

		/// <summary>
		/// Copies the incoming collection into the ArrayList that Add takes and adds every row as
		/// given.
		/// </summary>
		public void Import(FormOrganItemCollection downFormOrganItems)
		{
			//组织需要下发的编制机构指定的表项数据
			ArrayList objs = new ArrayList();  
			foreach(FormOrganItem objFormOrganItem in downFormOrganItems)
			{
				objs.Add(objFormOrganItem);
			}
			GetAccess().Add(objs);
		}
	}
}
