/*
 * Builds an in-memory catalogue of U8 archives from the database and answers lookups and reference
 * queries against it. The constructor loads archive rows from BG_CaliberType into m_arcList and
 * drops the customer, inventory and vendor sort archives whose account classification setting is
 * off. It then appends project big-class archives from fitem, rejects duplicate names and indexes
 * the list by KeyWord in hashArchive. Last, it links each sort archive with its non-sort partner
 * through ArchiveConfig. Lookups such as GetArchive and GetCodeAssistant depend on that index, so
 * a keyword removed during loading later fails with an AppException. Most query methods open their
 * own connection from connStr and close it in a finally block.
 */
using System;
using System.Data;
using System.Resources;
using System.Data.SqlClient;
using System.Collections;

namespace SELSARO.U8.Budget.SystemFramework.U8ArchiveAdapter
{
    public class U8ArchiveAccess : IReference
    {
        /// <summary>
        /// Keywords of the three sort archives and of the entity-unit archive;
        /// HandleArchiveSortedOrNot removes archives by them and GetCaliberArchives filters them
        /// out.
        /// </summary>
        public const string EntityUnit = "EntityUnit";
        public const string InventorySort = "InventorySort";
        public const string CustomerSort = "CustomerSort";
        public const string VendorSort = "VendorSort";
        /// <summary>
        /// Archives in load order; GetArchives and GetCaliberArchives keep this order.
        /// </summary>
        private ArrayList m_arcList;
        /// <summary>
        /// Keyword-to-archive index, filled once in the constructor from m_arcList; GetArchive
        /// reads only this.
        /// </summary>
        private Hashtable hashArchive = new Hashtable();
        private ArchiveConfig arcConfig;
        private string connStr;
        /// <summary>
        /// Starts as null, which makes GetRightCommand open the caller's connection; the same value
        /// is handed to every archive that gets created.
        /// </summary>
        private SqlCommand m_cmd = null;

        /// <summary>
        /// Order matters here. The list must be complete before the index is built, and
        /// SetArcOrgRelation resolves keywords through GetArchive, so it can only run after the
        /// index exists. A repeated KeyWord makes Hashtable.Add throw ArgumentException, which is
        /// not wrapped.
        /// </summary>
        public U8ArchiveAccess(string connStr)
        {
            this.connStr = connStr;
            m_arcList = new ArrayList();
            LoadArchives();
            for (int i = 0; i < m_arcList.Count; i++)
            {
                U8Archive arc = (U8Archive)m_arcList[i];
                hashArchive.Add(arc.KeyWord, arc);
            }
            SetArcOrgRelation();
        }

