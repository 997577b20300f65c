/*
 * Handles user authorization for budget data, always for the logged-in user supplied at
 * construction: it saves a user's or group's grants, renders the current grants of one
 * authorization relation as XML, builds permission trees, and checks whether the user holds a
 * permission digit over a combination of codes. A relation names up to four keys (such as Item,
 * Form, Organ or a caliber archive key), and a grant is a string of '0'/'1' characters whose index
 * i is permission digit i. The check methods return an empty string for allowed and a readable
 * message otherwise; Update and ShowAuths turn exceptions into message strings instead of
 * throwing. A rules object and an access object are created on first use and then reused by every
 * later call on the same instance, so state set on them (such as AuthControlType in GetModuleAuth)
 * carries over to later calls.
 */
using System;
using System.Collections;
using System.Xml;


using SELSARO.U8.Budget.BO;
using static SELSARO.U8.Budget.BO.BGEnum;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 用户授权的Facade
    /// </summary>
    public class AuthSetFacade : FacadeBase
    {
        /// <summary>
        /// Task code that Update claims with ApplyTask and releases with FreeTask around each save.
        /// </summary>
        const string taskID = "BM01060202";
        /// <summary>
        /// Created on first use by GetRules and reused afterwards; GetModuleAuth changes its
        /// AuthControlType, which later calls then see.
        /// </summary>
        AuthSetRules mRules = null;
        /// <summary>
        /// Created on first use by GetAccess and shared by the lookup, tree and check methods
        /// below.
        /// </summary>
        AuthSetAccess mAccess = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="objLogin"></param>
        public AuthSetFacade(LoginData objLogin)
            : base(objLogin)
        {

        }

        /// <summary>
        /// Returns the cached rules object, creating it with the current login data and a null
        /// second argument the first time.
        /// </summary>
        private AuthSetRules GetRules()
        {
            if (mRules == null)
            {
                mRules = new AuthSetRules(GetLoginData(), null);
            }
            return mRules;
        }

        /// <summary>
        /// Returns the cached access object, creating it with the current login data and a null
        /// second argument the first time.
        /// </summary>
        private AuthSetAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new AuthSetAccess(GetLoginData(), null);
            }
            return mAccess;
        }

        /// <summary>
        /// 授权
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="relAuthID"></param>
        /// <param name="bGroup"></param>
        /// <param name="objsXml"></param>
        /// <returns></returns>
        public string Update(string userID, string relAuthID, string bGroup, string objsXml)
        {
            // ApplyTask sits inside the try, so FreeTask in the finally block also runs when
            // ApplyTask itself throws.
            try
            {
                ApplyTask(taskID);

                // Convert.ToBoolean accepts "True"/"False" in any case; other text throws a
                // FormatException, which the general catch below turns into its message. The rules
                // result is returned through ToString.
                return this.GetRules().Update(userID, relAuthID,
                    Convert.ToBoolean(bGroup), objsXml).ToString();
            }
            catch(AppException appExp)
            {
                // On failure the caller gets the exception text in place of the result string, so
                // both arrive through the same return value.
                return appExp.Message;
            }
            catch (Exception exp)
            {
                return exp.Message;
            }
            finally
            {
                FreeTask(taskID);
            }
        }

        /// <summary>
        /// 返回树
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="relAuthID"></param>
        /// <param name="bGroup"></param>
        /// <returns></returns>
        public string ShowAuths(string userID, string relAuthID,
            string bGroup)
        {
            // Builds <root> with one element per non-empty relation key holding a Code child per
            // granted record, then <Auths> with the merged permission IDs, then <AuthDatas> with
            // the grid text from AuthSetDataWriter.
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml("<root></root>");
                XmlElement root = doc.DocumentElement;


                // Maps each non-empty relation key to the list that collects, from every grant,
                // the code at that key's position.
                Hashtable htDataCollectionsByFlag = new Hashtable();     //权限关系:所生成的权限数据
                // Maps each non-empty relation key to a code-to-name table from GetAllDatasByKey,
                // used by the grid writer to show names.
                Hashtable htAllDatas = new Hashtable();     //所有相关数据
                ArrayList ListAuthCode1 = new ArrayList();
                ArrayList ListAuthCode2 = new ArrayList();
                ArrayList ListAuthCode3 = new ArrayList();
                ArrayList ListAuthCode4 = new ArrayList();
                // Collects the '0'/'1' permission string of every grant, merged into one string
                // below.
                ArrayList ListAuths = new ArrayList();    //全部权限串

                AuthRelationRules arRules = new AuthRelationRules(GetLoginData(),
                    null);
                AuthRelation relAuth = arRules.GetAuthRelation(relAuthID);
                // Keys are compared with "" only, so a null key passes this test. Hashtable.Add
                // throws if two positions hold the same key; the outer catch then returns that
                // message.
                if (relAuth.RelAuthKey1 != "")
                {
                    htDataCollectionsByFlag.Add(relAuth.RelAuthKey1, ListAuthCode1);

                    htAllDatas.Add(relAuth.RelAuthKey1, GetAllDatasByKey(relAuth.RelAuthKey1));
                }
                if (relAuth.RelAuthKey2 != "")
                {
                    htDataCollectionsByFlag.Add(relAuth.RelAuthKey2, ListAuthCode2);
                    htAllDatas.Add(relAuth.RelAuthKey2, GetAllDatasByKey(relAuth.RelAuthKey2));
                }
                if (relAuth.RelAuthKey3 != "")
                {
                    htDataCollectionsByFlag.Add(relAuth.RelAuthKey3, ListAuthCode3);
                    htAllDatas.Add(relAuth.RelAuthKey3, GetAllDatasByKey(relAuth.RelAuthKey3));
                }
                if (relAuth.RelAuthKey4 != "")
                {
                    htDataCollectionsByFlag.Add(relAuth.RelAuthKey4, ListAuthCode4);
                    htAllDatas.Add(relAuth.RelAuthKey4, GetAllDatasByKey(relAuth.RelAuthKey4));
                }

              

                //加入权限数据到权限关系编码(RelAuthKeyN)所对应的ArrayList中
                AuthDataCollection authCol = GetRules().GetAuthsByTerms(userID,
                    relAuthID, Convert.ToBoolean(bGroup));
                // Each grant adds exactly one code to every active key list, so the i-th Code
                // under each key element and the i-th entry of ListAuths come from the same grant.
                foreach (AuthData tmpAuthData in authCol)
                {
                    if(relAuth.RelAuthKey1 != "")((ArrayList)htDataCollectionsByFlag[relAuth.RelAuthKey1]).Add(tmpAuthData.AuthCode1);
                    if (relAuth.RelAuthKey2 != "") ((ArrayList)htDataCollectionsByFlag[relAuth.RelAuthKey2]).Add(tmpAuthData.AuthCode2);
                    if (relAuth.RelAuthKey3 != "") ((ArrayList)htDataCollectionsByFlag[relAuth.RelAuthKey3]).Add(tmpAuthData.AuthCode3);
                    if (relAuth.RelAuthKey4 != "") ((ArrayList)htDataCollectionsByFlag[relAuth.RelAuthKey4]).Add(tmpAuthData.AuthCode4);
                    ListAuths.Add(tmpAuthData.Auths);

                }

                // 拼接权限编码节点
                foreach (string type in htDataCollectionsByFlag.Keys)
                {
                    // The relation key becomes the element name, so it must be a valid XML name or
                    // CreateElement throws.
                    XmlElement typenode = doc.CreateElement(type);
                    foreach (string ids in (ArrayList)htDataCollectionsByFlag[type])
                    {
                        XmlElement idnode = doc.CreateElement("Code");
                        idnode.InnerText = ids;
                        typenode.AppendChild(idnode);
                    }
                    root.AppendChild(typenode);

                }

                XmlElement authsNode = doc.CreateElement("Auths");

                //由大到小排序后得到最高权限串
                string tmpAllAuths = this.getMaxedAuth(ListAuths);

                //返回key为排序号,value为权限编码的字符串
                string tmpAuths = this.getAuthIDByAuthStr(tmpAllAuths);

                authsNode.InnerText = tmpAuths;
                root.AppendChild(authsNode);

                // 获取要授权的单元格名称，需要根据权限关系进行定位
                Hashtable htCellName = GetCellName(relAuth);
                //所有的权限编码
                ArrayList listAuthForComplete = GetAccess().GetAllAuthCodes();

                //所有报表（含同步报表）
                FormFacade formFadcade = new FormFacade(GetLoginData());
   
                // An empty FormType array is passed, as in the other form lookups in this class.
                FormCollection allForms = formFadcade.GetFormsIncludeSyn(new FormType[0]);
                // The writer gets the relation, captions, per-key codes and names, raw grants,
                // every permission code and every form; Operate returns the text stored below.
                string authDatas = new CellOperation(new AuthSetDataWriter(relAuth, 
                    htCellName, htDataCollectionsByFlag, htAllDatas, authCol, 
                    listAuthForComplete, allForms)).Operate();

                XmlElement authDatasNode = doc.CreateElement("AuthDatas");
                // Set as InnerText, so markup in the writer's output is escaped rather than
                // parsed.
                authDatasNode.InnerText = authDatas;
                root.AppendChild(authDatasNode);

                return doc.InnerXml;
            }
            catch (Exception exp)
            {
                // Any failure returns the message text in place of XML, so callers must tell the
                // two apart by content.
                return exp.Message;
            }
        }

        #region 授权单元格名称

        /// <summary>
        /// 要授权时需要根据权限组拼写的单元格名称
        /// </summary>
        /// <param name="relAuth">权限关系</param>
        /// <returns></returns>
        public Hashtable GetCellName(AuthRelation relAuth)
        {
            //取得需要授权的相关数据的组合关系配置
            AuthRelationFacade arFacade = new AuthRelationFacade(GetLoginData());
            // Maps relation key to display name; a key missing from it makes ToString below throw
            // NullReferenceException.
            SortedList slRelAuths = arFacade.GetAllRelAuths();

            // Sorted by permission Order, so leaf captions are numbered in ascending Order.
            SortedList tree = GetAuthTree(relAuth.RelAuthID);
            Hashtable htCells = new Hashtable();
            // Each value has the form "key'display name"; the Hashtable key is the position of
            // that relation key (1-4).
            if (relAuth.RelAuthKey1 != "")
                htCells.Add(1, relAuth.RelAuthKey1 + "'" + slRelAuths[relAuth.RelAuthKey1].ToString());
            if (relAuth.RelAuthKey2 != "")
                htCells.Add(2, relAuth.RelAuthKey2 + "'" + slRelAuths[relAuth.RelAuthKey2].ToString());
            if (relAuth.RelAuthKey3 != "")
                htCells.Add(3, relAuth.RelAuthKey3 + "'" + slRelAuths[relAuth.RelAuthKey3].ToString());
            if (relAuth.RelAuthKey4 != "")
                htCells.Add(4, relAuth.RelAuthKey4 + "'" + slRelAuths[relAuth.RelAuthKey4].ToString());

            // Leaf captions are numbered from the count of key entries. With keys in positions 1
            // and 2 and a tree of two end-grade permissions, entries 3 and 4 hold
            // "authID'ParentName_ChildName".
            int count = htCells.Count;
            foreach (int key in tree.Keys)
            {
                Auth tmpAuth = (Auth)tree[key];

                //数权限串中最低级次的权限，并得到其上级权限对象
                if (tmpAuth.IsEndGrade)
                {
                    // Fetches the parent once per leaf so the caption can show the parent name
                    // before the leaf name.
                    Auth tmpSupAuth = GetAccess().GetAuthByAuthID(tmpAuth.SupAuthID);
                    htCells.Add(count + 1,tmpAuth.AuthID+"'"+ tmpSupAuth.AuthName + "_" + tmpAuth.AuthName);
                    count++;
                }
            }

            return htCells;
        }

        #endregion

        /// <summary>
        /// 取得单元格中的所有内容
        /// </summary>
        /// <param name="relAuthKey"></param>
        /// <returns></returns>
        public Hashtable GetAllDatasByKey(string relAuthKey)
        {
            // Item, Form and Organ are read from their own facades; any other key is treated as a
            // caliber archive key.
            Hashtable htAuthCodeAndName = new Hashtable();

            if (relAuthKey == "Item")
            {
                ItemFacade itemFacade = new ItemFacade(GetLoginData());
                foreach (Item item in itemFacade.GetItems())
                {
                    htAuthCodeAndName.Add(item.ItemCode, item.ItemName);
                }
            }
            else if (relAuthKey == "Form")
            {
                FormFacade formFacade = new FormFacade(GetLoginData());
                foreach (Form frm in formFacade.GetForms(new FormType[0]))
                {
                    // Hashtable.Add throws on a duplicate code.
                    htAuthCodeAndName.Add(frm.Code, frm.Name);
                }

                // Synchronized styles go into the same table as forms, so a style code equal to a
                // form code makes Add throw.
                SynFacade synFacade = new SynFacade(GetLoginData());
                SynStyleCollection synStyles = synFacade.SelectAll();
                foreach (SynStyle synStyle in synStyles)
                {
                    htAuthCodeAndName.Add(synStyle.SynCode, synStyle.SynName);
                }
            }
            else if (relAuthKey == "Organ")
            {
                OrganFacade organFacade = new OrganFacade(GetLoginData());
                foreach (Organ organ in organFacade.GetOrgans())
                {
                    htAuthCodeAndName.Add(organ.OrganCode, organ.OrganName);
                }
            }
            else
            {
                CaliberArchiveFacade caFacade = new CaliberArchiveFacade(
                    GetLoginData());
                foreach (CaliberItem caliberItem in caFacade.GetCaliberItems(
                    relAuthKey))
                {
                    htAuthCodeAndName.Add(caliberItem.CaliberCode,
                        caliberItem.CaliberName);
                }
            }

            return htAuthCodeAndName;
        }

        /// <summary>
        /// 返回给定多个权限串的最大权限
        /// </summary>
        /// <param name="auths">权限串ArrayList</param>
        /// <returns>权限串</returns>
        public string getMaxedAuth(ArrayList auths)
        {
            // Merges the strings as a bitwise OR: a position becomes "1" unless both strings hold
            // "0" there, and any character other than "0" counts as "1". An empty list gives "".
            if (auths.Count > 0)
            {
                string tmpMaxAuth = auths[0].ToString();
                for(int i=1; i<auths.Count; i++)
                {
                    string tmpAuth =auths[i].ToString();
                    string tmpString = "";
                    // The loop runs over the length of the incoming string, so a shorter one
                    // truncates the running result, and a longer one makes Substring throw
                    // ArgumentOutOfRangeException.
                    for(int j=0; j<tmpAuth.Length; j++)
                    {
                        if (tmpMaxAuth.Substring(j, 1) == "0" && tmpAuth.Substring(j, 1) == "0")
                        {
                            tmpString += "0";
                        }
                        else
                        {
                            tmpString += "1";
                        }
                    }
                    tmpMaxAuth = tmpString;
                }
                return tmpMaxAuth;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 根据权限串返回权限的字符串
        /// </summary>
        /// <param name="auths">权限串</param>
        /// <returns></returns>
        public string getAuthIDByAuthStr(string auths)
        {
            // Returns "" for an empty string or one equal to the access layer's string for 0.
            if (auths == "" || auths == GetAccess().GetAuthString(0)) return "";

            string authString = "";
            // Each "1" at index i becomes the ID of digit i followed by an apostrophe; for example
            // "0101" gives "id1'id3'" before the trim below.
            for (int i = 0; i < auths.Length; i++)
            {
                if (auths[i].ToString() == "1")
                {
                    authString += GetAccess().GetAuthIDByAuthDigit(i) + "'";
                }
            }
            // Drops the trailing apostrophe; when no "1" was found the string stays empty.
            if (authString.Length > 0)
                authString = authString.Remove(authString.Length - 1, 1);
            return authString;
        }

        /// <summary>
        /// 根据权限关系Key返回权限关系配置树
        /// </summary>
        /// <param name="relAuthKey">权限关系Key</param>
        /// <returns>.net行权限关系的数据格式</returns>
        public string GetRelAuthConstitueTreeByKey(string relAuthKey)
        {
            // Returns <root> with one <Item> per record holding <ID> and <Name>; form records also
            // get <Type>.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<root></root>");
            XmlElement root = doc.DocumentElement;

            if (relAuthKey == "Item")
            {
                ItemFacade itemFacade = new ItemFacade(GetLoginData());
                foreach (Item item in itemFacade.GetItems())
                {
                    XmlElement ele = doc.CreateElement("Item");
                    XmlElement id = doc.CreateElement("ID");
                    id.InnerText = item.ItemCode;
                    XmlElement name = doc.CreateElement("Name");
                    name.InnerText = item.ItemName;
                    ele.AppendChild(id);
                    ele.AppendChild(name);
                    root.AppendChild(ele);
                }
            }
            else if (relAuthKey == "Form")
            {
                FormFacade formFacade = new FormFacade(GetLoginData());
                // Unlike GetAllDatasByKey, synchronized styles are not listed here, only forms.
                foreach (Form frm in formFacade.GetForms(new FormType[0]))
                {
                    XmlElement ele = doc.CreateElement("Item");
                    XmlElement id = doc.CreateElement("ID");
                    id.InnerText = frm.Code;
                    XmlElement name = doc.CreateElement("Name");
                    name.InnerText = frm.Name;
                    XmlElement type = doc.CreateElement("Type");
                    type.InnerText = frm.Type.ToString();

                    ele.AppendChild(id);
                    ele.AppendChild(name);
                    ele.AppendChild(type);
                    root.AppendChild(ele);
                }

            }
            else if (relAuthKey == "Organ")
            {
                OrganFacade organFacade = new OrganFacade(GetLoginData());
                foreach (Organ organ in organFacade.GetOrgans())
                {
                    XmlElement ele = doc.CreateElement("Item");
                    XmlElement id = doc.CreateElement("ID");
                    id.InnerText = organ.OrganCode;
                    XmlElement name = doc.CreateElement("Name");
                    name.InnerText = organ.OrganName;
                    ele.AppendChild(id);
                    ele.AppendChild(name);
                    root.AppendChild(ele);
                }
            }
            else
            {
                // Any key other than Item, Form and Organ is looked up as a caliber archive key.
                CaliberArchiveFacade caFacade = new CaliberArchiveFacade(
                    GetLoginData());
                foreach (CaliberItem caliberItem in caFacade.GetCaliberItems(
                    relAuthKey))
                {
                    XmlElement ele = doc.CreateElement("Item");
                    XmlElement id = doc.CreateElement("ID");
                    id.InnerText = caliberItem.CaliberCode;
                    XmlElement name = doc.CreateElement("Name");
                    name.InnerText = caliberItem.CaliberName;
                    ele.AppendChild(id);
                    ele.AppendChild(name);
                    root.AppendChild(ele);
                }
            }

            return doc.InnerXml;
        }

        /// <summary>
        /// 根据权限关系编码拼写权限树
        /// </summary>
        /// <param name="relAuthID">权限关系编码</param>
        /// <returns>SortedList 权限关系树 其中Value为Auth</returns>
        public SortedList GetAuthTree(string relAuthID)
        {
            // Keyed by permission Order. SortedList.Add throws on a duplicate key, so Orders must
            // be unique across all sets added below.
            SortedList ucTree = new SortedList();
            
            //1.得到授权关系对象内容
            AuthRelationRules arRules = new AuthRelationRules(GetLoginData(),
                null);
            // When both BudgetMaking and BudgetControl are set, the tree holds both permission
            // sets merged in one Order sequence.
            AuthRelation relationAuth = arRules.GetAuthRelation(relAuthID);
            AuthAccess aAccess = new AuthAccess(GetLoginData(),
                null);

            //2.判断授权关系是否包含预算编制
            if (relationAuth.BudgetMaking)
            {
                //遍历该关系的Key1
                if (relationAuth.RelAuthKey1 == "Item")
                {
                        //1.非流程方式，取得预算项目库授权所使用的权限体系 (AuthType = 3 预算项目)
                        foreach (Auth auth in aAccess.GetAuths(3))
                        {
                            ucTree.Add(auth.Order, auth);
                        }

                }
                else
                {
                    //2.流程方式(报表/组织机构任选两种)，取得预算编制授权所使用的权限体系
                    //(AuthType = 1 预算编制)，否则取预算项目的权限体系 (AuthType = 3)
                    foreach (Auth auth in aAccess.GetAuths(getFlwObj(relationAuth)))
                    {
                        ucTree.Add(auth.Order, auth);
                    }

                }
                
            }

            //3.判断授权关系是否包含预算执行
            if (relationAuth.BudgetControl)
            {
                //取得预算执行授权所使用的权限体系 (AuthType = 2 预算执行)
                foreach (Auth auth in aAccess.GetAuths(2))
                {
                    ucTree.Add(auth.Order, auth);
                }
            }


            return ucTree;

        }
        //如果只包含组织机构或预算报表则流程方式选组织机构或预算报表
        //否则就是非流程方式
        /// <summary>
        /// 获取流程类型
        /// </summary>
        /// <param name="relauth">权限关系实体</param>
        /// <returns>1 报表/机构二选一(预算编制权限体系) 3 非流程思想(预算项目权限体系)</returns>
        private int getFlwObj(AuthRelation relauth)
        {
            // Returns 1 when the non-empty keys are exactly Form and Organ, or a single key that
            // is Form or Organ; otherwise 3.
            ArrayList list = getRelAuthList(relauth);
            // Three or four keys, and also zero keys (neither Contains test matches), fall through
            // to 3.
            if (list.Count < 3)
            {
                if (list.Count > 1)
                {
                    list.Sort();
                    // After sorting, ["Organ","Form"] gives "FormOrgan" and returns 1;
                    // ["Item","Organ"] gives "ItemOrgan" and returns 3.
                    if (list[0].ToString() + list[1].ToString() == "FormOrgan") //排序后 如果是报表机构则满足要求'
                    {
                        return 1;
                    }

                }
                else
                {
                    if (list.Contains("Organ") || list.Contains("Form"))
                        return 1;
                }
            }
            return 3;
        }

        /// <summary>
        /// 取得权限关系实体的关系数组
        /// </summary>
        /// <param name="relauth">权限关系实体</param>
        /// <returns></returns>
        private ArrayList getRelAuthList(AuthRelation relauth)
        {
            // Unlike ShowAuths and GetCellName, null keys and keys made only of whitespace are
            // skipped here, and key order is kept.
            ArrayList list = new ArrayList();
            if (relauth.RelAuthKey1 != null && !relauth.RelAuthKey1.Trim().Equals(""))
                list.Add(relauth.RelAuthKey1);
            if (relauth.RelAuthKey2 != null && !relauth.RelAuthKey2.Trim().Equals(""))
                list.Add(relauth.RelAuthKey2);
            if (relauth.RelAuthKey3 != null && !relauth.RelAuthKey3.Trim().Equals(""))
                list.Add(relauth.RelAuthKey3);
            if (relauth.RelAuthKey4 != null && !relauth.RelAuthKey4.Trim().Equals(""))
                list.Add(relauth.RelAuthKey4);

            return list;

        }

        /// <summary>
        /// 根据权限关系编号返回权限树Xml
        /// </summary>
        /// <param name="relAuthID">权限关系编号</param>
        /// <returns>.net的权限树数据格式</returns>
        public string GetAuthTreeXml(string relAuthID)
        {
            // Items come out in ascending Order; each <Item> holds the permission's own XML as its
            // inner markup.
            SortedList tree = GetAuthTree(relAuthID);

            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<root></root>");
            XmlElement root = doc.DocumentElement;

            foreach (Auth auth in tree.Values)
            {
                XmlElement ele = doc.CreateElement("Item");
                // Setting InnerXml parses the text, so GetXml must return well-formed fragments.
                ele.InnerXml = auth.GetXml();
                root.AppendChild(ele);
            }

            return doc.InnerXml;
        }

        #region 权限判定

        /// <summary>
        /// 模块权限根据传入的权限Xml转化为权限对象
        /// </summary>
        /// <param name="authXml"></param>
        /// <returns>ModuleAuth对象</returns>
        public ModuleAuth GetModuleAuth(string authXml)
        {
            // Input must be an element with children key1-key4 and code1-code4; a missing child
            // makes SelectSingleNode return null and InnerText throw.
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities in the input are not fetched.
            doc.XmlResolver = null;
            doc.LoadXml(authXml);
            XmlElement root = doc.DocumentElement;

            SortedList relAuthsC = new SortedList();

            for (int i = 1; i <= 4; i++)
            {
                string tmpKey = root.SelectSingleNode("key" + i).InnerText;
                string tmpCode = root.SelectSingleNode("code" + i).InnerText;

                // Empty keys are skipped; SortedList.Add throws if the same key appears twice.
                if (tmpKey != "")
                    relAuthsC.Add(tmpKey, tmpCode);
            }
            // Setting this on the cached rules object also affects later calls on this facade that
            // use GetRules.
            GetRules().AuthControlType = AuthType.BudgetForm;
            IAuthControlApp authControlApp = new AuthControlApp();
            authControlApp.Add("AuthType", AuthType.BudgetForm);
            return this.GetRules().GetModuleAuth(relAuthsC, authControlApp);
        }

        /// <summary>
        /// 判断是否有权限
        /// </summary>
        /// <param name="authXml">权限Xml</param>
        /// <param name="authID">权限编码</param>
        /// <returns></returns>
        public string IsHaveAuth(string authXml, string authID)
        {
            // The user record is read before the admin test, and its ID appears in the denial
            // message below.
            UserAccess userAccess = new UserAccess(GetLoginData(), null);

            User objUser = userAccess.GetAllUsers()[GetLoginData().UserID];

			// 系统管理员具有进入所有组织机构的操作权限！
			if (GetLoginData().IsAdmin)
			{
				// Admin is taken from the login data here, while IsHaveAuthByHT reads it from the
				// user record.
				return "";
			}
			else
			{
                // Several permission XMLs joined by '@' return one "true"/"false" per part, also
                // joined by '@'. A part whose permission string is empty counts as "false".
                if (authXml.IndexOf("@") >= 0)
				{
					string values = "";
					// For example, two parts granted and denied return "true@false". Each part is
					// parsed and resolved separately.
					for (int i = 0; i < authXml.Split('@').Length; i++)
					{
						ModuleAuth mAuth = GetModuleAuth(authXml.Split('@')[i].ToString());
						string smAuthStr = mAuth.GetAuthString(mAuth);//如果权限tree中有一个下级的权限是有的，那么上级权限就应该是没有的。以下层的权限串来判断权限，将权限拆开，分别取算出来，如有权限就为1，没有权限抛错误信息
						
						// authID is read as a decimal index into the permission string; an index
						// beyond its length makes Substring throw.
						if (smAuthStr != "" && smAuthStr.Substring(Convert.ToInt32(authID), 1) == "1") values += "true"; else values += "false";
						if (i != authXml.Split('@').Length - 1)
							values += "@";
					}
					return values;
				}
				else{
					// Single-XML mode returns "" when the digit is "1", otherwise a message naming
					// the codes and the permission.
					ModuleAuth mAuth = GetModuleAuth(authXml);
					string smAuthStr = mAuth.GetAuthString(mAuth);//如果权限tree中有一个下级的权限是有的，那么上级权限就应该是没有的。以下层的权限串来判断权限，将权限拆开，分别取算出来，如有权限就为1，没有权限抛错误信息


					if (smAuthStr != "")
					{
						//获取下级权限是否有权限值
						string id = smAuthStr.Substring(Convert.ToInt32(authID), 1);
						if (id == "1")
						{
							return "";
						}
					}

					
					
					

					// The XML is parsed again to read key and code pairs for the message text.
					XmlDocument doc = new XmlDocument();
					doc.XmlResolver = null;
					doc.LoadXml(authXml);
					XmlElement root = doc.DocumentElement;

					AuthRelationFacade arFacade = new AuthRelationFacade(
							GetLoginData());
					SortedList slRelAuths = arFacade.GetAllRelAuths();

					// The permission at digit authID and its parent give the "Parent_Child" name
					// in the message.
					Auth curAuth = GetAccess().GetAuthByDigit(authID);
					Auth curSupAuth = GetAccess().GetAuthByAuthID(curAuth.SupAuthID);

					string strErrInfo = "用户(" + objUser.UserID + ")对";
					// Each non-empty key adds "display name(code)," so with one Organ key and code
					// 01 the message reads "用户(U)对<name>(01)没有'Parent_Child'权限！".
					for (int i = 1; i <= 4; i++)
					{
						string tmpKey = root.SelectSingleNode("key" + i).InnerText;
						string tmpCode = root.SelectSingleNode("code" + i).InnerText;

						if (tmpKey != "")
							strErrInfo += slRelAuths[tmpKey].ToString() + "(" + tmpCode + "),";
					}
					// Removes the last comma; when no key was set, the last character of the
					// prefix is removed instead.
					strErrInfo = strErrInfo.Substring(0, strErrInfo.Length - 1);
					strErrInfo += "没有'" + curSupAuth.AuthName + "_" +
						curAuth.AuthName + "'权限！";
					return strErrInfo;
				}
            }
        }

        /// <summary>
        /// 判断是否有权限
        /// </summary>
        /// <param name="ht">权限编码哈希表</param>
        /// <param name="authID">权限编号</param>
        public string IsHaveAuthByHT(Hashtable ht, string authID)
        {
            // Same check as IsHaveAuth, but the key-to-code pairs come from a Hashtable and admin
            // is read from the user record.
            UserAccess userAccess = new UserAccess(GetLoginData(), null);

            User objUser = userAccess.GetAllUsers()[GetLoginData().UserID];

            if (objUser.IsAdmin)
            {
                return "";
            }
            else
            {
                // This GetModuleAuth overload takes the table directly; AuthControlType is not set
                // here, so the cached rules keep whatever an earlier call left.
                ModuleAuth mAuth = GetRules().GetModuleAuth(ht);				
				string smAuthStr = mAuth.GetAuthString(mAuth);//如果权限tree中有一个下级的权限是有的，那么上级权限就应该是没有的。以下层的权限串来判断权限，将权限拆开，分别取算出来，如有权限就为1，没有权限抛错误信息

                if (smAuthStr != "")
                {
                    // authID is a decimal index into the permission string, as in IsHaveAuth.
                    string id = smAuthStr.Substring(Convert.ToInt32(authID), 1);
                    if (id == "1")
                    {
                        return "";
                    }
                }

                AuthRelationFacade arFacade = new AuthRelationFacade(
                    GetLoginData());
                SortedList slRelAuths = arFacade.GetAllRelAuths();

                Auth curAuth = GetAccess().GetAuthByDigit(authID);
                Auth curSupAuth = GetAccess().GetAuthByAuthID(curAuth.SupAuthID);

                string strErrInfo = "用户(" + objUser.UserID + ")对";
                // Message parts follow Hashtable enumeration order, and entries with an empty key
                // are skipped.
                foreach (string tmpKey in ht.Keys)
                {
                    string tmpCode = ht[tmpKey].ToString();
                    if (tmpKey != "")
                        strErrInfo += slRelAuths[tmpKey].ToString() + "(" + tmpCode + "),";
                }
                // Removes the final comma, or the last prefix character when no part was added.
                strErrInfo = strErrInfo.Substring(0, strErrInfo.Length - 1);
                strErrInfo += "没有'" + curSupAuth.AuthName + "_" +
                    curAuth.AuthName + "'权限！";
                return strErrInfo;
            }
        }

        #endregion

        #region 工作流权限判定

        /// <summary>
        /// 判断某公式维护实体是否有关联权限的工作流
        /// </summary>
        /// <param name="versionCode">版本号</param>
        /// <param name="organCode">组织机构号</param>
        /// <param name="formCode">预算报表号</param>
        /// <param name="regulate">公式</param>
        /// <param name="authID">权限编码 目前只有编制 执行两种权限</param>
        /// <returns></returns>
        public string IsHaveWorkFlowAuth(string versionCode, string organCode, string formCode, string regulate, string authID)
        {
            // The using block disposes the rules object on exit, so ShareString is read inside it.
            using (WorkFlowRules rule = new WorkFlowRules(GetLoginData(), null))
            {
                WF_EntityData entity = new WF_EntityData();
                entity.Version = versionCode;
                entity.Organ = organCode;
                entity.Form = formCode;
                entity.Regulate = regulate;

                // authID is parsed as a 16-bit integer and mapped to the workflow permission enum;
                // text that is not a number throws.
                BoolReturnValue result = rule.HasWorkFlowAuth(entity,
                    WF_EntityData.ToAuthEnum(Convert.ToInt16(authID)));
                if (result == BoolReturnValue.IS_HAS_OTHER_AUTH)//如果没有对这些报表公式关联工作流进行授权的信息则认为有权限
                {
                    return "";
                }
                else if (result == BoolReturnValue.IS_NOT_CONTROLED)//如果没有有关联则说明其它公式已有过授权设置，可通过权限设置判断
                {
                    return "";
                }
                else
                {
                    // Any other result is a denial, and the rules object supplies the message
                    // text.
                    return rule.ShareString;
                }
            }
        }

        #endregion

        /// <summary>
        /// 取得制单用户组织机构
        /// </summary>
        /// <returns>个人有权限的组织机构</returns>
        public ArrayList GetOrgansForMaking()
        {
            // Throws AppException "UserAuth.005" when the logged-in user is not in the user list.
            UserAccess userAccess = new UserAccess(GetLoginData(), null);
            UserCollection users = userAccess.GetUsers();
            if (!users.Contains(GetLoginData().UserID))
                throw new AppException("UserAuth.005");

            User user = users[GetLoginData().UserID];
            OrganCollection organs;
            // Admins get every organization; other users get those from the access layer's making
            // query, called with false.
            if (user.IsAdmin)
            {
                organs = new OrganAccess(GetLoginData(),
                    null).GetOrgans();
            }
            else
            {
                organs = this.GetAccess().
                    GetOrgansForMaking(user.UserID, false);
            }

            // Only organization codes are returned, in collection order.
            ArrayList result = new ArrayList();
            foreach (Organ organ in organs)
            {
                result.Add(organ.OrganCode);
            }

            return result;
        }


        /// <summary>
        /// 取得制单用户预算报表
        /// </summary>
        /// <returns>个人有权限的预算报表</returns>
        public ArrayList GetFormsForMaking()
        {
            // Unlike GetOrgansForMaking, the user is looked up without first checking that the
            // list contains it.
            UserAccess userAccess = new UserAccess(GetLoginData(), null);
            User user = userAccess.GetUsers()[GetLoginData().UserID];
            FormCollection forms;
            // Admins get every form of any type; other users get those from the access layer's
            // making query.
            if (user.IsAdmin)
            {
                forms = new FormAccess(GetLoginData(),
                    null).GetForms(new FormType[0]);
            }
            else
            {
                forms = this.GetAccess().
                    GetFormsForMaking(user.UserID, false);
            }

            ArrayList result = new ArrayList();
            foreach (Form form in forms)
            {
                result.Add(form.Code);
            }

            return result;
        }


        /// <summary>
        /// 取得制单用户预算报表（含同步报表）
        /// </summary>
        /// <returns>个人有权限的预算报表，包括同步报表，但没有自定义指标及其它报表</returns>
        public ArrayList GetFormsForSynAnalysis()
        {
            UserAccess userAccess = new UserAccess(GetLoginData(), null);
            User user = userAccess.GetUsers()[GetLoginData().UserID];
            FormCollection forms;
            // Admins get all forms plus synchronized forms; other users get the access layer's
            // synchronized-form query.
            if (user.IsAdmin)
            {
                forms = new FormFacade(GetLoginData()).GetFormsIncludeSyn(new FormType[0]);
            }
            else
            {
                forms = this.GetAccess().
                    GetFormsForSyn(user.UserID, false);
            }

            ArrayList result = new ArrayList();
            foreach (Form form in forms)
            {
                result.Add(form.Code);
            }

            return result;
        }

        /// <summary>
        /// 取得包含 授权预算项目的 组织机构
        /// </summary>
        /// <returns>个人有权限的组织机构</returns>
        public ArrayList GetOrgansForItem()
        {
            // Throws AppException "UserAuth.005" when the logged-in user is not in the user list.
            UserAccess userAccess = new UserAccess(GetLoginData(), null);
            UserCollection users = userAccess.GetUsers();
            if (!users.Contains(GetLoginData().UserID))
                throw new AppException("UserAuth.005");

            User user = users[GetLoginData().UserID];

            OrganCollection organs;
            // Admins get every organization; other users get those returned by GetOrgansForItem
            // with false and true.
            if (user.IsAdmin)
            {
                //获取组织机构
                organs = new OrganAccess(GetLoginData(), null).GetOrgans();
            }
            else
            {
                //基于 报表权限 的组织机构
                organs = this.GetAccess().GetOrgansForItem(user.UserID, false,true);
            }

            // Returns organization codes only, in collection order.
            ArrayList result = new ArrayList();
            foreach (Organ organ in organs)
            {
                result.Add(organ.OrganCode);
            }

            return result;
        }

    }
}
