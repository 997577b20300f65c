/*
 * Reads, saves and checks the import settings that users keep in wa_prxmlimporter, each query
 * limited to the table code given at construction. GetXmlList loads one user's settings of one
 * type as rows keyed by ckey and marked as stored. SaveXmlList carries out a setting's pending
 * Operate and then clears it. CheckDescIsRepeat counts settings with the same description. Each
 * call goes straight through DASrv and does not share a transaction with the others.
 */
using System;
using System.Data;
using EVVOLIN.HR.PR.Model;

namespace EVVOLIN.HR.PR.DAL
{
    /// <summary>The import settings users keep for a table (wa_prxmlimporter: ckey, cuser_id, ctablecode, itype, cdesc, cxml).</summary>
    public class DAXmlImporter
    {
        /// <summary>
        /// The table code that every query here filters on; the insert in SaveXmlList takes the
        /// setting's own TableKey instead.
        /// </summary>
        private readonly string _tableCode;

        public DAXmlImporter(string tableCode)
        {
            _tableCode = tableCode;
        }

        /// <summary>The settings of a user and type for the table (ckey, cdesc, cxml).</summary>
        public PRTableData GetXmlList(string userID, int type)
        {
            PRTableData td = new PRTableData("ckey");
            foreach (DataRow row in DASrv.Get("select ckey, cdesc, cxml from wa_prxmlimporter where cuser_id = @p0 and ctablecode = @p1 and itype = @p2 order by cdesc", userID, _tableCode, type).Rows)
            {
                PRRowData rd = new PRRowData();
                // Every column is copied as text, so a null column becomes "" because
                // Convert.ToString of DBNull gives an empty string.
                foreach (DataColumn column in row.Table.Columns)
                    rd[column.ColumnName] = Convert.ToString(row[column]);
                rd.Key = (string)rd["ckey"];
                // Marks the row as already stored, unlike rows added on the screen.
                rd.ExistInBase = true;
                td.Add(rd);
            }
            return td;
        }

        public Result SaveXmlList(XmlImporter imp)
        {
            Result result = new Result();
            try
            {
                switch (imp.Operate)
                {
                    case OperateType.Add:
                        DASrv.Run("insert into wa_prxmlimporter (ckey, cuser_id, ctablecode, itype, cdesc, cxml) values (@p0, @p1, @p2, @p3, @p4, @p5)", imp.Key, imp.UserID, imp.TableKey, imp.Type, imp.Desc, imp.Xml);
                        break;
                    // Only the description and the XML change; the user, table and type stay as
                    // they were inserted.
                    case OperateType.Modify:
                        DASrv.Run("update wa_prxmlimporter set cdesc = @p1, cxml = @p2 where ckey = @p0", imp.Key, imp.Desc, imp.Xml);
                        break;
                    case OperateType.Delete:
                        DASrv.Run("delete from wa_prxmlimporter where ckey = @p0", imp.Key);
                        break;
                }
                // Reached only when no exception was thrown, so a failed save keeps its Operate;
                // states other than Add, Modify and Delete run nothing, yet are still reset and
                // reported as a success.
                imp.Operate = OperateType.None;
                result.Success = true;
            }
            catch (Exception e)
            {
                result.ExceptionMsg = "保存导入设置 SaveXmlList " + e.Message;
            }
            return result;
        }

        /// <summary>True when the user has no setting of the type for the table with the description.</summary>
        public bool CheckDescIsRepeat(string sDesc, string userID, int type)
        {
            return Convert.ToInt32(DASrv.Value("select count(*) from wa_prxmlimporter where cdesc = @p0 and cuser_id = @p1 and ctablecode = @p2 and itype = @p3", sDesc, userID, _tableCode, type)) == 0;
        }
    }
}
