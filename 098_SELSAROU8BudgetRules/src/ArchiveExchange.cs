/*
 * Publishes local archives to other units and receives archives sent down to this unit. Export
 * writes one ArchiveContent per local archive under a root element named by GetId, dropping rows
 * that are not in the archive's down-code list. It also builds a preview table that lists every
 * archive name. Import parses that XML before it opens the transaction, then splits the contents
 * into IsSort archives, which are kept whole, and non-IsSort archives, whose rows are filtered
 * against the owner organ code. HandleImportRule then inserts or updates each content, IsSort ones
 * first. The private insert and update methods depend on fields that only Import assigns.
 */
using System;
using System.Xml;
using System.Data;
using System.Collections;

using SELSARO.U8.Budget.BO;
using static SELSARO.U8.Budget.BO.BGEnum;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.DataExchange;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 基础档案下发。
    /// </summary>
    public class ArchiveExchange : RulesBase,IDataExchange
    {
        public ArchiveExchange(LoginData objLogin, TransactionWrapper objTrans): base(objLogin, objTrans)
        {
        }

        /// <summary>
        /// 档案数据交换
        /// </summary>
        public string GetId()
        {
            return "BasicArchiveDown";
        }

        /// <summary>
        /// 档案数据交换名称
        /// </summary>
        public string GetName()
        {
            return "基础档案下发";
        }

        /// <summary>
        /// 档案数据交换条件
        /// </summary>
        public Condition GetCondition()
        {
            return new Condition();
        }

        /// <summary>
        /// 导出预算 数据交换
        /// </summary>
        public DataExchange Export(DataExchange objDataExchange)
        {
            XmlDocument doc = new XmlDocument();
            // The root element takes the id as its name; Import does not check the root's name and
            // only reads its ArchiveContent children.
            doc.LoadXml("<"+ this.GetId() + "/>");

            CustomArchiveAccess access = new CustomArchiveAccess(this.GetLoginData(),this.Transaction);
            // The same collection is enumerated twice: once to build content and once to build the
            // preview.
            ArchiveCollection arcs = access.GetArchives();

            foreach (Archive arc in arcs)
            {
                // Columns are attached to the archive object before it goes into the
                // ArchiveContent that is serialized below.
                arc.Columns = access.GetArchiveColumns( arc.Key);

                ArchiveColumnData columnData = access.GetArchiveColumnData(arc.Key);

                //取得可同步编码集合（编码集合在同步前已经统一被赋值）
                string[] downItemcodes = access.GetDownItemCodes(arc.Key);
                // The Hashtable serves as a set for code lookups; a duplicate code from
                // GetDownItemCodes would make Add throw and abort the export.
                Hashtable htItemCode = new Hashtable();
                
                foreach(string downcode in downItemcodes)
                {
                    htItemCode.Add(downcode, downcode);
                }


                // An empty filter makes Select return every row as a separate array, so calling
                // Delete inside the loop does not disturb the enumeration.
                DataRow[] rows = columnData.Select("");
                foreach (DataRow row in rows)
                {
                    // Column 1 holds the code that is checked against the down list, while column
                    // 0 is the key used to find the archive item below.
                    string curEncode = row[1].ToString();
                    //不同步档案中非所属单位的下级数据
                    if (!arc.IsSort && arc.HasSortArchive)
                    {
                        // Items are reloaded for every row and looked up by the column 0 value;
                        // the item's Source decides whether the row is removed.
                        ArchiveItemCollection arcItems = access.GetArchiveItems(arc.Key);
                        ArchiveItem curitem = arcItems[row[0].ToString()];
                        if (curitem.Source == SourceEnum.Up)
                            row.Delete(); 
                    }

                    //如果可以同步编码集合中不含有此编码，则删除
                    if (row.RowState != DataRowState.Deleted && !htItemCode.ContainsKey(curEncode))
                    {
                        row.Delete();
                    }
                }
                // AcceptChanges commits the deletions and removes those rows from the table, so
                // they do not reach the XML.
                columnData.AcceptChanges();
               
                ArchiveContent arcContent = new ArchiveContent();
                arcContent.Archive = arc;
                arcContent.ColumnData = columnData;
                // Each archive's XML is appended as a child of the root; with two archives, the
                // root ends up holding two ArchiveContent children.
                doc.DocumentElement.InnerXml += arcContent.GetXml();
            }

            //加载预算前台数据
            PreviewTable previewTable = new PreviewTable();
            // The preview has a single column, and every archive gets a row even if all of its
            // rows were filtered out.
            previewTable.Columns.Add(new PreviewColumn("档案名称"));
            foreach (Archive arc in arcs)
            {
                PreviewRow previewRow = previewTable.NewRow();
                previewRow[0] = arc.Name;
                previewTable.Rows.Add(previewRow);
            }

            objDataExchange.PreviewValueXML = previewTable.GetXml();
            objDataExchange.ContentValueXML = doc.OuterXml;
            return objDataExchange;
        }

        /// <summary>
        /// These fields are assigned only inside Import, so HandleImportRule, InsertNewArchive and
        /// UpdateLocalArchive must not run before Import sets them.
        /// </summary>
        CustomArchiveAccess arcAccess;
        CustomArchiveRules arcRules;
        FormAccess formAccess;

        ArchiveCollection localArchives;
        ArchiveContentCollection listSortArchiveContents;
        ArchiveContentCollection listNonSortArchiveContents;
        /// <summary>
        /// 导入预算 数据交换
        /// 
        /// 只接收非分类档案和独有的分类档案的编码非所属单位的数据
        /// </summary>
        /// <param name="objDataExchange">数据源</param>
        public void Import(DataExchange objDataExchange)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(objDataExchange.ContentValueXML);

            // This selects only direct ArchiveContent children of the root, which matches the
            // layout Export produces.
            XmlNodeList nodeList = doc.DocumentElement.SelectNodes("ArchiveContent");
       
            ArchiveContentCollection arcscs = new ArchiveContentCollection();
            foreach (XmlNode node in nodeList)
            {
                ArchiveContent arcContent = new ArchiveContent();
                arcContent.ReadXml(node);
                arcscs.Add(arcContent);
            }

            // Malformed XML has already thrown above, before any transaction was opened.
            try
            {
                Transaction.Open();
                Transaction.Begin();

                arcAccess = new CustomArchiveAccess(GetLoginData(), Transaction);
                arcRules = new CustomArchiveRules(GetLoginData(), Transaction);
                formAccess = new FormAccess(GetLoginData(), Transaction);

                // This snapshot of local archives is taken once, before any insert, and
                // HandleImportRule tests keys against it.
                localArchives = arcAccess.GetArchives();

                listSortArchiveContents = new ArchiveContentCollection();
                listNonSortArchiveContents = new ArchiveContentCollection();

                //获取本地预算单位编码
                OrganAccess orgAccess = new OrganAccess(this.GetLoginData(), Transaction);
                Organ owner = orgAccess.GetOwnerOrgan();
                foreach (ArchiveContent arcContent in arcscs)
                {
                    if(arcContent.Archive.IsSort)
                    {
                        listSortArchiveContents.Add(arcContent);
                    }
                    else
                    {
                        // Rows to drop are collected first and removed after the loop, because
                        // removing rows from Rows while enumerating it would break the enumerator.
                        ArrayList removeDr = new ArrayList();
                        if (arcContent.Archive.HasSortArchive)
                        { 
                            foreach (ColumnDataRow dr in arcContent.ColumnData.Rows)
                            {
                                // This is a substring test: with an owner code of "0101", a value
                                // of "01" is kept and "0102" is removed; an empty value is always
                                // kept.
                                if (!owner.OrganCode.Contains(dr[5].ToString()))
                                {
                                    removeDr.Add(dr);
                                }
                            }
                        }
                        
                        foreach (ColumnDataRow dr in removeDr)
                        {
                            arcContent.ColumnData.Rows.Remove(dr);
                        }

                        listNonSortArchiveContents.Add(arcContent);
                    }          
                }

                // Every IsSort content is saved before any non-IsSort content.
                HandleImportRule(listSortArchiveContents);
                HandleImportRule(listNonSortArchiveContents);
                Transaction.Commit();
            }
            catch (Exception EX)
            {
                // The rollback undoes all inserts and updates made by this import.
                Transaction.RollBack();
                throw EX;
            }
            finally
            {
                Transaction.Close();
            }
        }

        /// <summary>
        /// 插入新档案
        /// </summary>
        private void InsertNewArchive(ArchiveContent arcContent)
        {
           
            //归属方档案来源为0
            arcContent.Archive.Source = SourceEnum.Custom;
            // The timestamp is cleared for the save, then copied back from the stored archive so
            // that the following content save carries the current value.
            arcContent.Archive.TimeStamp = "";
            arcRules.SaveArchive(arcContent.Archive);

            Archive newArchive =this.arcAccess.GetArchive(arcContent.Archive.Key);
            arcContent.Archive.TimeStamp = newArchive.TimeStamp;

            // A fresh table is built from the archive's column names; copying with ItemArray
            // requires the incoming rows to have no more values than this table has columns.
            ArchiveColumnData data = new ArchiveColumnData();
            data.BuildTable(arcContent.Archive.Columns.GetColumnNames());

            foreach (ColumnDataRow oldRow in arcContent.ColumnData.Rows)
            {
                ColumnDataRow newRow = (ColumnDataRow)data.NewRow();
                newRow.IsOwnerOrgan = false;
                newRow.Source = SourceEnum.Custom;
                newRow.ItemArray = oldRow.ItemArray;
                // The rows are added in the Added state and marked as Custom rows that are not the
                // owner organ's.
                data.Rows.Add(newRow);
            }
            arcContent.ColumnData = data;
            arcRules.SaveArchiveContent(arcContent);
            
        }

        /// <summary>
        /// 更新本地档案
        /// </summary>
        private void UpdateLocalArchive(ArchiveContent arcContent)
        {
            // The shared helper runs with SourceEnum.Custom, so an existing archive whose source
            // is not Custom gets its incoming Source set to Custom.
            ArchiveExchangeHelper helper = new ArchiveExchangeHelper(arcAccess, arcRules);
            helper.UpdateLocalArchive(arcContent, SourceEnum.Custom);
        }
        #region 导入规则

        private void HandleImportRule(ArchiveContentCollection arcContents)
        {
            foreach(ArchiveContent arcContent in arcContents)
            {
                // Keys not found in the snapshot are inserted as new archives; known keys are
                // updated in place.
                if(!localArchives.Contains(arcContent.Archive.Key))
                {
                    InsertNewArchive(arcContent);
                }
                else
                {
                    UpdateLocalArchive(arcContent);
                }
            }
        }
        #endregion
    }
}
