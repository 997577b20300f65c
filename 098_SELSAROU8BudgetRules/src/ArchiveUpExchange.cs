/*
 * Handles archive reporting from lower units to higher ones. Export reads the CaliberKey2/3 and
 * CaliberCode2/3 columns of a ConstituteTable, parses the item, sort and organ parts of each code,
 * keeps only items whose local Source is not Custom, and serializes their column data with the
 * parsed sort code. Import runs only inside a caller's SQL transaction, rejects content that has
 * no sort archive or no local archive, and passes the rest to ArchiveExchangeHelper with
 * SourceEnum.Up.
 */
using System;
using System.Collections.Generic;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;
using static SELSARO.U8.Budget.BO.BGEnum;
using SELSARO.U8.Budget.SystemFramework.DataExchange;
using System.Data;
using System.Collections;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 导出预算时，档案上报的规则类
    /// </summary>
    public class ArchiveUpExchange : RulesBase
    {
        public ArchiveUpExchange(LoginData objLogin, TransactionWrapper objTrans) : base(objLogin, objTrans)
        { }

        /// <summary>
        /// 得到只含非所属单位非所属本级的分类档案的档案项
        /// </summary>
        private ArchiveItemData GetUpArchiveItemData(ConstituteTable dt)
        {
            ArchiveItemData data = new ArchiveItemData();

            CustomArchiveAccess access = new CustomArchiveAccess(GetLoginData(), Transaction);
            ArchiveCollection arcs = access.GetArchives();

            //找出档案涉及的所有分类档案(独立的）
            for (int i = 2; i <= 3; i++)
            {
                foreach (DataRow row in dt.Rows)
                {
                    string key = row["CaliberKey" + i.ToString()].ToString();
                    // Rows with no archive key in this caliber are skipped.
                    if (key == "")
                        continue;

                    Archive arc = arcs[key];
                    // Archives without a sort archive are skipped, so only archives that have one
                    // can be reported.
                    if (!arc.HasSortArchive)
                        continue;

                    string code = row["CaliberCode" + i.ToString()].ToString();
                    // The key is registered even when its code has no separator, which can leave
                    // it with no items; the cleanup below drops such keys.
                    if (!data.Contain(key))
                        data.Add(key);
                    // Codes without the separator add no item; codes with it are split into item
                    // code, sort code and organ code.
                    if (ArchiveItemParse.HasCodeSeparatorChar(code))
                    {
                        ArchiveItem item = new ArchiveItem();
                        string itemcode = ArchiveItemParse.GetCode(code); //档案编码
                        string sortcode = ArchiveItemParse.GetSortCode(code);  //档案所属分类
                        string organcode = ArchiveItemParse.GetOrganCode(code); //档案所属单位

                        item = new ArchiveItem();
                        item.ItemCode = itemcode;
                        item.SortCode = sortcode;
                        item.OrganCode = organcode;
                        // Deduplicating by UniqueCode means an item seen in both caliber columns,
                        // or in many rows, is kept only once.
                        if (!data[key].Contains(item.UniqueCode))
                        {
                            data[key].Add(item);
                        }
                    }
                }
            }

            //剔除从本级或者上级创建的，只保留档案来自下级的或者本地创建的数据
            ArchiveItemData newItemData = new ArchiveItemData();
            ArrayList removeKeyList = new ArrayList();

            foreach (string key in data)
            {
                newItemData.Add(key);
                // Local items are fetched for the collected codes, and the parsed entry with the
                // same UniqueCode supplies the sort code.
                ArchiveItemCollection items = access.GetArchiveItems(key, data[key]);
                foreach (ArchiveItem item in items)
                {
                    // Only items whose Source is not Custom are reported.
                    if (item.Source != SourceEnum.Custom)
                    {
                        //当是从上级取得的档案需要重新赋值分类
                        item.SortCode = data[key][item.UniqueCode].SortCode;
                        newItemData[key].Add(item);
                    }
                }
                // Archives left with no items are dropped, so Export emits no empty content for
                // them.
                if(newItemData[key].Count == 0)
                {
                    removeKeyList.Add(key);
                }
            }

            foreach (string key in removeKeyList)
            {
                newItemData.Remove(key);
            }


            return newItemData;
        }

        /// <summary>
        /// 导出数据交换
        /// </summary>
        public string Export(ConstituteTable dt)
        {
            ArchiveItemData arcItems = GetUpArchiveItemData(dt);
            CustomArchiveAccess access = new CustomArchiveAccess(GetLoginData(), Transaction);
            ArchiveContentCollection arcContents = new ArchiveContentCollection();

            foreach (string arcKey in arcItems)
            {
                ArchiveColumnCollection columns = access.GetArchiveColumns(arcKey);
                // Column data is restricted to the collected items and loaded with the archive's
                // own column names.
                ArchiveColumnData data = access.GetArchiveColumnData(arcKey, arcItems[arcKey], columns.GetColumnNames());

                foreach (ColumnDataRow row in data.Rows)
                {
                    // Column 3 is overwritten with the sort code parsed from the caliber code, and
                    // the item is found by the column 0 code.
                    row[3] = arcItems[arcKey][row[0].ToString()].SortCode;
                }

                ArchiveContent arcContent = new ArchiveContent();
                arcContent.Archive = access.GetArchive(arcKey);
                arcContent.Archive.Columns = columns;
                arcContent.ColumnData = data;
                arcContents.Add(arcContent);
            }
            return arcContents.GetXml();
        }

        /// <summary>
        /// 上报档案必须是有所属分类的非分类档案，同时在上级也必须存在相同的档案定义。
        /// 本级则只有一个规则：名称不作为重要影响的规则。
        /// </summary>
        public void Import(string data)
        {
            // This method opens no transaction of its own, so a failure leaves the rollback to the
            // caller.
            if (!this.Transaction.IsSqlTransactionExist)
            {
                throw new AppException("接收上报档案必须在数据库事务中!", 0);
            }
            ArchiveContentCollection arcContents = new ArchiveContentCollection();
            arcContents.ReadXml(data);

            CustomArchiveAccess arcAccess = new CustomArchiveAccess(GetLoginData(), Transaction);
            CustomArchiveRules arcRules = new CustomArchiveRules(GetLoginData(), Transaction);
            ArchiveExchangeHelper helper= new ArchiveExchangeHelper(arcAccess, arcRules);

            foreach (ArchiveContent arcContent in arcContents)
            {
                // Validation happens content by content: contents before a rejected one have
                // already been written to the caller's transaction.
                if (!arcContent.Archive.HasSortArchive)
                {
                    throw new AppException("上报档案只能是有所属分类的非分类档案,当前接收的上报档案(" + arcContent.Archive.Name + ")不满足此要求!:", 0);
                }
                if(!arcAccess.ContainArchive(arcContent.Archive.Key))
                {
                    throw new AppException("上报档案(" + arcContent.Archive.Key + ":" + arcContent.Archive.Name + ")在当前账套中不存在!", 0);
                }

                // With SourceEnum.Up the helper leaves the archive's Source unchanged and marks
                // every row as Up.
                helper.UpdateLocalArchive(arcContent, SourceEnum.Up);

            }
        }
    }
}
