/*
 * Serves budget-form data: form lists, form contents, style data and a combined XML tree of genres
 * and forms, plus save, delete, audit and unaudit operations. FormAccess, GenreAccess and
 * FormRules are created lazily through the instance properties and then reused for the life of the
 * facade, while several methods build their own short-lived access objects instead.
 * SaveFormContent chains into GetStyleData and SaveStyleData to rebuild list-form headers, and
 * GetAuthorizedForms intersects AuthSetFacade permissions with GetForms. Batch audit and unaudit
 * collect every failure and raise them together at the end.
 */
using System;
using System.Collections;
using System.Xml;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using static SELSARO.U8.Budget.BO.BGEnum;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework;
namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 窗体的外观对象。
    /// 消息参数说明：
    /// 1、表样显示码
    /// </summary>
    public class FormFacade : FacadeBase
    {
        #region 变量
        /// <summary>
        /// Backing field for FormAccessInstance. It stays null until the property is first read.
        /// </summary>
        private FormAccess mFormAccess;
        /// <summary>FormAccess实例</summary>
        public FormAccess FormAccessInstance
        {
            get
            {
                // The instance is built on first access and reused by every later call on this
                // facade, so all of them share the same login data captured at that moment.
                if (mFormAccess == null)
                {
                    mFormAccess  = new FormAccess(GetLoginData(), null);
                }
                return mFormAccess;
            }
        }
        /// <summary>
        /// Backing field for GenreAccessInstance, filled on first read.
        /// </summary>
        private GenreAccess mGenreAccess;
        /// <summary>GenreAccess实例</summary>
        public GenreAccess GenreAccessInstance
        {
            get
            {

                if (mGenreAccess == null)
                {
                    mGenreAccess = new GenreAccess(GetLoginData(), null);
                }
                return mGenreAccess;
            }
        }
        /// <summary>
        /// Backing field for FormRulesInstance. Save, delete, audit and unaudit all go through this
        /// shared rules object.
        /// </summary>
        private FormRules mFormRules;
        /// <summary>FormRules实例</summary>
        public FormRules FormRulesInstance
        {
            get
            {
                if (mFormRules == null)
                {
                    mFormRules = new FormRules(GetLoginData(), null);
                }
                return mFormRules;
            }
        }
        #endregion



        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="objLogin">部件登录数据对象</param>
        public FormFacade(LoginData objLogin)
            : base(objLogin)
        {
        }

        /// <summary>
        /// 取窗体
        /// </summary>
        /// <param name="formCode">窗体编码</param>
        public Form GetForm(string formCode)
        {
            // Reads through the cached FormAccess, so repeated calls reuse one access object.
            return FormAccessInstance.GetForm(formCode);
        }

        /// <summary>
        /// 取窗体列表
        /// </summary>
        public FormCollection GetForms(params FormType[] formTypes)
        {
            // The params array is forwarded as given. Calling with no arguments passes an empty
            // array, and FormAccess decides what that selects.
            return FormAccessInstance.GetForms(formTypes);
        }
        public FormCollection GetFormsIncludeSyn(params FormType[] formTypes)
        {
            // Starts from the same list GetForms would return, then extends it in place with one
            // entry per SynStyle.
            FormCollection objResult = FormAccessInstance.GetForms(formTypes);

            //添加表样表
            SynStyleCollection objStyles = new SynFacade(GetLoginData()).SelectAll();
            foreach(SynStyle objStyle in objStyles)
            {
                // Each SynStyle becomes a Form that carries only its name, code, type and list
                // flag. It is not a form loaded from FormAccess.
                Form objForm = new Form();
                objForm.Name=objStyle.SynName;
                objForm.Code=objStyle.SynCode;
                // GenreCode is the numeric value of FormType.SynStyle written as a string, so
                // these entries group under a code taken from the enum rather than a stored genre.
                objForm.GenreCode=Convert.ToInt32 (FormType.SynStyle).ToString();
                objForm.Type=FormType.SynStyle;
                objForm.IsListForm = false;
                objResult.Add(objForm);
            }
            return objResult;
        }
        /// <summary>
        /// 根据预算种类保存预算表信息到Xml字符串
        /// 所有的人都能看到的栏目应该传入Genre.TargetColumnForAll
        /// </summary>
        /// <returns>xml字符串</returns>
        public string GetXmlFormData()
        {
            // Builds a tree in which genres are nested by the "Genre" code rule and each form is
            // then attached as a leaf under the genre node whose Id equals the form's GenreCode.
            GenreCollection genreRes;
            Budget.Access.GenreAccess genreAccess = new Budget.Access.GenreAccess(GetLoginData(), null);
            genreRes = genreAccess.GetGenres();
            //CodeRule对象
            Budget.Access.CodeRuleAccess codeRuleAccess = new Budget.Access.CodeRuleAccess(GetLoginData(), null);
            CodeRule codeRuleGenre = codeRuleAccess.GetCodeRule("Genre");
            Budget.Access.FormAccess formAccess = new Budget.Access.FormAccess(GetLoginData(), null);
            FormCollection formRes = formAccess.GetForms();
            Hashtable nodelist = new Hashtable();
            SortItemCollection genreSort = new SortItemCollection();
            //添加SortItem对象到集合
            foreach (Genre objItem in genreRes)
            {
                // Each genre node is keyed by its code and labelled "(code)name". For example,
                // code 01 with name Sales gives the text "(01)Sales".
                genreSort.Add(new SortItem(objItem.GenreCode, "(" + objItem.GenreCode + ")" + objItem.GenreName));
            }
            //生成树数据
            SortData sortData = new SortData(codeRuleGenre, genreSort);
            XmlDocument sortDoc = sortData.ToDoc("预算表");

            //以id为key存储节点
            nodelist = new Hashtable();
            XmlNodeList xnl = sortDoc.SelectNodes(".//SortItem");
            foreach (XmlNode xn in xnl)
            {
                // Hashtable.Add throws ArgumentException on a duplicate key, so two SortItem nodes
                // with the same Id abort the method.
                nodelist.Add(xn.Attributes["Id"].Value, xn);
            }


            foreach (Form fo in formRes)
            {
                // Each form's GenreCode must match a genre node Id, because the node found here is
                // the one that receives the new leaf.
                XmlNode xn = (XmlNode)nodelist[fo.GenreCode];
                XmlElement xe = sortDoc.CreateElement("SortItem");
                xe.SetAttribute("Id", fo.Code);
                // Form leaves use the same "(code)name" text format as genre nodes. The NodeData
                // value "form" tags them as forms for whoever reads the tree.
                xe.SetAttribute("Text", "(" + fo.Code + ")" + fo.Name);
                xe.SetAttribute("NodeData", "form");
                xn.AppendChild(xe);
            }

            //生成返回的xml文档
            XmlDocument resultDoc = new XmlDocument();
            resultDoc.LoadXml("<FormData/>");
            // The result is a FormData root holding the form list XML followed by the tree XML.
            // Each append to InnerXml reparses the whole content, so both fragments must be
            // well-formed.
            resultDoc.DocumentElement.InnerXml += formRes.GetXml();
            resultDoc.DocumentElement.InnerXml += sortDoc.InnerXml;

            return resultDoc.InnerXml;
        }
        /// <summary>
        /// 取窗体内容
        /// </summary>
        /// <param name="formCode">窗体编码</param>
        /// <returns>窗体内容对象</returns>
        public FormContent GetFormContent(string formCode)
        {
            // Returns the content object as FormAccess gives it, with no type check, unlike the
            // analysis facade.
            return FormAccessInstance.GetFormContent(formCode);
        }
        /// <summary>
        /// 取当前登录在编制页面上有权限的窗体
        /// </summary>
        /// <returns>窗体集合</returns>
        public FormCollection GetAuthorizedForms(params FormType[] formTypes)
        {
            // Permitted codes come from AuthSetFacade and are sorted before matching, so the
            // result follows code order rather than the order GetForms returns. Codes with no form
            // of the requested types are dropped.
            AuthSetFacade authSetFacade = new AuthSetFacade(GetLoginData());
            System.Collections.ArrayList codes = authSetFacade.GetFormsForMaking();
            // ArrayList.Sort uses the default comparer, so string codes sort as text: "10" comes
            // before "2".
            codes.Sort();
            
            // The type filter applies only here. A permitted code whose form has another type
            // fails the Contain test and is left out.
            FormCollection forms = GetForms(formTypes);

            FormCollection retForms = new FormCollection();
            foreach (string code in codes)
            {
                if (forms.Contain(code))
                {
                    retForms.Add( forms[code] );
                }
            }
            return retForms;
        }
        /// <summary>
        /// 保存预算表窗口内容
        /// </summary>
        /// <param name="xmlFormContent">formconten的XmlString字符串</param>
        public void SaveFormContent(string xmlFormContent)
        {
            // Saves the content, and for a list form also regenerates the header cell stored in
            // its style data, because a changed header invalidates the stored cell.
            FormContent formContent = new FormContent();
            formContent.ReadXml(xmlFormContent);
            // The content save is issued before the header step, so a failure while rebuilding the
            // header leaves the saved content in place.
            FormRulesInstance.SaveFormContent(formContent, true);
            
            //更换表头需重新生成表头单元格。
            if (formContent.BgForm.IsListForm)
            {
                StyleData styleData = GetStyleData(formContent.BgForm.Code);
                // The header is rebuilt only when both a non-empty style option and a style file
                // exist. Otherwise the method ends after the content save.
                if (styleData.StyleOption != "" && styleData.StyleFile != null)
                {
                    MakingListFacade makingListFacade = new MakingListFacade(GetLoginData());
                    XmlDocument optionsDoc = new XmlDocument();
                    // LoadXml throws XmlException if StyleOption is not well-formed XML, after the
                    // content has already been saved.
                    optionsDoc.LoadXml(styleData.StyleOption);
                    XmlElement optionElement = optionsDoc.DocumentElement;
                    if (optionElement != null)
                    {
                        // The inner XML of the option's root element, not the root element itself,
                        // is passed to GetListFormHeadCell.
                        string headCell = makingListFacade.GetListFormHeadCell(formContent.BgForm.Code, optionElement.InnerXml);
                        XmlDocument styleDoc = styleData.GetXmlDoc();
                        XmlElement styleElement = styleDoc.DocumentElement;
                        if (styleElement != null)
                        {
                            // Only a direct child element named StyleFile is replaced. If that
                            // element is missing, nothing is saved.
                            XmlNode cellNode = styleElement.SelectSingleNode("StyleFile");
                            if (cellNode != null)
                            {
                                cellNode.InnerText = headCell;
                                // The edited document goes back as a string and is parsed again by
                                // SaveStyleData.
                                SaveStyleData(styleDoc.InnerXml);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 保存样式数据
        /// </summary>
        /// <param name="xmlStyleData">样式数据</param>
        public string SaveStyleData(string xmlStyleData)
        {
            StyleData data = new StyleData();
            data.ReadXml(xmlStyleData);
            // Uses a new FormRules rather than FormRulesInstance and returns the rules layer's
            // string result unchanged.
            return new FormRules(GetLoginData(), null).SaveStyleData(data);
        }
        /// <summary>
        /// 取样式数据
        /// </summary>
        /// <param name="formCode">窗体编码</param>
        /// <returns>样式数据</returns>
        public StyleData GetStyleData(string formCode)
        {
            // Style data is read through the cached FormAccess. SaveFormContent depends on this
            // method for the option and file it checks.
            return FormAccessInstance.GetStyleData(formCode);
        }
        /// <summary>
        /// 删除预算表窗口内容
        /// </summary>
        /// <param name="cFormCode">窗体编码</param>
        public void Delete(string cFormCode)
        {
            // Deletion goes through the shared FormRules instance, so any rules-level checks
            // apply.
            FormRulesInstance.Delete(cFormCode);
        }
        /// <summary>
        /// 审核预算表
        /// </summary>
        /// <param name="xmlFormCodes">由编码名称串联而成的Xml字符串</param>
        public void Audit(string xmlFormCodes)
        {
            // Each code is audited on its own, so one failure does not stop the rest. For example,
            // with three codes where the second fails, the first and third are still audited and
            // then one AppException carries the second code's message.
            CodeNameCollection codes = new CodeNameCollection();
            codes.ReadXml(xmlFormCodes);
            string exceptionMessage = "";
            foreach (CodeName cn in codes)
            {
                try
                {
                    FormRulesInstance.Audit(cn.Code);
                }
                catch (Exception ex)
                {
                    // Messages are joined with a trailing newline each, so the combined text lists
                    // one failure per line.
                    exceptionMessage += ex.Message + "\n";
                }
            }
            if (exceptionMessage != "")
                throw new AppException(exceptionMessage);
        }
        /// <summary>
        /// 弃审预算表
        /// </summary>
        /// <param name="xmlFormCodes">由编码名称串联而成的Xml字符串</param>
        /// <param name="isDeleteMakingData">True：删除相关编制数据；False：不删除</param>
        public void UnAudit(string xmlFormCodes, string isDeleteMakingData)
        {
            CodeNameCollection codes = new CodeNameCollection();
            codes.ReadXml(xmlFormCodes);
            // Convert.ToBoolean accepts "True" or "false" in any case, returns false for null and
            // throws FormatException for other text, all before any form is touched.
            bool deleteData = Convert.ToBoolean(isDeleteMakingData);
            string exceptionMessage = "";
            foreach (CodeName cn in codes)
            {
                try
                {
                    // Uses the same collect-then-throw pattern as Audit, so every code is
                    // attempted before failures are reported.
                    FormRulesInstance.UnAudit(cn.Code, deleteData);
                }
                catch (Exception ex)
                {
                    exceptionMessage += ex.Message + "\n";
                }
            }
            if (exceptionMessage != "")
            {
                throw new AppException(exceptionMessage);
            }
        }

        /// <summary>
        /// 取组织的下级组织的表样
        /// </summary>
        /// <param name="organCode">所选中的组织的编码</param>
        /// <returns>可用的表样集合</returns>
        public FormCollection GetDownForms(string organCode)
        {
            // Each code found under the organ is loaded one by one, so the cost grows with the
            // number of codes.
            FormOrganAccess formOrganAccess = new FormOrganAccess(GetLoginData(), null);
            ArrayList formCodes = formOrganAccess.GetDownFormCodes(organCode);
            FormCollection retForms = new FormCollection();
            FormAccess formAccess = new FormAccess(GetLoginData(), null);
            foreach (string formCode in formCodes)
            {
                Form form = formAccess.GetForm(formCode);
                // Only forms that have a non-empty Auditor and whose IsMakingDutyOrganSame flag is
                // set are returned.
                if ((form.Auditor != "") && (form.IsMakingDutyOrganSame))
                {
                    retForms.Add(form);
                }
            }
            return retForms;
        }
        /// <summary>
        /// 取指标分类中项目对应的窗体
        /// </summary>
        /// <param name="itemCode">项目编码</param>
        /// <returns></returns>
        public string GetItemRef(string itemCode)
        {
            // Errors are not thrown here. Any exception becomes a string starting with "Err:", so
            // callers must check for that prefix before treating the result as XML.
            try
            {
                FormCollection forms = new FormAccess(GetLoginData(), null).GetItemRef(itemCode);
                return forms.GetXml();
            }
            catch (Exception ex)
            {
                return "Err:"+ex.Message;
            }
        }
        /// <summary>
        /// 取目标对应的窗体
        /// </summary>
        /// <param name="itemCode">项目编码</param>
        /// <param name="formCode">表样编码</param>
        /// <returns></returns>
        public string GetTargetGroupRef(string itemCode, string formCode)
        {
            // Returns the access layer's string as is. Unlike GetItemRef, exceptions propagate to
            // the caller.
            return new FormAccess(GetLoginData(), null).GetTargetGroupRef(itemCode, formCode);
        }
        /// <summary>
        /// 通过参数xmlFormContent取得引用到自身录入项目组或者目标组的表样字符串
        /// </summary>
        /// <param name="xmlFormContent">formconten的XmlString字符串</param>
        /// <returns>引用到自身录入项目组的表样或目标组</returns>
        public string GetInputItemTargetGroupList(string formCode, string xmlFormContent)
        {
            // The input is read as pieces separated by '>', each holding two codes separated by an
            // apostrophe. For example, "A'B>C'D" yields the pieces "A'B" and "C'D", and the first
            // gives the codes "A" and "B".
            System.Text.StringBuilder stb = new System.Text.StringBuilder();
            string[] content=xmlFormContent.Split(">".ToCharArray());
            foreach (string str in content)
            {
                //取得字符串xmlFormContent中所含有的项目组或目标组编码
                string[] code = str.Split("'".ToCharArray());
                //取得引用到自身录入项目组或目标组所在的表样编码
                string refFormCode = FormAccessInstance.GetInputFormCode(code[0], code[1]);
                // A piece is kept, without its '>', only when its two codes resolve to an input
                // form that is not formCode itself, so references back to the same form are
                // dropped.
                if (refFormCode.Length > 0 && formCode != refFormCode)  stb.Append(str);
            }
            return stb.ToString();
        }

        /// <summary>
        /// 返回tag是否行列有一个超过1000
        /// </summary>
        /// <param name="formCode"></param>
        /// <returns></returns>
        public bool IsHaveMoreItemGroup(string formCode)
        {
            // The check is delegated to the cached FormAccess, and GetCellString in the organ item
            // facade uses it to skip forms.
            return FormAccessInstance.IsHaveMoreItemGroup(formCode);
        }
    }
}
