/*
 * Builds XML strings describing U8 archives, archive items and caliber items for a control
 * account, and saves or deletes stored contradistinguish results. Each call creates its own
 * facades, access objects or rules objects from the login data held by FacadeBase, so methods
 * share no state and can be called in any order. GetBudgetLastItemsOld, GetBudgetLastItems and
 * GetMergedArchiveLastData apply the same filter: a code is a leaf when no other code starts with
 * it. GetMergedArchiveData and GetMergedArchiveLastData both draw on
 * GetMergedArchiveDataReturnTable. Errors reach callers in three ways: as a rethrown exception, as
 * a string beginning "Err:", or as the word "error".
 */
using System;
using System.Data;
using System.Collections;
using System.Xml;

using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.U8ArchiveAdapter;
using SELSARO.U8.Budget.Access;

namespace SELSARO.U8.Budget.Facade
{

    /// <summary>
    /// Declares no fields of its own; everything a method needs is passed in or fetched through
    /// GetLoginData.
    /// </summary>
    public class CtrlContradistinguishFacade : FacadeBase
    {
        public CtrlContradistinguishFacade(LoginData objLogin)
            : base(objLogin)
        {

        }

 
        /// <summary>
        ///  ЛёШЁЛљзМЕЅОн
        /// </summary>
        /// <param name="AccountID"></param>
        /// <returns></returns>
        public string GetArchives(string AccountID)
        {
            try
            {
                // The control account supplies the connection string used to list the archives,
                // and that same string is written into the output.
                CtrlAccount ObjCtrlAccount = new CtrlAccountFacade(GetLoginData()).GetCtrlAccount(AccountID);
                U8ArchiveAccess control = new U8ArchiveAccess(ObjCtrlAccount.ConnString);
                U8Archive[] allArchives = control.GetArchives();
                XmlDocument doc = new XmlDocument();
                doc.LoadXml("<Archive></Archive>");
                XmlElement root = doc.DocumentElement;
                for (int i = 0; i < allArchives.Length; i++)
                {
                    // Only caliber archives are kept, and the three sort keywords are excluded
                    // even when they are calibers.
                    if (allArchives[i].IsCaliber && allArchives[i].KeyWord != "InventorySort" && allArchives[i].KeyWord != "CustomerSort" && allArchives[i].KeyWord != "VendorSort")
                    {
                        // A group-version account drops Department and a non-group account drops
                        // EntityUnit, so the two never appear together.
                        if (ObjCtrlAccount.IsGroupVer && allArchives[i].KeyWord == "Department")
                        {
                            continue;
                        }
                        if (!ObjCtrlAccount.IsGroupVer && allArchives[i].KeyWord == "EntityUnit")
                        {
                            continue;
                        }
                        XmlElement row = doc.CreateElement("Column");
                        root.AppendChild(row);

                        XmlElement name = doc.CreateElement("Name");
                        row.AppendChild(name);
                        name.InnerText = allArchives[i].Name;

                        XmlElement code = doc.CreateElement("KeyWord");
                        row.AppendChild(code);
                        code.InnerText = allArchives[i].KeyWord;

                        XmlElement element;
                        // The row was appended just above, so a count of 1 means this is the first
                        // archive kept. For example, with three archives kept, only the first
                        // ConnectionString holds the account string and the other two are empty.
                        if (root.ChildNodes.Count == 1)
                        {
                            element = doc.CreateElement("ConnectionString");
                            row.AppendChild(element);
                            element.InnerText = ObjCtrlAccount.ConnString;
                        }
                        else
                        {
                            element = doc.CreateElement("ConnectionString");
                            row.AppendChild(element);
                            element.InnerText = "";
                        }
                    }
                }
                // If no archive passes the filters, the result is the bare Archive root with no
                // Column children.
                return doc.InnerXml;
            }
            catch (AppException e)
            {
                // Only AppException is caught here, and it is thrown again; every other exception
                // type passes through unchanged.
                throw e;
            }
        }