        /// <summary>
        /// 设置分类档案与非分类档案之间的关联关系
        /// </summary>
        private void SetArcOrgRelation()
        {
            // The three classification flags are read on a short-lived connection that is closed
            // before linking starts; any failure is rethrown as an AppException that keeps only
            // the message.
            bool customerClass, inventoryClass, vendorClass;
            SqlConnection conn = new SqlConnection(connStr);
            SqlCommand cmd;
            try
            {
                cmd = GetRightCommand(conn);
                customerClass = IsArchiveSorted(cmd, "Customer");
                inventoryClass = IsArchiveSorted(cmd, "Inventory");
                vendorClass = IsArchiveSorted(cmd, "Vendor");
            }
            catch (Exception e)
            {
                throw new AppException(e.Message);
            }
            finally
            {
                conn.Close();
            }
            // A new ArchiveConfig is built on each call and supplies the keyword pairs; an empty
            // string means the archive has no partner.
            ArchiveConfig arcConfig = new ArchiveConfig();
            for (int i = 0; i < m_arcList.Count; i++)
            {
                U8Archive arc = (U8Archive)m_arcList[i];
                if (arc.IsSort)
                {
                    SortArchive arcsort = (SortArchive)arc;
                    string orgedArc = arcConfig.GetOrgedArchive(arc.KeyWord);
                    if (orgedArc != "")
                    {
                        // The partner must be a loaded NonSortArchive. An unknown keyword throws
                        // AppException from GetArchive, and an archive of another type throws
                        // InvalidCastException.
                        arcsort.OrgedArchive = (NonSortArchive)GetArchive(orgedArc);
                    }
                }
                else
                {
                    NonSortArchive arcnonsort = (NonSortArchive)arc;
                    string orgingArc = arcConfig.GetOrgingArchive(arc.KeyWord);
                    if (orgingArc != "")
                    {
                        // When the customer, inventory or vendor classification is off,
                        // HandleArchiveSortedOrNot has already removed the matching sort archive.
                        // The link is therefore set to null, because looking the partner up would
                        // throw.
                        if (arc.KeyWord == "Customer" && !customerClass)//如果客户没有分类
                        {
                            arcnonsort.OrgingArchive = null;
                        }
                        else if (arc.KeyWord == "Inventory" && !inventoryClass)
                        {
                            arcnonsort.OrgingArchive = null;
                        }
                        else if (arc.KeyWord == "Vendor" && !vendorClass)
                        {
                            arcnonsort.OrgingArchive = null;
                        }
                        else
                        {
                            arcnonsort.OrgingArchive = (SortArchive)GetArchive(orgingArc);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 得到档案基本数据
        /// </summary>
        /// <param name="strKey">档案关键字</param>
        /// <returns></returns>
        public DataTable GetArchiveBasicData(string strKey, string sortCode)
        {
            // GetArchive throws AppException for an unknown key before any data is read.
            U8Archive arc = GetArchive(strKey);
            string[] sortCodes = null;
            // A single sort code is wrapped in a one-element array; a null sort code passes null
            // instead.
            if (sortCode != null)
            {
                sortCodes = new string[1];
                sortCodes[0] = sortCode;
            }
            DataSet dsReturn = arc.GetBasicData(sortCodes, true);
            // Only the first table of the returned set is used; a null set gives an empty table.
            if (dsReturn != null)
            {
                return dsReturn.Tables[0];
            }
            return new DataTable();
        }

        /// <summary>
        /// 根据档案关键字获取相应的档案数据
        /// </summary>
        /// <param name="cKey">档案关键字</param>
        public DataTable GetArchiveItems(string cKey)
        {
            // Same as GetArchiveBasicData with no sort code.
            return GetArchiveBasicData(cKey, null);
        }
        /// <summary>
        /// 加载各项目大类的档案信息
        /// </summary>
        private void LoadItemBigSortArchives(SqlCommand cmd)
        {
            // A class whose name contains any of these characters is skipped: space, *, _, %,
            // quote, +, |, ?, <, >, !, &, comma, @, ;, brackets, backslash and double quote. For
            // example, a class named "Sales Items" is dropped because of its space.
            string strNo = " *_%'+|?<>!&,@;[]\\\""; // 如果项目大类名称中包含该字符串中的字符，就认为不是项目大类档案了
            char[] spChars = strNo.ToCharArray();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = "select citem_class,citem_name from fitem";
            // Reuses the command passed in by LoadArchives and overwrites its text; the reader is
            // closed at the end so that the same connection can run further commands.
            SqlDataReader dataReader = cmd.ExecuteReader();
            string strLogDbName = connStr;
            while (dataReader.Read())
            {
                string strKey = dataReader["citem_class"].ToString();
                string strName = dataReader["citem_name"].ToString();
                bool isLegalIteKind = true;
                for (int j = 0; j < spChars.Length; j++)
                {
                    if (strName.IndexOf(spChars[j].ToString()) != -1)
                    {
                        isLegalIteKind = false;
                        break;
                    }
                }
                if (isLegalIteKind)
                {
                    // The archive receives connStr and m_cmd, not the command used for this query.
                    U8Archive arc = new ItemBigSortArchive(strKey, strName, strLogDbName, m_cmd);
                    m_arcList.Add(arc);
                }
            }
            dataReader.Close();
        }

        /// <summary>
        /// When m_cmd is null, this opens conn and returns a fresh command bound to it, so the
        /// caller must close conn. Otherwise it returns m_cmd and leaves conn unopened.
        /// </summary>
        SqlCommand GetRightCommand(SqlConnection conn)
        {
            SqlCommand cmd = new SqlCommand();
            if (m_cmd == null)
            {
                conn.Open();
                cmd.Connection = conn;
            }
            else
            {
                cmd = m_cmd;
            }
            return cmd;
        }
        /// <summary>
        /// 加载档案列表信息
        /// </summary>
        private void LoadArchives()
        {
            string strLogDbName = connStr;
            SqlConnection conn = new SqlConnection(connStr);
            try
            {
                string strSql = "SELECT * FROM BG_CaliberType";

                SqlCommand cmd = GetRightCommand(conn);
                // Clears any parameters a reused command may still carry from an earlier query.
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = strSql;
                SqlDataAdapter sda = new SqlDataAdapter();
                sda.SelectCommand = cmd;
                DataSet ds = new DataSet();
                sda.Fill(ds);

                U8Archive arc = null;
                string strCaliberKey = null;
                string strCaliberName = null;
                bool bSort = false;
                bool bCaliber = false;
                // Each row needs non-null cCaliberKey, cCaliberName, bSort and bCaliber values,
                // because the direct casts throw on DBNull and the catch below rewraps that as a
                // load failure. bSort decides whether a SortArchive or a NonSortArchive is
                // created.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    strCaliberKey = (string)dr["cCaliberKey"];
                    strCaliberName = (string)dr["cCaliberName"];
                    bSort = (bool)dr["bSort"];
                    bCaliber = (bool)dr["bCaliber"];
                    if (bSort)
                    {
                        arc = new SortArchive(strCaliberKey, strCaliberName, false, bCaliber, strLogDbName, m_cmd);
                    }
                    else
                    {
                        arc = new NonSortArchive(strCaliberKey, strCaliberName, false, bCaliber, strLogDbName, m_cmd);
                    }
                    m_arcList.Add(arc);
                }
                // Sort archives are pruned before project classes are appended, and both steps run
                // before the duplicate check, so the check sees the final list.
                HandleArchiveSortedOrNot(cmd);
                LoadItemBigSortArchives(cmd);

                #region 检查出现在数据库中的异常数据
                // Compares every pair of names, so a clash between a BG_CaliberType row and a
                // project class name also aborts loading.
                for (int i = 0; i < m_arcList.Count - 1; i++)
                {
                    U8Archive ar1 = (U8Archive)m_arcList[i];
                    for (int j = i + 1; j < m_arcList.Count; j++)
                    {
                        U8Archive ar2 = (U8Archive)m_arcList[j];
                        if (ar1.Name == ar2.Name)
                        {
                            throw new AppException("档案名称 '" + ar1.Name + "' 重复!");
                        }
                    }
                }
                #endregion
            }

            catch (Exception e)
            {
                // Every failure, including the duplicate-name AppException, is rethrown as a new
                // AppException carrying the load-failure prefix and the inner message.
                throw new AppException("加载档案失败:" + e.Message);
            }
            finally
            {
                conn.Close();
            }

        }

        /// <summary>
        /// Reads the three classification flags with the given command. For each flag that is off,
        /// it removes the first archive with the matching sort keyword. For example, with customer
        /// classification off, the CustomerSort entry leaves m_arcList before hashArchive is built.
        /// The break stops after one removal, since RemoveAt shifts the later indexes.
        /// </summary>
        private void HandleArchiveSortedOrNot(SqlCommand cmd)
        {
            bool customerClass, inventoryClass, vendorClass;
            customerClass = IsArchiveSorted(cmd, "Customer");
            inventoryClass = IsArchiveSorted(cmd, "Inventory");
            vendorClass = IsArchiveSorted(cmd, "Vendor");

            int i;
            U8Archive ar;
            if (!customerClass)
            {
                for (i = 0; i < m_arcList.Count; i++)
                {
                    ar = (U8Archive)m_arcList[i];
                    if (ar.KeyWord == CustomerSort)
                    {
                        m_arcList.RemoveAt(i);
                        break;
                    }
                }
            }
            if (!inventoryClass)
            {
                for (i = 0; i < m_arcList.Count; i++)
                {
                    ar = (U8Archive)m_arcList[i];
                    if (ar.KeyWord == InventorySort)
                    {
                        m_arcList.RemoveAt(i);
                        break;
                    }
                }
            }
            if (!vendorClass)
            {
                for (i = 0; i < m_arcList.Count; i++)
                {
                    ar = (U8Archive)m_arcList[i];
                    if (ar.KeyWord == VendorSort)
                    {
                        m_arcList.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 得到档案名称
        /// </summary>
        /// <param name="strKey">档案关键字</param>
        /// <returns></returns>
        public string GetArchiveName(string strKey)
        {
            // Searches only the archives that GetArchives returns, so the keyword of an archive
            // with IsCaliber false ends in the "not exist" AppException even though GetArchive
            // would find it.
            U8Archive[] arcs = GetArchives();
            for (int i = 0; i < arcs.Length; i++)
            {
                if (arcs[i].KeyWord == strKey) return arcs[i].Name;
            }
            throw new AppException("档案关键字不存在!");
        }



        /// <summary>
        /// 返回是否是项目大类档案
        /// </summary>
        /// <param name="sArcKey">档案关键字</param>
        /// <returns>项目大类档案返回true,否则返回false</returns>
        public bool IsItemBigSortArchive(string sArcKey)
        {
            SqlConnection myConn = new SqlConnection(connStr);
            try
            {
                SqlCommand cmd = GetRightCommand(myConn);
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = "select citem_class from fitem where citem_class=@ArcKey";
                cmd.Parameters.Clear();
                // A null key is sent as an empty string. The result is true when fitem has at
                // least one row for that class code, and only a SqlException is wrapped.
                cmd.Parameters.Add("@ArcKey", SqlDbType.NVarChar).Value = sArcKey == null ? "" : sArcKey;

                DataSet ds = new DataSet();
                SqlDataAdapter myCommand = new SqlDataAdapter();
                myCommand.SelectCommand = cmd;
                myCommand.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0) return true;
                else return false;
            }
            catch (SqlException e)
            {
                throw new AppException(e.Message);
            }
            finally
            {
                myConn.Close();
            }
        }

        /// <summary>
        /// 获得所有的项目大类的编码
        /// </summary>
        public string[] GetItemBigSortArcKeys()
        {
            SqlConnection myConn = new SqlConnection(connStr);
            try
            {
                SqlCommand cmd = GetRightCommand(myConn);
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = "select citem_class as code from fitem";

                DataSet ds = new DataSet();
                SqlDataAdapter myCommand = new SqlDataAdapter();
                myCommand.SelectCommand = cmd;
                myCommand.Fill(ds);
                // Returns one entry per fitem row, in the order the server gives. A NULL
                // citem_class makes the string cast throw InvalidCastException, which is not
                // wrapped because only SqlException is caught.
                string[] strs = new string[ds.Tables[0].Rows.Count];
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    strs[i] = (string)ds.Tables[0].Rows[i]["code"];
                }
                return strs;
            }
            catch (SqlException e)
            {
                throw new AppException("获取所有项目大类编码失败!" + e.Message);
            }
            finally
            {
                myConn.Close();
            }
        }


        /// <summary>
        /// 获得档案的列名
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public string[] GetArchiveColumnNames(string strKey)
        {
            // Delegates to the archive found by keyword; an unknown keyword throws AppException.
            U8Archive arc = GetArchive(strKey);
            return arc.GetColumnNames();
        }

        /// <summary>
        /// The two overloads differ only in shape: many codes give a DataTable and one code gives a
        /// string, both taken from the archive found by keyword.
        /// </summary>
        public DataTable GetArchiveItemName(string strKey, string[] strCodes)
        {
            return GetArchive(strKey).GetArchiveItemName(strCodes);
        }

        public string GetArchiveItemName(string strKey, string strCode)
        {
            return GetArchive(strKey).GetArchiveItemName(strCode);
        }

        public DataTable GetArchiveColumnData(string strKey, string[] columnNames, string sortCode)
        {
            // Wraps a single sort code the same way as GetArchiveBasicData. An empty table is
            // returned when the archive gives no set, or a set with no tables.
            string[] sortCodes = null;
            if (sortCode != null)
            {
                sortCodes = new string[1];
                sortCodes[0] = sortCode;
            }
            DataSet myDS = GetArchive(strKey).GetArchiveColumnData(columnNames, sortCodes, true);
            if (myDS != null)
            {
                if (myDS.Tables.Count > 0)
                {
                    return myDS.Tables[0];
                }
            }
            return new DataTable();

        }

        /// <summary>
        /// Keeps archives with IsCaliber set, except the three sort archives and EntityUnit. The
        /// result is a fresh array, so changing it leaves m_arcList untouched.
        /// </summary>
        public U8Archive[] GetCaliberArchives()
        {
            ArrayList list = new ArrayList();
            foreach (U8Archive ar in m_arcList)
            {
                if (ar.IsCaliber)
                {
                    if (ar.KeyWord != InventorySort
                        && ar.KeyWord != CustomerSort
                        && ar.KeyWord != VendorSort
                        && ar.KeyWord != EntityUnit)
                    {
                        list.Add(ar);
                    }
                }
            }
            U8Archive[] arcs = new U8Archive[list.Count];
            list.CopyTo(arcs);
            return arcs;
        }

        /// <summary>
        /// 获取所有档案数组
        /// </summary>
        /// <returns></returns>
        public U8Archive[] GetArchives()
        {
            // Works like GetCaliberArchives but keeps every archive with IsCaliber set, including
            // the sort and entity-unit ones.
            ArrayList list = new ArrayList();
            foreach (U8Archive ar in m_arcList)
            {
                if (ar.IsCaliber)
                {
                    list.Add(ar);
                }
            }
            U8Archive[] arcs = new U8Archive[list.Count];
            list.CopyTo(arcs);
            return arcs;
        }

        public U8Archive GetArchive(string strKey)
        {
            // Hashtable returns null for a missing key, which is turned into an AppException
            // naming the key; a null key throws ArgumentNullException from the hashtable itself.
            object result = hashArchive[strKey];
            if (result == null)
            {
                AppException ex = new AppException("档案关键字[" + strKey + "]不存在!");
                throw ex;
            }
            return (U8Archive)result;
        }

        public bool IsArchiveSorted(SqlCommand cmd, string sKey)
        {
            try
            {             
                // Only customer, inventory and vendor, in any letter case, append a setting name.
                // Any other key leaves the query ending at "cName=", and the resulting SQL error
                // comes back as an AppException.
                string strQuery = "select cValue from AccInformation where cSysID='AA' and cName=";
                string strTemp = sKey.ToLower();
                switch (strTemp)
                {
                    case "customer":
                        strQuery += "'bCustClass'";
                        break;
                    case "inventory":
                        strQuery += "'bGoodClass'";
                        break;
                    case "vendor":
                        strQuery += "'bProvClass'";
                        break;
                }
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = strQuery;
                SqlDataReader dataReader = cmd.ExecuteReader();
                string strResult = "";
                // With no row the result stays empty, so the archive counts as unsorted; the
                // comparison with "true" ignores case.
                if (dataReader.Read())
                {
                    strResult = (string)dataReader["cValue"];
                }
                dataReader.Close();
                if (strResult.ToLower() == "true")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw new AppException(e.Message);
            }
        }

        public U8Archive[] GetCodeAssistant(string code)
        {
            // A null code throws before any connection is opened.
            if (code == null) throw new AppException("GetCodeAuxillaryArchives 参数为null");

            SqlConnection conn = new SqlConnection(connStr);
            try
            {
                conn.Open();
                string s = "select bperson,bcus,bsup,bdept,bitem,cass_item" +
                    " from code where ccode=@code";

                SqlCommand cmd = new SqlCommand("", conn);
                cmd.CommandText = s;
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@code", SqlDbType.NVarChar).Value = code;
                SqlDataReader dr = cmd.ExecuteReader();
                ArrayList list = new ArrayList();
                bool bHasRec = dr.Read();
                // A missing account code throws AppException. Since it is not a SqlException, it
                // leaves the method as it is, after finally closes the connection.
                if (!bHasRec)
                {
                    dr.Close();
                    throw new AppException("科目 " + code + " 不存在!");
                }

                // The flag columns are cast directly and must not be NULL.
                bool bPerson = (bool)dr["bperson"];
                bool bCus = (bool)dr["bcus"];
                bool bSup = (bool)dr["bsup"];
                bool bDept = (bool)dr["bdept"];
                bool bItem = (bool)dr["bitem"];


                string keyarc = "";
                // Archives are appended in a fixed order, and Department can appear twice. For
                // example, with bperson and bdept set and bitem clear, the result is Department,
                // Person, Department. Each keyword must be loaded, or GetArchive throws.
                if (bPerson)
                {
                    if (!bItem)
                    {
                        keyarc = "Department";
                        list.Add(GetArchive(keyarc));
                    }
                    keyarc = "Person";
                    list.Add(GetArchive(keyarc));
                }
                if (bCus)
                {
                    keyarc = "Customer";
                    list.Add(GetArchive(keyarc));
                }
                if (bSup)
                {
                    keyarc = "Vendor";
                    list.Add(GetArchive(keyarc));
                }
                if (bDept)
                {
                    keyarc = "Department";
                    list.Add(GetArchive(keyarc));
                }
                if (bItem)
                {
                    // With bitem set, cass_item holds the keyword of a project class archive; an
                    // empty value adds nothing.
                    keyarc = dr["cass_item"].ToString();
                    if (keyarc != "")
                    {
                        list.Add(GetArchive(keyarc));
                    }
                }

                dr.Close();
                U8Archive[] arcs = new U8Archive[list.Count];
                list.CopyTo(arcs);
                return arcs;
            }
            catch (SqlException sqlE)
            {
                throw new AppException(sqlE.Message, 0);
            }
            finally
            {
                conn.Close();
            }
        }

        public ArrayList GetMatchedItems(string cKey, QueryCondition condition)
        {
            // Only the "Code" keyword is served; any other throws before a connection is opened.
            if (cKey != "Code")//只支持科目参照
            {
                throw new AppException("不支持U8(" + cKey + ")参照!", 0);
            }

            SqlConnection conn = new SqlConnection(connStr);
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("", conn);

                SqlParameter param;
                // With match text, B holds the codes whose code or name contains it. A keeps every
                // code that is a prefix of some B code, because charindex equal to 1 means A.ccode
                // starts B.ccode. Ancestors therefore come along: matching 100201 also returns
                // 1002 if that code exists. DISTINCT removes repeats when several B codes share an
                // ancestor.
                if (condition.MatchCodeOrName != null)
                {
                    cmd.CommandText = ""
                        + " select distinct A.ccode,ccode_name"
                        + " from Code A, "
                        + " (select ccode from Code where (ccode like '%'+@Match+'%' or ccode_name like '%'+@Match+'%')) B"
                        + " where charindex(A.ccode,B.ccode)=1 order by  A.ccode";
                    param = cmd.Parameters.Add("@Match", SqlDbType.NVarChar);
                    param.Value = condition.MatchCodeOrName;
                }
                else
                {
                    // Without match text, every code is returned in code order.
                    cmd.CommandText = " select ccode,ccode_name from Code order by ccode";
                }

                ArrayList al = new ArrayList();

                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // Columns are turned into strings with ToString, so NULL values become empty
                    // strings.
                    al.Add(new U8CodeItem(dr["ccode"].ToString(), dr["ccode_name"].ToString()));
                }
                dr.Close();


                return al;
            }
            finally
            {
                conn.Close();
            }
        }

        public CodeName GetCodeName(string cKey, string text)
        {
            if (cKey != "Code")//只支持科目参照
            {
                throw new AppException("不支持U8(" + cKey + ")参照!", 0);
            }

            SqlConnection conn = new SqlConnection(connStr);
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("", conn);

                // Matches on either the code or the name. Only the first row read is used, and the
                // query has no ORDER BY; null is returned when nothing matches.
                cmd.CommandText = "select ccode,ccode_name from code where ccode=@text or ccode_name=@text";
                SqlParameter param = cmd.Parameters.Add("@text", SqlDbType.NVarChar);
                param.Value = text;
                SqlDataReader dr = cmd.ExecuteReader();
                CodeName cn = null;
                if (dr.Read())
                {
                    cn = new CodeName();
                    cn.Code = dr["ccode"].ToString();
                    cn.Name = dr["ccode_name"].ToString();
                }
                dr.Close();
                return cn;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 获取指定档案的编码方案
        /// </summary>
        /// <param name="cKey"></param>
        /// <returns></returns>
        public string GetCodeRule(string cKey)
        {
            if (cKey != "Code")
                throw new AppException("不支持获取档案(" + cKey + ")的编码方案!", 0);

            SqlConnection conn = new SqlConnection(connStr);
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("", conn);
                //根据U8提供的档案结构得到科目编码规则
                cmd.CommandText = "select cValue from dbo.AccInformation where cSysId='AA' and cName='cGradeLevel'";
                SqlDataReader reader = cmd.ExecuteReader();
                string result = "";
                if (reader.Read())
                {
                    result = reader[0].ToString();
                }
                reader.Close();

                // A missing or empty setting throws; otherwise the commas are stripped, so a
                // stored "4,2,2" becomes "422".
                if (result == "")
                {
                    throw new AppException("不能得到科目编码规则!", 0);
                }

                return result.Replace(",", "");

            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 得到指定档案的栏目名称字典
        /// </summary>
        /// <param name="cKey"></param>
        /// <returns></returns>
        public Hashtable GetColumnNameByKey(string cKey)
        {
            Hashtable h = new Hashtable();
            SqlConnection conn = new SqlConnection(connStr);
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("", conn);
                // Lowercased field names map to captions. The ORDER BY is lost in a Hashtable, and
                // two fields that are equal after lowercasing make Add throw ArgumentException. No
                // rows at all throws AppException.
                cmd.CommandText = "select  * from AA_ColumnDic "
                  + " where cKey = @cKey ORDER BY iColPos";
                cmd.Parameters.Add("@cKey", SqlDbType.NVarChar).Value = cKey == null ? "" : cKey;
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    string strField = reader["cFld"].ToString().ToLower();
                    string strCaption = reader["cCaption"].ToString();
                    h.Add(strField, strCaption);
                }
                reader.Close();

                if (h.Count == 0)
                {
                    throw new AppException("不能得到档案栏目名称!", 0);
                }

                return h;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 得到指定档案的栏目类型字典
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public Hashtable GetColumnTypesByKey(string tableName)
        {
            Hashtable h = new Hashtable();
            SqlConnection conn = new SqlConnection(connStr);
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("", conn);
                //栏目列名 COLUMN_NAME 栏目类型 TYPE_NAME 最大长度 PRECISION
                cmd.CommandType = CommandType.StoredProcedure;
                // sp_columns returns one row per column of the named table.
                cmd.CommandText = "sp_columns";
                cmd.Parameters.Add("@table_name", SqlDbType.NVarChar).Value = tableName == null ? "" : tableName;
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    string strField = reader["COLUMN_NAME"].ToString().ToLower();
                    // GetColumnType opens a separate connection for each column while this reader
                    // is still open on the first one.
                    string strType = GetColumnType(reader["TYPE_NAME"].ToString());
                    string strPrecision = reader["PRECISION"].ToString();
                    // Each value joins the mapped type and the precision with an underscore; for
                    // example, mapped type 3 and precision 10 give "3_10".
                    h.Add(strField, strType + "_" + strPrecision);
                }
                if (h.Count == 0)
                {
                    throw new AppException("不能得到档案栏目的类型信息!", 0);
                }
                return h;
            }
            finally
            {
                conn.Close();
            }

        }

        /// <summary>
        /// 取得as4栏目数据类型与u8栏目数据类型的对应关系
        /// </summary>
        /// <param name="columnType"></param>
        /// <returns></returns>
        public string GetColumnType(string columnType)
        {
            string result = "";
            SqlConnection conn = new SqlConnection(connStr);
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("", conn);
                // Maps a U8 type name to iBgDataType from the first matching
                // bg_columnDatatypeContra row, or to "0" when none matches. A null name is queried
                // as an empty string.
                cmd.CommandText = "select * from bg_columnDatatypeContra where cU8DataType=@DataType";
                cmd.Parameters.Add("@DataType", SqlDbType.NVarChar).Value = columnType == null ? "" : columnType;
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    result = reader["iBgDataType"].ToString();
                }
                else
                {
                    result = "0";
                }
                return result;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 取得U8档案的编码规则
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public string GetCodeRuling(string tablename)
        {
            string result = "";
            //tablename参数表示的是档案类型,亦即keyword
            //比如科目是Code,客户是Customer
            //但是,公司是特例,此时返回4
            if (tablename == "Company")
            {
                return "4";
            }

            SqlConnection conn = new SqlConnection(connStr);
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("", conn);
                // Returns codingrule from the first GradeDef row for the keyword, or an empty
                // string when there is none.
                cmd.CommandText = "SELECT * FROM GradeDef where keyword=@keyword";
                cmd.Parameters.Add("@keyword", SqlDbType.NVarChar).Value = tablename == null ? "" : tablename;
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    result = reader["codingrule"].ToString();
                }
                return result;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 得到项目大类的栏目名称
        /// </summary>
        /// <param name="cKey"></param>
        /// <returns></returns>
        public Hashtable GetItemBigColumnsByKey(string cKey)
        {
            Hashtable h = new Hashtable();
            SqlConnection conn = new SqlConnection(connStr);
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("", conn);
                // Only rows with iSubItem '0' are read.
                cmd.CommandText = "select * from fitemstructure where citem_class=@cKey and iSubItem='0'";
                cmd.Parameters.Add("@cKey", SqlDbType.NVarChar).Value = cKey == null ? "" : cKey;
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    string strField = reader["cfield_name"].ToString().ToLower();
                    string strCaption = reader["ctext"].ToString();
                    string strtype = reader["itype"].ToString();
                    string strlength = reader["ilength"].ToString();
                    // Each value joins caption, type and length with single quotes, so caption C,
                    // type T and length L give "C'T'L".
                    h.Add(strField, strCaption + "'" + strtype + "'" + strlength);
                }
                if (h.Count == 0)
                {
                    throw new AppException("不能得到项目大类栏目信息!", 0);
                }
                // i_id is dropped after the empty check, so a class whose only column is i_id
                // returns an empty table instead of throwing.
                h.Remove("i_id");
                return h;
            }
            finally
            {
                conn.Close();
            }
        }

        public DataSet GetTableDatas(string tableName)
        {
            SqlConnection conn = new SqlConnection(connStr);
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("", conn);
                // The table name cannot be a parameter, so it goes through QuoteName instead.
                cmd.CommandText = "select * from " + QuoteName(tableName);
                cmd.CommandType = CommandType.Text;
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                DataSet ds = new DataSet();
                da.Fill(ds);
                return ds;
            }
            finally
            {
                conn.Close();
            }
        }

        public DataSet GetTableDatas(string[] codes, string[] datas, string tableName, string CodeField)
        {
            string strsql = "";
            // codes must hold at least one name. With null or an empty array, strsql stays empty
            // and removing its last character throws ArgumentOutOfRangeException.
            if (codes != null && codes.Length > 0)
            {
                for (int i = 0; i < codes.Length; i++)
                {
                    strsql = strsql + QuoteName(codes[i]) + ",";
                }
            }
            // Drops the trailing comma of the column list.
            strsql = strsql.Remove(strsql.Length - 1, 1);
            SqlConnection conn = new SqlConnection(connStr);
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("", conn);
                string selectSql = "select  " + strsql + " from " + QuoteName(tableName);
                // datas is handled in three ways: null reads every row, and an empty array adds
                // "where 1<>1" so that only the schema comes back. Otherwise each value becomes a
                // parameter @p0, @p1 and so on in an IN list, with null values sent as empty
                // strings. For example, codes {cCode, cName}, datas {"01","02"}, CodeField cCode
                // and table Customer select [cCode],[cName] from [Customer] where ([cCode] in
                // (@p0,@p1)).
                if (datas != null && datas.Length > 0)
                {
                    selectSql = selectSql + " where (" + QuoteName(CodeField) + " in (";

                    for (int i = 0; i < datas.Length; i++)
                    {
                        selectSql = selectSql + "@p" + i + ",";
                        cmd.Parameters.Add("@p" + i, SqlDbType.NVarChar).Value = datas[i] == null ? "" : datas[i];
                    }
                    selectSql = selectSql.Remove(selectSql.Length - 1, 1);
                    selectSql += "))";
                }
                else if (datas != null && datas.Length == 0)
                {
                    selectSql += " where 1<>1";
                }
                cmd.CommandText = selectSql;

                cmd.CommandType = CommandType.Text;
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                DataSet ds = new DataSet();
                da.Fill(ds);
                return ds;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Brackets each dot-separated part after trimming it. One existing pair of brackets is
        /// removed first and its "]]" unescaped, then every "]" is doubled. So "dbo.[a]]b]" becomes
        /// "[dbo].[a]]b]" and "x]y" becomes "[x]]y]". A dot inside brackets still counts as a
        /// separator, and a null name throws NullReferenceException.
        /// </summary>
        private static string QuoteName(string name)
        {
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();
                if (part.Length >= 2 && part.StartsWith("[") && part.EndsWith("]"))
                {
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                }
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }

        /// <summary>
        /// 得到项目大类的编码规则
        /// </summary>
        /// <param name="cKey"></param>
        /// <returns></returns>
        public string getItemBigCodeRule(string cKey)
        {
            string result = "";
            SqlConnection conn = new SqlConnection(connStr);
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("", conn);
                // Returns crule from the first fitem row for the class code, or an empty string
                // when there is none.
                cmd.CommandText = "select crule from fitem where citem_class=@cKey";
                cmd.Parameters.Add("@cKey", SqlDbType.NVarChar).Value = cKey == null ? "" : cKey;
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    result = reader["crule"].ToString();
                }
                return result;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 得到全部U8科目数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllU8CodeData()
        {
            SqlConnection conn = new SqlConnection(connStr);
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("", conn);
                // Columns are aliased Code, Name and Class, and rows are ordered by code.
                cmd.CommandText = "select cCode as Code,cCode_Name as Name,cClass as Class from code order by cCode";
                cmd.CommandType = CommandType.Text;
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                DataSet ds = new DataSet();
                da.Fill(ds);
                return ds.Tables[0];
            }
            finally
            {
                conn.Close();
            }
        }
    }
}
