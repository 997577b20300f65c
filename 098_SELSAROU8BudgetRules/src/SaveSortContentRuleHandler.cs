/*
 * Validates the code hierarchy when saving a sorted archive. CheckParentItems gets the archive's
 * code rule and finds the parent code of each added item. A parent that is not in the same batch
 * must already exist among stored archive items. Otherwise the error lists the children of each
 * missing parent. Parents of added children must also not already be in use, as reported by
 * IsUsedAsSortCode. CheckSpecificLogic runs only this check.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;

using SelsaRo.U8.Framework.LoginContext;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// 保存带有分类的档案内容的规则类
	/// </summary>
	internal class SaveSortContentRuleHandler : SaveContentRuleHandler
	{
		protected void CheckParentItems()
		{
			ArchiveItemCollection savingItems = this.savingItems;
			Archive archive = content.Archive;

			//检查此档案是否为带分类档案
			CodeRule rule = Rules.CodeRuleAccessInstance.GetCodeRule(archive.Key);
			// Without a code rule no parent codes can be derived, so the save stops with
			// AppException.
			if (rule == null)
			{
				throw new AppException("编码为" + archive.Key + "的档案不存在！");
			}

			Hashtable sortItems = new Hashtable();//统计子级不在父级中的数据
			ArrayList parentItemCodes = new ArrayList();
			//检查是否有父级在新增加的数据中
			foreach (ArchiveItem item in savingItems.AddedItems)
			{
				string parentCode = rule.GetParentCode(item.ItemCode);
				// An empty parent code marks a top-level item, which needs no parent check.
				if (parentCode == string.Empty)
				{
					continue;
				}
				// A parent saved in the same batch satisfies the check without a lookup.
				// parentItemCodes gets one entry per child, so a parent can repeat.
				if (!savingItems.Contains(parentCode))
				{
					parentItemCodes.Add(parentCode);
					if (!sortItems.ContainsKey(parentCode))
					{
						sortItems.Add(parentCode, new ArrayList());
					}
					ArrayList itemcodes = (ArrayList)sortItems[parentCode];
					itemcodes.Add(item.ItemCode);
				}
			}

			if (sortItems.Keys.Count > 0)
			{
				ArrayList keys = new ArrayList();
				foreach (string key in sortItems.Keys)
				{
					keys.Add(key);
				}

				//检查子级的父级是否在数据库中
				ArrayList noExistItemCode = null;
				if (!Rules.ArchiveAccessInstance.ContainArchiveItems(archive.Key, keys, out noExistItemCode))
				{
					string message = "";
					foreach (String itemCode in noExistItemCode)
					{
						ArrayList bads = (ArrayList)sortItems[itemCode];
						message += "(";
						foreach (string key in bads)
						{
							message += key + ",";
						}
						// Drops the trailing comma, so children A and B of a missing parent P give
						// one line listing (A,B) and parent P.
						message = message.Remove(message.Length - 1, 1);
						message += ")的父级编码(" + itemCode + ")不存在!请检查编码，保持与父级编码中字母的大小写一致！\n";
					}
					throw new System.ApplicationException(message);
				}
			}

			//检查已经被使用的档案数据是否单独作为父级数据存在
			if (parentItemCodes.Count > 0)
			{
				// An empty result means no parent is in use; otherwise the returned names head the
				// error message.
				string itemNames = Rules.ArchiveAccessInstance.IsUsedAsSortCode(archive.Key, parentItemCodes);
				if (itemNames != "")
				{
					itemNames += "不能添加下级！";
					throw new AppException(itemNames);
				}
			}
		}


		protected override void CheckSpecificLogic()
		{
			CheckParentItems();
		}
	}
}