        /// <summary>
        ///  ИљОнРрДа,ЛёШЁРрДаЯю
        /// </summary>
        /// <param name="cKey">РрДаЙиМќзж</param>
        /// <returns></returns>
        public string GetArchiveItems(string cKey, string ConnectionString)
        {
            try
            {
                U8ArchiveAccess objAccess = new U8ArchiveAccess(ConnectionString);
                // Columns are read by position: column 0 becomes Code and column 1 becomes Name,
                // whatever their names are.
                DataTable objTable = objAccess.GetArchiveItems(cKey);
                if (objTable.Rows.Count > 0)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml("<ArchiveItems></ArchiveItems>");
                    XmlElement root = doc.DocumentElement;
                    for (int i = 0; i < objTable.Rows.Count; i++)
                    {
                        XmlElement row = doc.CreateElement("ArchiveItem");
                        root.AppendChild(row);

                        XmlElement code = doc.CreateElement("Code");
                        row.AppendChild(code);
                        code.InnerText = objTable.Rows[i][0].ToString();

                        XmlElement name = doc.CreateElement("Name");
                        row.AppendChild(name);
                        name.InnerText = objTable.Rows[i][1].ToString();

                    }
                    return doc.InnerXml;
                }
                else
                {
                    // When there are no rows the result is the four-letter text "null", not a null
                    // reference, so callers must compare against that string.
                    return "null";
                }
            }
            catch (AppException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// ИљОнЯюФПжаЕФБрТыЛёШЁЭЈгУЯюФПЕФУћГЦ
        /// </summary>
        /// <param name="BudgetCode"></param>
        /// <param name="BudgetItemCode"></param>
        /// <returns></returns>
        public string GetBudgetItemName(string BudgetCode, string BudgetItemCode)
        {
            try
            {
                CaliberItemCollection cis = new CaliberArchiveFacade(GetLoginData()).GetCaliberItems(BudgetCode);
                // Contain is checked first so the indexer is used only for a code the collection
                // holds.
                if (cis.Contain(BudgetItemCode))
                {
                    return cis[BudgetItemCode].CaliberName;
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                // Any failure gives the same empty string as an unknown code, so callers cannot
                // tell the two cases apart.
                return "";
            }
        }

        public string GetBudgetItems(string BudgetArchiveCode)
        {
            try
            {
                CaliberItemCollection cis = new CaliberArchiveFacade(GetLoginData()).GetCaliberItems(BudgetArchiveCode);
                return cis.GetXml();
            }
            catch (AppException e)
            {
                // Only AppException is turned into an "Err:" string; any other exception
                // propagates to the caller.
                return "Err:" + e.Message;
            }
        }

        //ИЦМглЖЊЁЖЮЇЁЗ
        public string GetBudgetLastItemsOld(string BudgetArchiveCode)
        {
            try
            {
                // Keys are caliber codes kept in sorted order, and each value lists the items
                // found under that code. A duplicate code makes Add throw ArgumentException, which
                // this catch does not handle.
                SortedList arrayItems = new SortedList();
                CaliberItemCollection cis = new CaliberArchiveFacade(GetLoginData()).GetCaliberItems(BudgetArchiveCode);

                foreach (CaliberItem ci in cis)
                {
                    ArrayList arraySub = new ArrayList();
                    arrayItems.Add(ci.CaliberCode, arraySub);
                    // The inner scan stops as soon as one descendant is recorded, because only
                    // whether the list is empty matters later.
                    foreach (CaliberItem ci2 in cis)
                    {
                        ArrayList arrayTemp = (ArrayList)arrayItems[ci.CaliberCode];
                        if (arrayTemp.Count > 0)
                        {
                            break;
                        }
                        // A descendant is any other code that starts with this one. For codes
                        // "01", "0101" and "02", "01" gets "0101", while "0101" and "02" end up
                        // with empty lists.
                        if (ci2.CaliberCode.IndexOf(ci.CaliberCode) == 0 && ci.CaliberCode != ci2.CaliberCode)
                        {
                            arrayTemp.Add(ci2);
                        }
                    }
                }

                CaliberItemCollection cisNew = new CaliberItemCollection();
                IDictionaryEnumerator ide = arrayItems.GetEnumerator();
                while (ide.MoveNext())
                {
                    ArrayList arr = (ArrayList)ide.Value;
                    // An empty list marks a leaf, and the original item is looked up again by its
                    // code. The result therefore follows the SortedList key order rather than the
                    // input order.
                    if (arr.Count == 0)
                    {
                        cisNew.Add(cis[ide.Key.ToString()]);
                    }
                }
                return cisNew.GetXml();
            }
            catch (AppException e)
            {
                return "Err:" + e.Message;
            }
        }

        //РЯДњТы
        public string GetBudgetLastItems(string BudgetArchiveCode)
        {
            try
            {
                SortedList arrayItems = new SortedList();
                CaliberItemCollection cis = new CaliberArchiveFacade(GetLoginData()).GetCaliberItems(BudgetArchiveCode);
                Archive archive;
                // The factory is disposed when this block ends, so the archive is read and checked
                // inside it.
                using (CaliberArchiveAccessFactory objFactory = new CaliberArchiveAccessFactory(GetLoginData(), null))
                {
                    archive = objFactory.GetCaliberAccessInstance(BudgetArchiveCode).GetArchive(BudgetArchiveCode);
                    // For a general archive every item is returned unfiltered; otherwise the leaf
                    // filter described in GetBudgetLastItemsOld applies.
                    if(archive.IsGeneral)
                        return cis.GetXml();
                }
                foreach (CaliberItem ci in cis)
                {
                    ArrayList arraySub = new ArrayList();
                    arrayItems.Add(ci.CaliberCode, arraySub);
                    foreach (CaliberItem ci2 in cis)
                    {
                        
                        ArrayList arrayTemp = (ArrayList)arrayItems[ci.CaliberCode];
                        if (arrayTemp.Count > 0)
                        {
                            break;
                        }
                        if (ci2.CaliberCode.IndexOf(ci.CaliberCode) == 0 && ci.CaliberCode != ci2.CaliberCode)
                        {
                            arrayTemp.Add(ci2);
                        }
                    }
                }

                CaliberItemCollection cisNew = new CaliberItemCollection();
                IDictionaryEnumerator ide = arrayItems.GetEnumerator();
                while (ide.MoveNext())
                {
                    ArrayList arr = (ArrayList)ide.Value;
                    if (arr.Count == 0)
                    {
                        cisNew.Add(cis[ide.Key.ToString()]);
                    }
                }
                return cisNew.GetXml();
            }
            catch (AppException e)
            {
                return "Err:" + e.Message;
            }
        }

        public string SaveResult(string saveXML)
        {
            try
            {
                CtrlContradistinguish_Master master = new CtrlContradistinguish_Master();
                // The incoming XML is loaded into the master object, and the rules layer's return
                // string is passed straight back.
                master.ReadXml(saveXML);
                return new CtrlContradistinguishRules(GetLoginData(), null).SaveResult(master);
            }
            catch (AppException objApp)
            {
                return "Err:" + objApp.Message;
            }
        }

        /// <summary>
        /// жЊЕРЪЧЗёЮЊЦНааХф
        /// </summary>
        /// <param name="BudgetCode"></param>
        /// <returns></returns>
        public string GetArchive(string BudgetCode)
        {
            try
            {
                Archive archive = new CaliberArchiveFacade(GetLoginData()).GetArchive(BudgetCode);
                // The answer is one of three strings: "error" for a missing archive or any
                // exception, "true" if the archive is a sort or has one, and "false" otherwise.
                if (archive == null)
                {
                    return "error";
                }
                else if (archive.HasSortArchive || archive.IsSort)
                {
                    //ЦНааХф
                    return "true";
                }
                else
                {
                    //ЗЧЦНааХф
                    return "false";
                }
            }
            catch
            {
                return "error";
            }
        }

        /// <summary>
        /// жаМфВуДњТы
        /// </summary>
        /// <param name="key"></param>
        /// <param name="accConnStr"></param>
        /// <returns></returns>
        public string GetU8Archive(string key, string accConnStr)
        {
            try
            {
                U8ArchiveAccess test = new U8ArchiveAccess(accConnStr);
                U8Archive archive = test.GetArchive(key);
                // "false" is returned only when the archive is not a sort and has no OrgArchive.
                // Any exception, including one from a null archive, gives "error".
                if (!archive.IsSort && archive.OrgArchive == null)
                {
                    //ЗЧЦНааХф
                    return "false";
                }
                else
                {
                    //ЦНааХф
                    return "true";
                }
            }
            catch
            {
                return "error";
            }
        }

        public string GetOldContradistinguish(string cAccountID, string CtrlArchiveCode)
        {
            try
            {
                CtrlContradistinguish_Master master = new CtrlContradistinguishRules(GetLoginData(), null).GetOldContradistinguish(cAccountID, CtrlArchiveCode);
                // When nothing is stored, a null reference is returned, which differs from the
                // "Err:" string returned on failure.
                if (master != null)
                {
                    return master.GetXml();
                }
                else
                {
                    return null;
                }
            }
            catch (AppException e)
            {
                return "Err:" + e.Message;
            }
        }

        public string Delete(string cAccountID, string CtrlArchiveCode)
        {
            // An empty code returns a bare "Err:" without calling the rules layer. A null code
            // still goes through, and there is no try here, so exceptions propagate.
            if (CtrlArchiveCode == "")
            {
                return "Err:";
            }
            else
            {

                return new CtrlContradistinguishRules(GetLoginData(), null).Delete(cAccountID, CtrlArchiveCode);
            }

        }      

        /// <summary>
        /// ИљОнДњТыЛёШЁЭЈгУЯюФПЕФУћГЦ
        /// </summary>
        /// <param name="objDataTable"></param>
        /// <returns></returns>
        public string GetTableXML(DataTable objDataTable)
        {
            // The table must contain "code" and "name" columns; setting Sort on a column that does
            // not exist throws.
            objDataTable.DefaultView.Sort = "code";
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<ArchiveItems></ArchiveItems>");
            XmlElement root = doc.DocumentElement;
            foreach (DataRow objRow in objDataTable.DefaultView.Table.Rows)
            {
                XmlElement row = doc.CreateElement("ArchiveItem");
                root.AppendChild(row);


                XmlElement code = doc.CreateElement("Code");
                row.AppendChild(code);
                code.InnerText = objRow["code"].ToString();

                XmlElement name = doc.CreateElement("Name");
                row.AppendChild(name);
                name.InnerText = objRow["name"].ToString();
            }
            return doc.InnerXml;
        }

        /// <summary>
        /// ИљОнДЋШыЕФДњТыЛёШЁЕЅОнЕФЕРЕФЬЋъЊњы
        /// </summary>
        /// <param name="key"></param>
        /// <param name="accConnStr"></param>
        /// <returns></returns>
        private DataTable GetMergedArchiveDataReturnTable(string key, string accConnStr)
        {
            U8ArchiveAccess u8ArchiveAccess = new U8ArchiveAccess(accConnStr);
            U8Archive archive = u8ArchiveAccess.GetArchive(key);
            string cOrganCode = new OrganFacade(GetLoginData()).GetOwnerOrgan().OrganCode;
            // Sort archives take the first branch. Otherwise, an archive with an OrgArchive is
            // merged with it, and any other archive is returned as-is.
            if (archive.IsSort)
            {
                DataTable table = archive.GetBasicData(null, false).Tables[0];
                DataTable newTable = new DataTable();
                newTable.Columns.Add("code");
                newTable.Columns.Add("name");
                // For a two-character keyword, the rows are copied into a fresh code/name table
                // and "@" in a code becomes "'", so "01@02" becomes "01'02". The cast needs the
                // code value to be a string.
                if (archive.KeyWord.Length == 2)
                {
                    if (table.Rows.Count != 0)
                    {
                        foreach (DataRow row in table.Rows)
                        {
                            DataRow newRow = newTable.NewRow();
                            newRow[0] = row["code"];
                            newRow[1] = row["name"];
                            if (((string)newRow[0]).IndexOf("@") != -1)
                            {
                                newRow[0] = ((string)newRow[0]).Replace("@", "'");
                            }
                            newTable.Rows.Add(newRow);
                        }
                    }
                    return newTable;
                }
                else
                {
                    // Sort archives with any other keyword length return their own basic-data
                    // table with its original columns.
                    return table;
                }
            }
            else
            {
                if (archive.OrgArchive != null)        //МЏЭХЕЅОн
                {
                    DataTable newTable = new DataTable();
                    newTable.Columns.Add("code");
                    newTable.Columns.Add("name");
                    // The cast throws InvalidCastException if OrgArchive is not a SortArchive.
                    SortArchive sortArchive = (SortArchive)archive.OrgArchive; //ИИдЊЕЅОн
                    DataTable tableOrg = archive.OrgArchive.GetBasicData(null, true).Tables[0];
                    DataTable tableItem = archive.GetBasicData(null, true).Tables[0];
                    if (tableOrg.Rows.Count != 0)
                    {
                        // Each org row is emitted first. Unless the keyword is EntityUnit, each
                        // item row whose sort-code field matches that org follows it, with code
                        // org + "'" + item. For example, org "01" and item "A1" give "01'A1".
                        foreach (DataRow rowOrg in tableOrg.Rows)
                        {
                            DataRow newRow = newTable.NewRow();
                            newRow[0] = rowOrg["code"];
                            newRow[1] = rowOrg["name"];
                            newTable.Rows.Add(newRow);
                            if (archive.KeyWord != "EntityUnit")
                            {
                                foreach (DataRow rowItem in tableItem.Rows)
                                {
                                    // Every item row is compared against every org row, so the
                                    // work grows with org rows times item rows.
                                    if (rowOrg["code"].ToString() == rowItem[sortArchive.GetSortCodeField()].ToString())
                                    {
                                        newRow = newTable.NewRow();
                                        newRow[0] = rowOrg["code"] + "'" + rowItem["code"];
                                        newRow[1] = rowItem["name"];
                                        newTable.Rows.Add(newRow);
                                    }
                                }
                            }
                        }
                    }
                    return newTable;
                }
                else   //МЏЭХРрДаЕЅОн
                {
                    // Archives with no OrgArchive and that are not sorts return their basic data
                    // directly.
                    return archive.GetBasicData(null, false).Tables[0];
                }
            }
        }

        /// <summary>
        /// ИљОнДЋШыЕФДњТыЛёШЁЕЅОнЕФЕРЕФЬЋъЊњы
        /// </summary>
        /// <param name="key"></param>
        /// <param name="accConnStr"></param>
        /// <returns></returns>
        public string GetMergedArchiveData(string key, string accConnStr)
        {
            // There is no try block here, so any failure in building the table or the XML reaches
            // the caller.
            return GetTableXML(GetMergedArchiveDataReturnTable(key, accConnStr));
        }

        public string GetMergedArchiveLastData(string key, string accConnStr)
        {
            try
            {
                CaliberItemCollection cis = new CaliberItemCollection();
                SortedList arrayItems = new SortedList();
                DataTable table = GetMergedArchiveDataReturnTable(key, accConnStr);
                foreach (DataRow crItem in table.DefaultView.Table.Rows)
                {
                    ArrayList arraySub = new ArrayList();
                    // A repeated code makes Add throw. Unlike the caliber versions, the catch
                    // below turns that into an "Err:" string.
                    arrayItems.Add(crItem["code"].ToString(), arraySub);
                    foreach (DataRow crItem2 in table.DefaultView.Table.Rows)
                    {

                        ArrayList arrayTemp = (ArrayList)arrayItems[crItem["code"].ToString()];
                        if (arrayTemp.Count > 0)
                        {
                            break;
                        }
                        // The same prefix test is applied to the merged codes. Because "01" is a
                        // prefix of "01'A1", an org row that has items is dropped and only its
                        // items are kept.
                        if (crItem2["code"].ToString().IndexOf(crItem["code"].ToString()) == 0 && crItem2["code"].ToString() != crItem["code"].ToString())
                        {
                            arrayTemp.Add(crItem2["code"].ToString());
                        }
                    }
                }

                IDictionaryEnumerator ide = arrayItems.GetEnumerator();
                while (ide.MoveNext())
                {
                    ArrayList arr = (ArrayList)ide.Value;
                    if (arr.Count == 0)
                    {
                        // Each leaf is built with an empty name, so the XML carries only codes.
                        CaliberItem item = new CaliberItem(ide.Key.ToString(), "");
                        cis.Add(item);
                    }
                }

                return cis.GetXml();
            }
            catch (Exception ex)
            {
                // This method catches every exception type, not just AppException.
                return "Err:" + ex.Message;
            }
        }
    }
}
