/*
 * Sends organizations from one organ to another and receives them. Export places the destination
 * organ's ancestor organs and the Organ code rule in a root XML element and adds a code/name
 * preview and the mail text. Import reads that XML back, deletes the local organs inside a
 * transaction and checks the code rule and existing forms. It then marks the sender and
 * destination organs and saves the received organs. Any failure rolls everything back and is
 * thrown again.
 */
namespace SELSARO.U8.Budget.Rules
{
    using System;
    using SELSARO.U8.Budget.SystemFramework;
    using SELSARO.U8.Budget.Access;
    using SELSARO.U8.Budget.BO;
    using SELSARO.U8.Budget.SystemFramework.DataExchange;
    using SELSARO.U8.Budget.SystemFramework.Resources;
    using System.Xml;

    /// <summary>
    ///机构的数据交换
    /// </summary>
    public class OrganExchange : RulesBase, IDataExchange
    {
        private OrganAccess mAccess;
        public OrganExchange(LoginData objLogin, TransactionWrapper objTrans) : base(objLogin,objTrans) { }

        /// <summary>
        /// Made on first use and reused by the read methods and Export.
        /// </summary>
        private OrganAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new OrganAccess(this.GetLoginData(),Transaction);
            }
            return mAccess;

        }

        public OrganCollection GetUpOrgans()
        {
            return GetAccess().GetUpOrgans();
        }

        public Organ GetOwnerOrgan()
        {
            return GetAccess().GetOwnerOrgan();
        }

        /// <summary>
        /// 取出本级的父机构
        /// </summary>
        /// <returns></returns>
        public Organ GetParentOrgan()
        {
            return GetAccess().GetParentOrgan();
        }


        #region 预算接口实现
        public string GetName()
        {
            return BudgetResMgr.GetResString("Organ.Title");
        }

        /// <summary>
        /// Fixed identifier for this exchange type.
        /// </summary>
        public string GetId()
        {
            return "OrganDown";
        }

        /// <summary>
        /// Expects ContentValueXML in the form that Export writes: a root holding Rule and the
        /// organs element. The organs' inner XML is wrapped again in Organs before it is read.
        /// </summary>
        public void Import(DataExchange objDataExchange)
        {
            //解析XML文档
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(objDataExchange.ContentValueXML);
            //保存编码规则
            string rule = doc.DocumentElement.SelectSingleNode("Rule").InnerText;
            OrganCollection objs = new OrganCollection();

            objs.ReadXml("<Organs>"+ doc.DocumentElement.SelectSingleNode("Organs").InnerXml +"</Organs>");
            OrganAccess access = new OrganAccess(GetLoginData(), base.Transaction);
            CodeRuleAccess ruleAccess = new CodeRuleAccess(GetLoginData(), base.Transaction);
            CodeRule codeRule = ruleAccess.GetCodeRule("Organ");
            OrganCollection organCol = access.GetOrgans(); //现有机构数据


            // Checked before the transaction opens: any local organ with Source 1 stops the import
            // and leaves everything untouched.
            foreach (Organ o in organCol)
            {
                if (o.Source == 1)
                {
                    throw new AppException("已经存在自定义机构不允许重复接收", 9999);
                }
            }

            base.Transaction.Open();
            try
            {
                base.Transaction.Begin();
                // All existing organizations are deleted inside the transaction, so the deletes are
                // rolled back if the import is refused or fails later.
                for (int i = organCol.Count - 1; i >= 0; i--)
                {
                    access.Delete(((Organ)organCol.Values[i]).OrganCode);

                }

                //重新初始化组织机构数据
                organCol = access.GetOrgans();

                //判断选择的账套是否有数据', 有数据不允许点击'是'接收
                if (organCol.Count > 0 && codeRule.Rule != rule)
                {
                    // Reached only when organs are still present after the deletes and the stored
                    // Organ code rule differs from the received one.
                    throw new AppException("上下级编码规则不一致，并且已经设置预算机构！", 9999);
                }

                FormAccess formAccess = new FormAccess(base.GetLoginData(), base.Transaction);
                FormCollection formCol = formAccess.GetForms();

                // Any existing budget form stops the import, and the organ deletes are rolled
                // back.
                if (formCol.Count > 0)
                {
                    throw new AppException("已经存在预算表，不允许接收预算机构！", 9999);
                }

                // If the deletes left no organs, the received rule becomes the stored rule.
                // Otherwise the current owner organ's code is kept to check the destination
                // against it.
                string ownerCode = "";
                if (organCol.Count == 0)
                    ruleAccess.UpdateCodeRule("Organ", rule);
                else
                {
                    ownerCode = access.GetOwnerOrgan().OrganCode;
                }

                foreach (Organ organ in objs)
                {
                    // An organ still present locally takes over its stored Stamp, so that Update
                    // treats it as the existing record.
                    if (organCol.Contains(organ.OrganCode))
                    {
                        organ.Stamp = organCol[organ.OrganCode].Stamp;
                    }
                    //如果接收端取消旗下机构的管理权限，那么接收端还是可以为发送端的预算机构进行编制
                    if (organ.OrganCode == objDataExchange.Condition.SendOrgCode)
                    {
                        // When the sender and destination are the same code, this block runs first
                        // and the destination block then sets Owner back to true.
                        organ.Parent=true;
                        organ.Owner = false;
                    }
                    //为了防止父机构的直属管理选项与下级的直属管理选项冲突，将父机构的直属管理选项置为否
                    else
                    {
                        organ.Parent = false;
                    }
                    //将自己的属性置为直属管理，以免由于前面部分为其父机构，则把自己的属性置为否，那么会造成自己无法进入预算编制系统
                    if (organ.OrganCode == objDataExchange.Condition.DestinationOrgCode)
                    {
                        organ.Owner = true;
                        if (organ.OrganCode != ownerCode && ownerCode != "")
                        {
                            throw new AppException("正在接收的预算机构与当前账套本级机构不一致", 9999);
                        }
                    }
                    // Every received organ is saved with Source 0, so a later import's Source 1
                    // check does not count it.
                    organ.Source = 0;
                }
                access.Update(objs);

                base.Transaction.Commit();
            }
            catch (Exception ex)
            {
                // Rolls back the deletes and any rule update, then throws the same exception again
                // to the caller.
                base.Transaction.RollBack();
                throw ex;
            }
            finally
            {
                base.Transaction.Close();
            }

        }

        /// <summary>
        /// 获取数据导出条件
        /// </summary>
        /// <returns></returns>
        public Condition GetCondition()
        {
            // Export needs no extra conditions, so a new Condition with default values is
            // returned.
            return new Condition();
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="objDataExchange"></param>
        /// <returns></returns>
        public DataExchange Export( DataExchange objDataExchange)
        {
            // Writes only the first message entry, so MessageCollection must already hold at least
            // one. Both organ codes in Condition are looked up to build the mail text.
            objDataExchange.MessageCollection[0].EmailTitle = "预算机构下发";
            objDataExchange.MessageCollection[0].EmailContent = "发送机构：" + GetAccess().GetOrgan(objDataExchange.Condition.SendOrgCode).OrganName + "      接收机构：" + GetAccess().GetOrgan(objDataExchange.Condition.DestinationOrgCode).OrganName;

            // Only the destination organ's ancestors are sent; this same collection fills both the
            // preview and the content.
            OrganCollection objs = GetAccess().GetAncestorOrgans(objDataExchange.Condition.DestinationOrgCode);


            //预算机构发送窗口的树显示列表预览
            PreviewTable previewTable = new PreviewTable();
            // The preview has two columns, code then name, with one row per organ.
            previewTable.Columns.Add(new PreviewColumn("机构编码"));
            previewTable.Columns.Add(new PreviewColumn("机构名称"));
            foreach (Organ organ in objs)
            {
                PreviewRow previewRow = previewTable.NewRow();
                previewRow[0] = organ.OrganCode;//机构编码 
                previewRow[1] = organ.OrganName;// 机构名称
                previewTable.Rows.Add(previewRow);
            }
            objDataExchange.PreviewValueXML = previewTable.GetXml();//预览xml

            //取得编码规则
            CodeRule codeRule = (new CodeRuleAccess(GetLoginData(), base.Transaction)).GetCodeRule("Organ");//找到编码规则
            // Import reads this back by selecting Rule and the organs element under the root.
            objDataExchange.ContentValueXML = "<root>" + objs.GetXml() + "<Rule>" + codeRule.Rule + "</Rule></root>";//把机构编码规则合并到了下发的Xml中
            return objDataExchange;
        }

        #endregion
    }
}
