/*
 * Saves content for an archive that has no sorting of its own but whose items carry a sort code.
 * CreateSavingItems turns each ColumnData row into an ArchiveItem, reading code, name, sort code
 * and organ code from positions 1, 2, 3 and 5. It rejects any repeated UniqueCode.
 * AdjustColumnsInColumnData drops the first column and the code, name, sort-code and organ-code
 * columns. CheckSpecificLogic requires every sort code to be an end-level sort item, and rejects a
 * changed sort code on an item already in use.
 */
using System;
using System.Collections;
using System.Data;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;

using SelsaRo.U8.Framework.LoginContext;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// 无分类但是带有分类档案内容的档案的保存类
	/// </summary>
	internal class SaveNonSortHasSortArcContentRuleHandler : SaveContentRuleHandler
	{

		protected override void CreateSavingItems()
		{
			ArchiveItemCollection savingItems = new ArchiveItemCollection();

			foreach (ColumnDataRow row in this.content.ColumnData.Rows)
			{
				ArchiveItem item = new ArchiveItem();
				item.ItemCode = row.ItemArray[1].ToString();
				item.ItemName = row.ItemArray[2].ToString();
				item.SortCode = row.ItemArray[3].ToString();
				item.OrganCode = row.ItemArray[5].ToString();
				item.IsOwnerOrgan = row.IsOwnerOrgan;

				item.Source = row.Source;

				// Only modified rows get this TimeStamp value; added rows leave it unset.
				if (row.RowState == DataRowState.Modified)
				{
					item.TimeStamp = "TimeStamp";
				}

				// A repeated UniqueCode throws with the item code in the message. savingItems is
				// assigned only after the loop, so a failure leaves the previous collection in
				// place.
				if (!savingItems.Contains(item.UniqueCode))
				{
					savingItems.Add(item);
				}
				else
				{
					throw new Exception("编码" + item.ItemCode + "重复！");
				}
			}

			this.savingItems = savingItems;
		}

		protected override void AdjustColumnsInColumnData()
		{
			// The first column is removed by position before the others are removed by the names
			// taken from the archive's column types.
			this.content.ColumnData.Columns.RemoveAt(0);

			this.content.ColumnData.Columns.Remove(
				this.content.Archive.Columns.GetColumnByType(BGEnum.ColumnType.Code).ColumnName);
			this.content.ColumnData.Columns.Remove(
				this.content.Archive.Columns.GetColumnByType(BGEnum.ColumnType.Name).ColumnName);
			this.content.ColumnData.Columns.Remove(
				this.content.Archive.Columns.GetColumnByType(BGEnum.ColumnType.SortCode).ColumnName);
			this.content.ColumnData.Columns.Remove(
				this.content.Archive.Columns.GetColumnByType(BGEnum.ColumnType.OrganCode).ColumnName);
		}

		protected override void CheckSpecificLogic()
		{
			CheckSortCodes();
			CheckSortCodeChanged();
		}

		private void CheckSortCodeChanged()
		{
			string key = content.Archive.Key;
			ArrayList itemCodes = new ArrayList();
			for (int i = 0; i < content.ColumnData.Rows.Count; i++)
			{
				// The RowState test comes first because the Original version exists only on rows
				// that have one; an added row has none.
				if (content.ColumnData.Rows[i].RowState == DataRowState.Modified)
				{
					string originalSortCode = content.ColumnData.Rows[i][3
						,DataRowVersion.Original].ToString();
					string currentSortCode=content.ColumnData.Rows[i][3].ToString();
					if (content.ColumnData.Rows[i].RowState == DataRowState.Modified
						&& originalSortCode != currentSortCode)
					{
						string itemCode = content.ColumnData.Rows[i][1].ToString();
						string organCode = content.ColumnData.Rows[i][5].ToString();
						// Each entry joins the original sort code, item code and organ code with
						// apostrophes. For example, sort "01", item "A1" and organ "D" give
						// 01'A1'D.
						string strWhere = originalSortCode + "'" + itemCode + "'" + organCode;
						itemCodes.Add(strWhere);
					}
				}
			}

			// With no sort-code changes, the form access is never created.
			if (itemCodes.Count == 0)
				return;

			FormAccess formAccess = new FormAccess(Rules.GetLoginData(), Rules.Transaction);
			bool result = formAccess.IsArchiveItemsUsed(key, itemCodes);
			if (result)
			{
				throw new AppException(formAccess.GetErrorMessage());
			}
		}



		/// <summary>
		/// 检验分类编码是否能允许档案增加
		/// </summary>
		private void CheckSortCodes()
		{
			//统计分类编码
			Hashtable sortCodes = new Hashtable();
			// Hashtable keys collect each distinct sort code once, however many items share it.
			foreach (ArchiveItem item in savingItems)
			{
				if (!sortCodes.ContainsKey(item.SortCode))
				{
					sortCodes.Add(item.SortCode, true);
				}
			}

			// Every sort code must be one of the end items of the archive's sort archive.
			ArchiveItemCollection endArchiveItems = Rules.ArchiveAccessInstance.GetEndArchiveItems(content.Archive.SortKey);
			ArrayList errorSortCodes = new ArrayList();
			foreach (string sortCode in sortCodes.Keys)
			{
				if (!endArchiveItems.Contains(sortCode))
				{
					errorSortCodes.Add(sortCode);
				}
			}

			if (errorSortCodes.Count > 0)
			{
				// The message lists all failing sort codes at once, not only the first.
				string message = content.Archive.Name + "分类编码" + ErrorMessageHandler.ToString(errorSortCodes) + "不是末级分类,请选择末级分类！";
				throw new System.ApplicationException(message);
			}
		}
	}
}
