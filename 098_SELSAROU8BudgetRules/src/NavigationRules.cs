/*
 * Orders a budget version's forms for the navigation list and shows the dependency relations
 * between forms as an XML tree. GetNavigationList reads the state rows and takes the relations and
 * the normal and multi forms from GetFormRelationAndForm. It sorts the form codes so that the left
 * form of each relation comes before its right form, numbers the rows and puts resource text in
 * place of the state codes. It then drops the rows for organs the user may not work on.
 * GetTableOrder turns the relation rows into a Root of Layer nodes. The GetNav methods rebuild
 * that tree through GetTableOrderDom on every call and query it with the XPath helpers.
 */
namespace SELSARO.U8.Budget.Rules
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.SqlClient;
    using System.Xml;
    using SELSARO.U8.Budget.Access;
    using SELSARO.U8.Budget.BO;
    using SELSARO.U8.Budget.BO.MakingData;
    using SELSARO.U8.Budget.SystemFramework;
    using SELSARO.U8.Budget.SystemFramework.Resources;
    using SELSARO.U8.Budget.SystemFramework.Utility;

    public class NavigationRules : RulesBase
    {
        /// <summary>
        /// Shares the caller's transaction wrapper; the public constructor passes none.
        /// </summary>
        internal NavigationRules(LoginData objLogin, TransactionWrapper transaction) : base(objLogin, transaction)
        {
        }

        public NavigationRules(LoginData objLogin) : base(objLogin, null)
        {
        }

        /// <summary>
        /// Returns the version's state rows with iFormOrder set to each form's place in dependency
        /// order and iState replaced by display text; callers read the order through
        /// BG_State.DefaultView.
        /// </summary>
        public StateData GetNavigationList(string versionCode)
        {
            StateData stateList;

            using (MakingAccess access = new MakingAccess(base.GetLoginData(), null))
            {
                //先检查预算表是否已经定义
                stateList = access.TableStateListAll(versionCode);
                // With no rows for the version, the list comes back as read: no ordering, no state
                // text and no organ filtering.
                if (stateList.BG_State.Rows.Count == 0)
                    return stateList;
            }

            //编制表的顺序是依公式的依赖关系排序的
            object[] result = GetFormRelationAndForm();

            DataTable formRelation = (DataTable)result[0];
            FormCollection bgForms = (FormCollection)result[1];

            // The list starts from every normal and multi form code, not only those with state
            // rows, so positions are counted over all forms.
            ArrayList tableOrder = new ArrayList();
            for (int index = 0; index < bgForms.Count; index++)
            {
                tableOrder.Add(bgForms[index].Code);
            }

            // Codes are first sorted with the default comparer, so forms that no relation moves
            // keep that sorted order.
            tableOrder.Sort();
            //根据表关系排序
            bool moved = true;
            // pass <= n*n allows n*n+1 passes; with 4 forms that is at most 17 passes.
            for (int pass = 0; moved && pass <= tableOrder.Count * tableOrder.Count; pass++)
            {
                moved = false;
                for (int index = 0; index < formRelation.Rows.Count; index++)
                {
                    object source = formRelation.Rows[index]["cLeftFormCode"];   //前一个表
                    object dec = formRelation.Rows[index]["cRightFormCode"];    //后一个表
                    // IndexOf matches the cell values by Equals; a left code missing from the list
                    // gives -1 and is also skipped.
                    int sindex = tableOrder.IndexOf(source);
                    int dindex = tableOrder.IndexOf(dec);
                    // Passes over the relation rows repeat until none moves a form. A left form
                    // standing after its right form is moved to just before it. For example, with
                    // order A,B,C and relations C before B and B before A, this gives C,B,A.
                    // Cyclic relations stop after a bounded number of passes. A right code missing
                    // from the form list is skipped.
                    if (dindex >= 0 && sindex > dindex) //交换两个表的位置，这样可以先计算前一个表，再计算后一个表
                    {
                        // Because sindex > dindex, removing at sindex leaves dindex unchanged;
                        // with order A,B,C and C before A this gives C,A,B.
                        object obj = tableOrder[sindex];
                        tableOrder.RemoveAt(sindex);
                        tableOrder.Insert(dindex, obj);
                        moved = true;
                    }
                }
            }

            for (int index = 0; index < tableOrder.Count; index++)
            {
                // Every state row for the code at position index gets index + 1, so the third code
                // in the list gives 3; rows whose form code is not in the list keep the iFormOrder
                // they had.
                DataRow[] drList = stateList.BG_State.Select("cFormCode='" + tableOrder[index].ToString() + "'");
                for (int row = 0; row < drList.Length; row++)
                {
                    drList[row]["iFormOrder"] = index + 1;
                    // A state outside these five cases keeps its original iState value.
                    BGEnum.FormStatusEnum state = BGEnum.ToFormStatus(drList[row]["iState"]);
                    switch (state)
                    {
                        case BGEnum.FormStatusEnum.notSele:
                            drList[row]["iState"] = BudgetResMgr.GetResString("Making.FormState0");
                            break;
                        case BGEnum.FormStatusEnum.NotSubmitAudit:
                            drList[row]["iState"] = BudgetResMgr.GetResString("Making.FormState1");
                            break;
                        case BGEnum.FormStatusEnum.SubmitedAudit:
                            drList[row]["iState"] = BudgetResMgr.GetResString("Making.FormState2");
                            break;
                        case BGEnum.FormStatusEnum.AuditEnd:
                            drList[row]["iState"] = BudgetResMgr.GetResString("Making.FormState3");
                            break;
                        case BGEnum.FormStatusEnum.SubmitedAuditOP:
                            drList[row]["iState"] = BudgetResMgr.GetResString("Making.FormState4");
                            break;
                    }
                }
            }

            // Only the default view is sorted; BG_State.Rows stays in the order it was read.
            stateList.BG_State.DefaultView.Sort = "iFormOrder";
            // Filtering runs after numbering, so the rows that remain can have gaps in iFormOrder.
            FilterOrganAuthToNavList(stateList);

            return stateList;

        }


        /// <summary>
        /// Returns the tree from GetTableOrder as XML text; initTableOrder returns this string.
        /// </summary>
        public string GetTableOrderString(DataSet ds, FormCollection bgFormHeadData)
        {
            return GetTableOrder(ds, bgFormHeadData).OuterXml;
        }

        /// <summary>
        /// Reads relation rows from ds.Tables[0]. For rows (A,B), (A,C) and (B,C), Root gets a
        /// Layer with code A holding two Layer children, source A/dec B and source A/dec C, and a
        /// Layer with code B holding source B/dec C.
        /// </summary>
        public XmlDocument GetTableOrder(DataSet ds, FormCollection bgFormHeadData)
        {
            int index;
            string dec, source;
            string formCodePrefix = "";
            string CHILDREN = "Layer";
            Hashtable treeNodes = new Hashtable();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<Root/>");
            XmlNode rootNode = doc.DocumentElement;

            //构造预算表的树型的结构图，根据上下级关系，找出每条预算表之前的相关预算表，来确定预算表的位置顺序

            for (index = 0; index < ds.Tables[0].Rows.Count; index++)
            {
                source = formCodePrefix + ds.Tables[0].Rows[index]["cLeftFormCode"].ToString();
                dec = formCodePrefix + ds.Tables[0].Rows[index]["cRightFormCode"].ToString();
                // The lookup covers only direct children of Root, so all rows with the same left
                // code share one top-level Layer.
                XmlNode node = rootNode.SelectSingleNode("*[@code=\"" + source + "\"]");
                if (node == null)
                {
                    node = XmlFunction.XmlAppendChild(doc, rootNode, CHILDREN, null);
                    XmlFunction.XmlAppendAttribute(doc, node, "code", ds.Tables[0].Rows[index]["cLeftFormCode"].ToString());
                }
                // Each relation row adds its own child, so repeated rows give repeated source/dec
                // pairs.
                node = XmlFunction.XmlAppendChild(doc, node, CHILDREN, null);
                XmlFunction.XmlAppendAttribute(doc, node, "source", source);
                XmlFunction.XmlAppendAttribute(doc, node, "dec", dec);
            }

            return doc;
        }

        /// <summary>
        /// 获取表之后的表关系
        /// </summary>
        /// <param name="formCode"></param>
        /// <returns></returns>
        public string GetNavAfterString(string formCode)
        {
            // Lists the right forms of every relation whose left form is formCode, each in single
            // quotes and joined by commas: with relations (A,B) and (A,C), "A" gives 'B','C'. It
            // gives an empty string when there is none. The tree is read again from the database
            // on each call.
            string outStr = "";

            XmlDocument treeList = GetTableOrderDom();
            XmlNode Layer = treeList.DocumentElement;

            XmlNodeList afterList = Layer.SelectNodes(GetSourceXPath(formCode));
            if (afterList.Count == 0)
                return "";

            for (int index = 0; index < afterList.Count; index++)
            {
                outStr = outStr + ",'" + afterList[index].Attributes.GetNamedItem("dec").Value + "'";
            }
            // Removes the leading comma that the loop puts before the first entry.
            if (outStr.Length > 0)
                outStr = outStr.Substring(1);

            return outStr;
        }

        /// <summary>
        /// 获取表之后的表关系
        /// </summary>
        /// <param name="formCode"></param>
        /// <returns></returns>
        public ArrayList GetNavAfterStringCollect(string formCode)
        {
            // Same search as GetNavAfterString, but it returns the dec values unquoted in a list,
            // which is empty when nothing matches.
            ArrayList outStr = new ArrayList();

            XmlDocument treeList = GetTableOrderDom();
            XmlNode Layer = treeList.DocumentElement;

            XmlNodeList afterList = Layer.SelectNodes(GetSourceXPath(formCode));
            if (afterList.Count == 0)
                return outStr;

            for (int index = 0; index < afterList.Count; index++)
            {
                outStr.Add(afterList[index].Attributes.GetNamedItem("dec").Value);
            }

            return outStr;
        }

        /// <summary>
        /// 获取表之前的表关系，用做删除关系列表检查
        /// </summary>
        /// <param name="formCode"></param>
        /// <returns></returns>
        public string GetNavBeforeString(string formCode)
        {
            // Searches the other way: it matches dec and collects the source values, so with
            // relations (A,C) and (B,C), "C" gives 'A','B'.
            string outStr = "";

            XmlDocument treeList = GetTableOrderDom();
            XmlNode Layer = treeList.DocumentElement;

            XmlNodeList beforeList = Layer.SelectNodes(GetDecXPath(formCode));

            if (beforeList.Count == 0)
                return "";
            for (int index = 0; index < beforeList.Count; index++)
            {
                outStr = outStr + ",'" + beforeList[index].Attributes.GetNamedItem("source").Value + "'";
            }
            if (outStr.Length > 0)
                outStr = outStr.Substring(1);

            return outStr;
        }

        /// <summary>
        /// Reads the relations and forms again on each call and builds the tree from them; nothing
        /// is cached between calls.
        /// </summary>
        public XmlDocument GetTableOrderDom()
        {
            //得到预算表之间的关系
            DataSet ds = new DataSet();
            object[] result = GetFormRelationAndForm();

            DataTable formRelation = (DataTable)result[0];
            // GetTableOrder reads ds.Tables[0], so the relation table is wrapped in a DataSet of
            // its own.
            ds.Tables.Add(formRelation);
            FormCollection bgForms = (FormCollection)result[1];

            return GetTableOrder(ds, bgForms);
        }


        /// <summary>
        /// 根据机构权限过滤导航栏
        /// </summary>
        /// <param name="stateData"></param>
        public void FilterOrganAuthToNavList(StateData stateData)
        {
            // Removes state rows for organs the user may not work on. A user missing from the user
            // list raises AppException "UserAuth.005". An admin user keeps every row.
            UserAccess userAccess = new UserAccess(base.GetLoginData(), base.Transaction);
            UserCollection users = userAccess.GetUsers();
            if (!users.Contains(base.GetLoginData().UserID))
                throw new AppException("UserAuth.005");
            User user = users[base.GetLoginData().UserID];
            if (user.IsAdmin)
                return;
            using (AuthSetAccess authAccess = new AuthSetAccess(base.GetLoginData(), base.Transaction))
            {
                OrganCollection userOrgans = authAccess.GetOrgansForMaking(user.UserID, false);
                // Runs backwards so that deleting a row never moves a row that has not been
                // checked yet.
                for (int index = stateData.BG_State.Count - 1; index >= 0; index--)
                {
                    if (!userOrgans.Contains(stateData.BG_State[index].cOrganCode))
                        stateData.BG_State[index].Delete();
                }
                // Commits the deletions, so the deleted rows leave the table and the remaining
                // rows are marked unchanged.
                stateData.AcceptChanges();
            }
        }

        /// <summary>
        /// Builds the same XML text as GetTableOrderString. If reading the relations throws, the
        /// message goes to ShareString and the bare "&lt;Root/&gt;" is returned, with no forms
        /// read.
        /// </summary>
        internal string initTableOrder()
        {
            DataSet ds = new DataSet();
            // ds starts with an empty table, which is replaced by the relation table read into dt.
            ds.Tables.Add();
            DataTable dt = ds.Tables[0];
            using (BudgetFormulaRules fromulaBaseRules = new BudgetFormulaRules(base.GetLoginData(), null))
            {
                try
                {
                    dt = fromulaBaseRules.GetFormRelation();
                }
                catch (Exception ex)
                {
                    base.ShareString = ex.Message;
                    return "<Root/>";
                }
            }
            // Clears the placeholder table so that the relation table becomes Tables[0].
            ds.Tables.Clear();
            ds.Tables.Add(dt);
            using (FormAccess formAccess = new FormAccess(base.GetLoginData(), null))
            {
                FormCollection bgForms = formAccess.GetForms(BGEnum.FormType.normalForm, BGEnum.FormType.multiForm);
                return GetTableOrderString(ds, bgForms);
            }
        }

        /// <summary>
        /// 进行xmlnode的查询
        /// </summary>
        /// <param name="formCode"></param>
        /// <returns></returns>
        internal string GetNodeXPath(string formCode)
        {
            // Used against Root, this selects only the top-level Layer whose code attribute equals
            // formCode.
            return "*[@code=\"" + formCode + "\"]";
        }

        /// <summary>
        /// 进行xmlnode的查询
        /// </summary>
        /// <param name="formCode"></param>
        /// <returns></returns>
        internal string GetSourceXPath(string formCode)
        {
            // The leading // searches the whole document, so it finds the pair nodes under any
            // top-level Layer.
            return "//*[@source=\"" + formCode + "\"]";
        }

        /// <summary>
        /// 进行xmlnode的查询
        /// </summary>
        /// <param name="formCode"></param>
        /// <returns></returns>
        internal string GetDecXPath(string formCode)
        {
            // Same search as GetSourceXPath, but on the dec attribute, for finding the forms that
            // come before.
            return "//*[@dec=\"" + formCode + "\"]";
        }

        /// <summary>
        /// 得到预算表之间的关系
        /// </summary>
        private object[] GetFormRelationAndForm()
        {
            // Callers cast by position: element 0 is the relation DataTable and element 1 is the
            // FormCollection of normal and multi forms. The empty table created here is replaced
            // by the one that GetFormRelation returns.
            DataTable formRelation = new DataTable();

            using (BudgetFormulaRules fromulaBaseRules = new BudgetFormulaRules(base.GetLoginData(), null))
            {
                formRelation = fromulaBaseRules.GetFormRelation();
            }
            using (FormAccess formAccess = new FormAccess(base.GetLoginData(), null))
            {
                FormCollection bgForms = formAccess.GetForms(BGEnum.FormType.normalForm, BGEnum.FormType.multiForm);
                object[] result = new object[2];

                result[0] = formRelation;
                result[1] = bgForms;
                return result;
            }
        }
    }
}
