/*
 * Updates an archive that already exists locally with received content; ArchiveExchange uses it
 * with SourceEnum.Custom and ArchiveUpExchange with SourceEnum.Up. The archive is saved first and
 * its stored timestamp is read back. The rows are then rebuilt so that items already present
 * locally end up Modified and new items end up Added, all tagged with the given source, before the
 * content is saved.
 */
using System;
using SELSARO.U8.Budget.BO;
using static SELSARO.U8.Budget.BO.BGEnum;
using SELSARO.U8.Budget.Access;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 档案交换辅助类。
    /// 2006-10-17添加此类提供档案交换的公用方法。
    /// </summary>
    public class ArchiveExchangeHelper
    {
        CustomArchiveAccess arcAccess;
        CustomArchiveRules arcRules;

        public ArchiveExchangeHelper(CustomArchiveAccess access, CustomArchiveRules rules)
        {
            arcAccess = access;
            arcRules = rules;
        }

        /// <summary>
        /// 接收档案更新本地档案。可以实现（档案存在，改上一级；不存在，新建档案）
        /// </summary>
        public void UpdateLocalArchive(ArchiveContent arcContent,SourceEnum source)
        {
            string arckey = arcContent.Archive.Key;
            // The local archive is read before the save so that its current Source can decide the
            // step below.
            Archive archive = arcAccess.GetArchive(arcContent.Archive.Key);

            //来源从上级改为本级时，档案编码集合不能变
            //（因为从上级获得的档案可能缺少本地档案的档案项及对应编码，导致本地保存失败）
            if (archive.Source != SourceEnum.Custom)
            {
                // Only a switch to Custom changes Source: a local Up archive received as Custom
                // becomes Custom, while with SourceEnum.Up the incoming Source stays as received.
                if (source == SourceEnum.Custom)
                    arcContent.Archive.Source = source;
            }
                
            //必须先保存档案,原因是保存档案列数据时需要引用档案
            arcRules.SaveArchive(arcContent.Archive);//编码方案要保持原本的不变要不然传入本地的数据可能要出错
            Archive newArc = arcAccess.GetArchive(arcContent.Archive.Key);
            arcContent.Archive.TimeStamp = newArc.TimeStamp;

            // Local items are loaded once, before the loop, and are looked up by the column 0
            // code.
            ArchiveItemCollection archiveItems = arcAccess.GetArchiveItems(arckey); //得到本地存在的档案项
            ArchiveColumnData data = new ArchiveColumnData();
            data.BuildTable(arcContent.Archive.Columns.GetColumnNames());

            foreach (ColumnDataRow oldRow in arcContent.ColumnData.Rows)
            {
                string  itemCode = oldRow[0].ToString();
                ColumnDataRow newRow = (ColumnDataRow)data.NewRow();
                newRow.ItemArray = oldRow.ItemArray;
                newRow.Source = source;
                data.Rows.Add(newRow);

                if (archiveItems.Contains(itemCode))
                {
                    //如果本地含有该档案项，则执行更新
                    newRow.AcceptChanges();
                    newRow[0] = oldRow[0];
                }
            }

            arcContent.ColumnData = data;
            arcRules.SaveArchiveContent(arcContent);
        }
    }
}
