/*
 * Budget-form rules that mostly hand storage to BgFormAccess. For forms received from the group
 * level, they also rewrite the form's zipped XML style so its archive references point at local
 * archives. ReceiveGroupBgForm copies and converts the BG_GroupForm table, saves it as local forms
 * and as group forms, then refreshes each form's body, all through one shared SqlCommand. The two
 * ConvertStyle overloads perform the same rewrite: one works over the caller's SqlCommand, and the
 * other over the account connection string for GetGroupStyle. Other members unpack transferred
 * form XML into a DataSet, reject parent-and-child archive selections, and build fixed-width form
 * codes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SELSARO.U8.Budget.Access;
using System.Data;
using SELSARO.U8.Budget.Common.Data;
using System.Data.SqlClient;
using System.Xml;

namespace SELSARO.U8.Budget.Rules
{
    public class BgFormRules : RulesBase
    {
        public BgFormRules(string AccountSqlConnectionString)
            : base(AccountSqlConnectionString)   
        {

        }
        /// <summary>
        /// 检查Bg_FormSort中更新的数据是否已存在。
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool CheckCode(BgFormData dt)
        {
            return true;
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="dt"></param>
        public bool BgFormSave(DataTable dt)
        {
            // Creates a fresh BgFormAccess for each call and returns its save result unchanged.
            BgFormAccess bfa = new BgFormAccess(AccountSqlConnectionString);
            return bfa.BgFormSave(dt);
        }
        public void BgFormSave(DataTable dt, SqlCommand sqlComm)
        {
            // An empty table is a no-op, which also keeps Rows[0] below from being read when there
            // are no rows.
            if (dt.Rows.Count < 1)
            {
                return;
            }
            BgFormAccess bfa = new BgFormAccess(AccountSqlConnectionString);
            // Only the first row's RowState picks the mode: if it is Added the whole table is
            // passed with true, otherwise with false, so all rows are treated alike. The save runs
            // on the caller's SqlCommand rather than a new connection.
            if (dt.Rows[0].RowState == DataRowState.Added)
            {
                bfa.BgFormSave(dt, sqlComm, true);
            }
            else
            {
                bfa.BgFormSave(dt, sqlComm, false);
            }
        }
        /// <summary>
        /// 显示在预制列表中
        /// </summary>
        /// <returns></returns>
        public BgFormHeadData BgFormListForDownLoad()
        {
            BgFormAccess bfa = new BgFormAccess(AccountSqlConnectionString);
            // Returns the head data from BgFormList called with the fixed argument 1.
            return bfa.BgFormList(1);
        }
        /// <summary>
        /// 在下载集团预算表时根据情况更新本地预算表
        /// 1.不存在则新建
        /// 2.存在且未审核则更新
        /// 3.存在但已经审核则,1.版本号增加则更新,2.版本号未增加则仍不下载
        /// </summary>
        /// <param name="ds"></param>
        public void ReceiveGroupBgForm(DataSet ds, SqlCommand sqlComm)
        {
            // A data set with fewer than two tables is ignored without error. Otherwise it must
            // hold a table named BG_GroupForm, which is read by name below.
            if (ds.Tables.Count < 2)
            {
                return;
            }
            //set form source=0 and iState=1 and style transform
            DataTable bg_groupforms = ConvertGroupForm(ds.Tables["BG_GroupForm"], sqlComm);
            // Each save below uses the caller's sqlComm, so all writes go through the same command
            // and its connection.
            BgFormAccess bfa = new BgFormAccess(AccountSqlConnectionString);
            //集团预算表设在预算表中
            bfa.BgFormSave(bg_groupforms, sqlComm);
            //集团预算表设置到BG_GroupForm
            bfa.GroupBgFormSave(ds, sqlComm);
            // After both saves, each converted form has its style unzipped and turned into a
            // temporary body table for its cFormCode. UpdateBgForms then applies that table with
            // the fixed argument "1".
            foreach (DataRow dr in bg_groupforms.Rows)
            {
                //deal with all bgform's modelcode do not exists or state2
                DataTable tmpBgForms = new BgFormHeadData().GetTmpBgBody(BgFormHeadData.DoUnZip(dr["cStyle"].ToString()), dr["cFormCode"].ToString());
                bfa.UpdateBgForms(tmpBgForms, "1", dr["cFormCode"].ToString(), sqlComm);
            }

        }
        /// <summary>
        /// Returns a copy of dt in which every row is marked as a local preset form: iSource 0,
        /// cAudit cleared and iState 1. Each row's cStyle is unzipped, passed through ConvertStyle
        /// and zipped again. A ConvertStyle exception, such as a missing archive mapping, escapes
        /// before anything is saved.
        /// </summary>
        private DataTable ConvertGroupForm(DataTable dt, SqlCommand sqlComm)
        {
            // DataTable.Copy clones both structure and rows, so the caller's table is left
            // untouched.
            DataTable r = dt.Copy();
            string strstyle;
            //set source=0 state=1
            foreach (DataRow dr in r.Rows)
            {
                dr["iSource"] = 0;
                dr["cAudit"] = "";
                dr["iState"] = 1;
                //convert style
                strstyle = BgFormHeadData.DoUnZip(dr["cStyle"].ToString());
                strstyle = ConvertStyle(strstyle, sqlComm);
                dr["cStyle"] = BgFormHeadData.DoZip(strstyle);
            }
            return r;
        }

        /// <summary>
        /// Rewrites a form style XML from group archives to local ones, looking archives up through
        /// the caller's sqlComm. The first node is treated as the root: its Dept attribute gets a
        /// fixed blank pair and source is set to 0, so both attributes must exist. Its
        /// grandchildren are then scanned, and Archive and Group nodes are expanded in place while
        /// other nodes stay as they are.
        /// </summary>
        private string ConvertStyle(string strXml, SqlCommand sqlComm)
        {
            XmlDocument x = new XmlDocument();
            x.LoadXml(strXml);
            XmlNode xn = x.FirstChild;
            //转换部门编码
            xn.Attributes["Dept"].Value = "    ,     ";
            //来源为预制表
            xn.Attributes["source"].Value = "0";
            XmlNode _xn;
            // ArchiveAccess is bound to sqlComm, so the lookups run on the same command as the
            // saves in ReceiveGroupBgForm.
            ArchiveAccess archiveAccess = new ArchiveAccess(sqlComm);
            #region convert the DataSource key and code in style
            //转换档案所在sql sever中的key值
            for (int i = 0; i < xn.ChildNodes.Count; i++)
            {
                for (int j = 0; j < xn.ChildNodes[i].ChildNodes.Count; j++)
                {
                    if (xn.ChildNodes[i].ChildNodes[j].Name == "Archive")
                    {
                        // Custom archives are kept unchanged. For other archives, each item is
                        // matched to local rows using the Archive node's first attribute as
                        // archive key and the item's first attribute as value.
                        if (!archiveAccess.GetArchive(xn.ChildNodes[i].ChildNodes[j].Attributes[0].Value).IsCustom)
                        {
                            //sArckey1 id
                            string sArckey1 = xn.ChildNodes[i].ChildNodes[j].Attributes[0].Value;
                            // The k--, k++ pair leaves k unchanged, so the index moves only by the
                            // jump past inserted clones and by removing the current item. Example:
                            // an item at k has 2 matching rows, so 2 clones go in front and the
                            // item sits at k+2. k then becomes k+2, the item is removed, and k+2
                            // now holds the next original item. With no rows, the item is simply
                            // removed and k already points at the next one.
                            for (int k = 0; k < xn.ChildNodes[i].ChildNodes[j].ChildNodes.Count; k--, k++)
                            {
                                _xn = xn.ChildNodes[i].ChildNodes[j].ChildNodes[k];
                                DataTable dtArchive = archiveAccess.GetChildArchiveData(sArckey1, _xn.Attributes[0].Value);
                                // When rows are found, the Archive node's key and name are
                                // overwritten from the first row. Later lookups in this node,
                                // including the attribute fill below, therefore use the local
                                // archive.
                                if (dtArchive.Rows.Count >= 1)
                                {
                                    //档案在目的sql中存在，更改档案id和档案名称
                                    #region change archive id and name
                                    xn.ChildNodes[i].ChildNodes[j].Attributes[0].Value = dtArchive.Rows[0]["sArcKey"].ToString();
                                    xn.ChildNodes[i].ChildNodes[j].Attributes[1].Value = archiveAccess.GetArchive(dtArchive.Rows[0]["sArcKey"].ToString()).Name;
                                    #endregion
                                    //change the child
                                    #region change the child
                                    foreach (DataRow dr in dtArchive.Rows)
                                    {
                                        // Each matching row yields one deep clone of the item,
                                        // inserted before the original item, so the clones keep
                                        // the order of the rows.
                                        XmlNode _xcn = _xn.Clone();

                                        #region change the archiveitemkey to the new value archiveitemcode
                                        // The first attribute becomes the row's code. Every
                                        // further attribute is treated as a column name of the
                                        // archive and filled with that column's value for this
                                        // code.
                                        _xcn.Attributes[0].Value = dr["code"].ToString();
                                        #endregion

                                        //change the child mem to value
                                        #region change the child mem to value
                                        for (int l = 1; l < _xcn.Attributes.Count; l++)
                                        {
                                            
                                            string[] columnNames = new string[1] { _xcn.Attributes[l].Name };
                                            string[] columnValues = new string[1] { dr["code"].ToString() };
                                            // Reads Rows[0] of the first result table, so a code
                                            // with no column data throws here. Each attribute
                                            // costs a separate GetArchive and GetArchiveColumnData
                                            // call.
                                            string _value = archiveAccess.GetArchive(xn.ChildNodes[i].ChildNodes[j].Attributes[0].Value).
                                                GetArchiveColumnData(columnNames, columnValues, false).Tables[0].Rows[0][_xcn.Attributes[l].Name].ToString();
                                            // Boolean text in the casings True, true and TRUE is
                                            // replaced, so a stored True shows as 是 and False as
                                            // 否. The replacement works by substring across the
                                            // whole value.
                                            _value = _value.Replace("True", "是");
                                            _value = _value.Replace("False", "否");
                                            _value = _value.Replace("true", "是");
                                            _value = _value.Replace("false", "否");
                                            _value = _value.Replace("TRUE", "是");
                                            _value = _value.Replace("FALSE", "否");
                                            _xcn.Attributes[l].Value = _value;
                                        }
                                        #endregion
                                        _xn.ParentNode.InsertBefore(_xcn, _xn);
                                    }
                                    #endregion
                                    //end of change the child
                                    k = k + dtArchive.Rows.Count;

                                }
                                //remove the nonexists archive node
                                _xn.ParentNode.RemoveChild(_xn);
                            }

                        }
                        //if the node has no child
                        if (xn.ChildNodes[i].ChildNodes[j].ChildNodes.Count < 1)
                        {
                            // An Archive node left with no items aborts the whole conversion,
                            // whether it started empty or none of its items matched a local
                            // archive. A custom Archive node fails here only if it had no items to
                            // begin with.
                            throw new Exception("获取档案对照失败！\n请先设置档案对照！");
                        }

                    }
                    // Checked on the same index j after the Archive branch. The Archive branch
                    // never renames its node, so at most one branch runs for a node.
                    if (xn.ChildNodes[i].ChildNodes[j].Name == "Group")
                    {
                        // A Group node holds one child per dimension: the first attribute is an
                        // item code and the second the archive key. The node is replaced by one
                        // copy for each combination of local items matching its dimensions.
                        XmlNode xnfirstchild = xn.ChildNodes[i].ChildNodes[j];
                        // deal with the dims
                        System.Collections.Stack archivestack = new System.Collections.Stack();
                        bool allexists = true;
                        // Collects each dimension's matching rows in child order. A custom archive
                        // contributes an empty DataTable with no rows.
                        for (int k = 0; k < xnfirstchild.ChildNodes.Count; k++)
                        {
                            DataTable dtArchive = new DataTable();
                            _xn = xnfirstchild.ChildNodes[k];
                            if (!archiveAccess.GetArchive(_xn.Attributes[1].Value).IsCustom)
                            {
                                dtArchive = archiveAccess.GetChildArchiveData(_xn.Attributes[1].Value, _xn.Attributes[0].Value);
                            }
                            if (dtArchive.Rows.Count < 0)
                            {
                                allexists = false;
                                break;
                            }
                            archivestack.Push(dtArchive);
                        }
                        if (allexists)
                        {
                            // Stack.ToArray lists the most recently pushed table first. The last
                            // element is therefore the first dimension's table, Length-2 the
                            // second and Length-3 the third, which keeps currdt, currdt1 and
                            // currdt2 aligned with child nodes 0, 1 and 2.
                            object[] dtArchives = archivestack.ToArray();
                            // Builds the cartesian product over up to three dimensions, nesting
                            // only as deep as there are dimensions; children past the third keep
                            // their original values in every copy. Example: 2 rows in the first
                            // dimension and 3 in the second give 6 copies. A dimension with no
                            // rows yields no copies at all.
                            DataTable currdt = (DataTable)dtArchives[dtArchives.Length - 1];
                            
                            // for each archive last one
                            foreach (DataRow dr in currdt.Rows)
                            {
                                #region
                                // _xcn is a reusable template whose children are overwritten for
                                // each combination. A further Clone is inserted each time, so
                                // earlier copies keep their own values.
                                XmlNode _xcn = xnfirstchild.Clone();
                                _xcn.ChildNodes[0].Attributes[0].Value = dr["code"].ToString();
                                _xcn.ChildNodes[0].Attributes[1].Value = dr["sArcKey"].ToString();
                                if (dtArchives.Length > 1)
                                {
                                    DataTable currdt1 = (DataTable)dtArchives[dtArchives.Length - 2];
                                    foreach (DataRow dr1 in currdt1.Rows)
                                    {
                                        _xcn.ChildNodes[1].Attributes[0].Value = dr1["code"].ToString();
                                        _xcn.ChildNodes[1].Attributes[1].Value = dr1["sArcKey"].ToString();
                                        if (dtArchives.Length > 2)
                                        {
                                            DataTable currdt2 = (DataTable)dtArchives[dtArchives.Length - 3];
                                            foreach (DataRow dr2 in currdt2.Rows)
                                            {
                                                _xcn.ChildNodes[2].Attributes[0].Value = dr2["code"].ToString();
                                                _xcn.ChildNodes[2].Attributes[1].Value = dr2["sArcKey"].ToString();
                                                xnfirstchild.ParentNode.InsertBefore(_xcn.Clone(), xnfirstchild);
                                                // j counts every copy inserted before the Group
                                                // node, so it keeps tracking the Group node's
                                                // shifting index.
                                                j++;
                                            }
                                        }
                                        else
                                        {
                                            xnfirstchild.ParentNode.InsertBefore(_xcn.Clone(), xnfirstchild);
                                            j++;
                                        }
                                    }
                                }
                                else
                                {
                                    xnfirstchild.ParentNode.InsertBefore(_xcn.Clone(), xnfirstchild);
                                    j++;
                                }
                                #endregion
                            }
                        }

                        //remove node
                        xnfirstchild.ParentNode.RemoveChild(xnfirstchild);
                        // With the original Group node removed, j points at the next sibling.
                        // Stepping back one lets the loop's j++ land on that sibling instead of
                        // skipping it. Example: a Group at 3 with 4 copies makes j 7, and after
                        // removal the next sibling sits at 7. j-- gives 6, and j++ brings it back
                        // to 7.
                        j--;


                    }
                }
            }
            #endregion
            // Only the root node's markup is returned, and the caller zips it again or uses it as
            // is.
            return xn.OuterXml;
        }
        /// <summary>
        /// 格式转换
        /// 集团表中的档案为集团档案，需要转换为下级单位的档案
        /// </summary>
        /// <param name="strXml"></param>
        /// <returns></returns>
        private string ConvertStyle(string strXml)
        {
            // Performs the same rewrite as the overload taking a SqlCommand. Here archive lookups
            // go through a new ArchiveAccess on the account connection string, and GetGroupStyle
            // uses this overload.
            XmlDocument x = new XmlDocument();
            x.LoadXml(strXml);
            XmlNode xn = x.FirstChild;
            //转换部门编码
            xn.Attributes["Dept"].Value = "    ,     ";
            //来源为预制表
            xn.Attributes["source"].Value = "0";
            XmlNode _xn;
            ArchiveAccess archiveAccess = new ArchiveAccess(AccountSqlConnectionString);
            #region convert the DataSource key and code in style
            //转换档案所在sql sever中的key值
            for (int i = 0; i < xn.ChildNodes.Count; i++)
            {
                for (int j = 0; j < xn.ChildNodes[i].ChildNodes.Count; j++)
                {
                    if (xn.ChildNodes[i].ChildNodes[j].Name == "Archive")
                    {
                        if (!archiveAccess.GetArchive(xn.ChildNodes[i].ChildNodes[j].Attributes[0].Value).IsCustom)
                        {
                            //sArckey1 id
                            string sArckey1 = xn.ChildNodes[i].ChildNodes[j].Attributes[0].Value;
                            // Uses the same index handling as the SqlCommand overload: k advances
                            // only by the jump past inserted clones and by removing the current
                            // item.
                            for (int k = 0; k < xn.ChildNodes[i].ChildNodes[j].ChildNodes.Count; k--, k++)
                            {
                                _xn = xn.ChildNodes[i].ChildNodes[j].ChildNodes[k];
                                DataTable dtArchive = archiveAccess.GetChildArchiveData(sArckey1, _xn.Attributes[0].Value);
                                if (dtArchive.Rows.Count >= 1)
                                {
                                    //档案在目的sql中存在，更改档案id和档案名称
                                    #region change archive id and name
                                    xn.ChildNodes[i].ChildNodes[j].Attributes[0].Value = dtArchive.Rows[0]["sArcKey"].ToString();
                                    xn.ChildNodes[i].ChildNodes[j].Attributes[1].Value = archiveAccess.GetArchive(dtArchive.Rows[0]["sArcKey"].ToString()).Name;
                                    #endregion
                                    //change the child
                                    #region change the child
                                    foreach (DataRow dr in dtArchive.Rows)
                                    {
                                        XmlNode _xcn = _xn.Clone();

                                        #region change the archiveitemkey to the new value archiveitemcode
                                        _xcn.Attributes[0].Value = dr["code"].ToString();
                                        #endregion

                                        //change the child mem to value
                                        #region change the child mem to value
                                        for (int l = 1; l < _xcn.Attributes.Count; l++)
                                        {
                                            string[] columnNames = new string[1] { _xcn.Attributes[l].Name };
                                            string[] columnValues = new string[1] { dr["code"].ToString() };
                                            // Reads column data against the Archive node's key,
                                            // which has already been rewritten to the local
                                            // sArcKey above.
                                            string _value = archiveAccess.GetArchive(xn.ChildNodes[i].ChildNodes[j].Attributes[0].Value).
                                                GetArchiveColumnData(columnNames, columnValues, false).Tables[0].Rows[0][_xcn.Attributes[l].Name].ToString();
                                            _value = _value.Replace("True", "是");
                                            _value = _value.Replace("False", "否");
                                            _value = _value.Replace("true", "是");
                                            _value = _value.Replace("false", "否");
                                            _value = _value.Replace("TRUE", "是");
                                            _value = _value.Replace("FALSE", "否");
                                            _xcn.Attributes[l].Value = _value;
                                        }
                                        #endregion
                                        _xn.ParentNode.InsertBefore(_xcn, _xn);
                                    }
                                    #endregion
                                    //end of change the child
                                    k = k + dtArchive.Rows.Count;

                                }
                                //remove the nonexists archive node
                                _xn.ParentNode.RemoveChild(_xn);
                            }

                        }
                        //if the node has no child
                        if (xn.ChildNodes[i].ChildNodes[j].ChildNodes.Count < 1)
                        {
                            // Throws when the Archive node has no items left, as in the other
                            // overload.
                            throw new Exception("获取档案对照失败！\n请先设置档案对照！");
                        }

                    }
                    if (xn.ChildNodes[i].ChildNodes[j].Name == "Group")
                    {
                        XmlNode xnfirstchild = xn.ChildNodes[i].ChildNodes[j];
                        // deal with the dims
                        System.Collections.Stack archivestack = new System.Collections.Stack();
                        bool allexists = true;
                        for (int k = 0; k < xnfirstchild.ChildNodes.Count; k++)
                        {
                            DataTable dtArchive = new DataTable();
                            _xn = xnfirstchild.ChildNodes[k];
                            if (!archiveAccess.GetArchive(_xn.Attributes[1].Value).IsCustom)
                            {
                                dtArchive = archiveAccess.GetChildArchiveData(_xn.Attributes[1].Value, _xn.Attributes[0].Value);
                            }
                            if (dtArchive.Rows.Count < 0)
                            {
                                allexists = false;
                                break;
                            }
                            archivestack.Push(dtArchive);
                        }
                        if (allexists)
                        {
                            object[] dtArchives = archivestack.ToArray();
                            DataTable currdt = (DataTable)dtArchives[dtArchives.Length - 1];

                            // for each archive last one
                            foreach (DataRow dr in currdt.Rows)
                            {
                                #region
                                XmlNode _xcn = xnfirstchild.Clone();
                                _xcn.ChildNodes[0].Attributes[0].Value = dr["code"].ToString();
                                _xcn.ChildNodes[0].Attributes[1].Value = dr["sArcKey"].ToString();
                                if (dtArchives.Length > 1)
                                {
                                    DataTable currdt1 = (DataTable)dtArchives[dtArchives.Length - 2];
                                    foreach (DataRow dr1 in currdt1.Rows)
                                    {
                                        _xcn.ChildNodes[1].Attributes[0].Value = dr1["code"].ToString();
                                        _xcn.ChildNodes[1].Attributes[1].Value = dr1["sArcKey"].ToString();
                                        if (dtArchives.Length > 2)
                                        {
                                            DataTable currdt2 = (DataTable)dtArchives[dtArchives.Length - 3];
                                            foreach (DataRow dr2 in currdt2.Rows)
                                            {
                                                _xcn.ChildNodes[2].Attributes[0].Value = dr2["code"].ToString();
                                                _xcn.ChildNodes[2].Attributes[1].Value = dr2["sArcKey"].ToString();
                                                xnfirstchild.ParentNode.InsertBefore(_xcn.Clone(), xnfirstchild);
                                                j++;
                                            }
                                        }
                                        else
                                        {
                                            xnfirstchild.ParentNode.InsertBefore(_xcn.Clone(), xnfirstchild);
                                            j++;
                                        }
                                    }
                                }
                                else
                                {
                                    xnfirstchild.ParentNode.InsertBefore(_xcn.Clone(), xnfirstchild);
                                    j++;
                                }
                                #endregion
                            }
                        }

                        //remove node
                        xnfirstchild.ParentNode.RemoveChild(xnfirstchild);
                        // Steps back over the removed Group node so the loop's increment lands on
                        // the next sibling.
                        j--;


                    }
                }
            }
            #endregion
            return xn.OuterXml;
        }
        public bool SetFormState(string strID, string strXml, DataTable dt, bool bAudit, string strUser, int iType)
        {
            // Forwards all arguments unchanged to BgFormAccess.SetFormState and returns its
            // result.
            BgFormAccess bfa = new BgFormAccess(AccountSqlConnectionString);
            return bfa.SetFormState(strID, strXml, dt, bAudit, strUser, iType);

        }
        /// <summary>
        /// 封装转换为将预算表数据以XML传输
        /// </summary>
        /// <param name="strXml"></param>
        /// <returns></returns>
        public DataSet ConvertAnalyseData(string strXml)
        {
            // Expects a root element with an id attribute. Its first child's inner XML is the
            // zipped head and its second child's is the zipped body; both are unzipped and parsed
            // into tables.
            XmlDocument xmlDoc = new XmlDocument();
            string strhead;
            string strbody;
            string strID;
            xmlDoc.LoadXml(strXml);
            XmlNode rootNode = xmlDoc.FirstChild;
            strID = rootNode.Attributes["id"].Value;
            strhead = BgFormHeadData.DoUnZip(rootNode.ChildNodes[0].InnerXml);
            strbody = BgFormHeadData.DoUnZip(rootNode.ChildNodes[1].InnerXml);
            BgFormHeadData rdte = new BgFormHeadData();
            DataTable HeadData = rdte.GetBgFormHeadData(strhead, true);
            BgFormBodyData rdsc = new BgFormBodyData();
            // The body is parsed with the root id, an empty string and a one-slot string array
            // whose element is null.
            DataTable BodyData = rdsc.GetBgFormBodyData(strbody, strID, "", new string[1]);
            
            // Copies of the head and body go into the result as tables named BgForm and BgForms,
            // the names a reader of this set must use.
            DataSet cltQuery = new DataSet();
            
            DataTable BgForms = new DataTable();
            BgForms = HeadData.Copy();
            BgForms.TableName = "BgForm";
            cltQuery.Tables.Add(BgForms);
            DataTable TempBg = new DataTable();
            TempBg = BodyData.Copy();
            TempBg.TableName = "BgForms";
            cltQuery.Tables.Add(TempBg);

            return cltQuery;
        }
        /// <summary>
        /// 根据预算表的修改更改档案的的SortCode并关联到此预算表
        /// </summary>
        /// <param name="dt"></param>
        public void CheckArchive(DataTable dt)
        {
            // For every row and each caliber slot 1 to 3, rejects the table if a sort-type archive
            // code is chosen together with a code beneath it. Example: rows with cCaliberCode1
            // values 01 and 0101 under a sort archive throw, because 0101 matches 01* and differs
            // from 01.
            ArchiveAccess archiveAccess = new ArchiveAccess(AccountSqlConnectionString);
            foreach (DataRow dr in dt.Rows)
            {
                for (int j = 1; j < 4; j++)
                {
                    // Convert.ToString(j, 10) yields "1", "2" or "3", which selects the
                    // cCaliberKeyN and cCaliberCodeN column pair.
                    string strCode = Convert.ToString(j, 10);
                    if (dr["cCaliberKey" + strCode].ToString() != "")
                    {
                        if (archiveAccess.GetArchive(dr["cCaliberKey" + strCode].ToString()).IsSort)
                        {
                            // The check is skipped when the key is exactly two characters long and
                            // the code contains @.
                            if (!(dr["cCaliberKey" + strCode].ToString().Length == 2 &&
                                dr["cCaliberCode" + strCode].ToString().IndexOf("@") > -1))
                            {
                                // Uses DataTable.Select filter syntax, in which * is the LIKE
                                // wildcard. The row's own code is excluded by the <> condition.
                                if (dt.Select("cCaliberCode" + strCode + " like '" +
                                    dr["cCaliberCode" + strCode].ToString() + "*' and cCaliberCode" + strCode +
                                    " <> '" + dr["cCaliberCode" + strCode].ToString() + "'").Length > 0)
                                {
                                    //这里只判断了当档案有选择上下级或复合档案直接选择上下级档案才该错误，比如辅助核算选择了A部门，核算类型是A部门及其下级
                                    //,这里将报出此错误，这不是用户预期的
                                    throw new Exception("预算输入表中档案不能同时选择上下级，请到[档案组合]中修改！");
                                }
                            }
                        }

                    }
                }
            }

        }

        /// <summary>
        /// 取得组合预算表的样式
        /// </summary>
        /// <param name="strID"></param>
        /// <returns></returns>
        public string GetGroupStyle(string strID)
        {
            // Returns an empty string when no group form has this ID. Otherwise the first row's
            // cStyle is unzipped, converted to local archives, and the converted XML is returned
            // unzipped.
            BgFormAccess bfa = new BgFormAccess(AccountSqlConnectionString);
            if (bfa.GetGroupBgFormByID(strID).Rows.Count < 1)
            {
                return "";
            }
            string strstyle = BgFormHeadData.DoUnZip(bfa.GetGroupBgFormByID(strID).Rows[0]["cStyle"].ToString());
            return ConvertStyle(strstyle);
        }

        /// <summary>
        /// 以"10"开头，预算表ID右补下划线至10位
        /// </summary>
        /// <param name="strID"></param>
        /// <returns></returns>
        public string GetEAFormCode(string strID)
        {
            // The result is "10", then the ID, then underscores so that the ID and its padding
            // fill 10 bytes in GB2312. Example: ID AB is 2 bytes, giving 10AB plus 8 underscores.
            // A Chinese character counts 2 bytes, so 预算 leaves 6 underscores.
            string strCode = "10"; //固定取值为"10"
            int ilen;
            // Length is measured in GB2312 bytes, not in characters.
            byte[] b = System.Text.Encoding.GetEncoding("GB2312").GetBytes(strID);
            ilen = b.Length;
            // More than 10 bytes throws. Exactly 10 gives no padding, since Substring(0, 0) is
            // empty.
            if (ilen > 10)
                throw new Exception("预算表编码长度错误！");
            strCode = strCode + strID + "__________".Substring(0, 10 - ilen);
            return strCode;
        }
    }
}
