/*
 * Server-side business logic for a voucher with one "FareHeader" row and a "FareDetail" table of
 * lines. It creates new vouchers, adds, copies and removes lines, copies a whole voucher,
 * validates and saves, deletes, and audits or unaudits vouchers singly or in batches. It also
 * imports vouchers through the EAI entry points. Every method works on the shared `_data` dataset,
 * and `FarePersist` performs the database work. Save runs its checks in a fixed order (line count,
 * required fields, archive validity, source locking, cost control) before anything is persisted.
 * Audit and unaudit go through `EXExamineAndApprove` unless the argument's Tag is "NOT_ENTER_EAS".
 */
using System;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Server.EAS;
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.EX.Framework.Rule;
using System.Collections;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;

using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.Auth;
using SelsaRo.U8.EX.Server.BusinessObject.MakeVouch;

namespace SelsaRo.U8.EX.Server.BusinessObject
{
    /// <summary>
    /// FareBO
    /// </summary>        
    public class FareBO : VoucherBOBase, IVoucherBO, IAuditableBO, IBO, IEaiBO
    {
        #region Member

        /// <summary>
        /// Header columns that must not be empty. Null means the list has not been built yet; the
        /// HeaderNotNullFields property fills it on first read.
        /// </summary>
        private System.Collections.ArrayList _headerNotNullFields = null;

        /// <summary>
        /// Detail columns that must not be empty. It is filled lazily through DetailNotNullFields,
        /// in the same way as the header list.
        /// </summary>
        private System.Collections.ArrayList _detailNotNullFields = null;

        /// <summary>
        /// The voucher currently being worked on. The constructor, Create, GetData, the Fare and
        /// data setters, BeforeCopyVoucher and EaiSave all assign it, and nearly every other member
        /// reads it.
        /// </summary>
        private Fare _data;
        /// <summary>
        /// Created once in the constructor and shared by every load, save, delete and audit call.
        /// </summary>
        private FarePersist _persist;

        #endregion

        #region Property

        /// <summary>
        /// Table name handed to the base class. It is the same literal that the methods below use
        /// for `Tables["FareHeader"]` lookups.
        /// </summary>
        protected override string HeaderTableName
        {
            get { return "FareHeader"; }
        }

        protected override string DetailTableName
        {
            get { return "FareDetail"; }
        }

        /// <summary>
        /// Builds the list only on first access. Later reads return the same ArrayList, so any
        /// entry added to it by a caller stays for the life of this object.
        /// </summary>
        protected System.Collections.ArrayList HeaderNotNullFields
        {
            get
            {
                if (_headerNotNullFields == null)
                {
                    GetHeaderNotNullFields();
                }
                return _headerNotNullFields;
            }
        }

        protected System.Collections.ArrayList DetailNotNullFields
        {
            get
            {
                if (_detailNotNullFields == null)
                {
                    GetDetailNotNullFields();
                }
                return _detailNotNullFields;
            }
        }

        /// <summary>
        /// Reads straight from the loaded voucher, so a Fare must be loaded first; with `_data`
        /// null this access throws. Delete relies on this value together with ufts.
        /// </summary>
        public int ID
        {
            get
            {
                return Fare.fareHeader.id;
            }
        }

        public string ufts
        {
            get
            {
                return Fare.fareHeader.ufts;
            }
        }
        /// <summary>
        /// The setter ignores null, so `_data` cannot be cleared through this property and keeps
        /// its previous voucher.
        /// </summary>
        public Fare Fare
        {
            get { return _data; }

            set
            {
                if (value != null)
                {
                    _data = value;
                }
            }
        }


        protected FarePersist Persist
        {
            get { return _persist; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the persistence object from the login held by the base class, so every database
        /// call runs under this user's session.
        /// </summary>
        public FareBO(LoginService login)
            : base(login)
        {
            _persist = new FarePersist(this.login);
        }

        /// <summary>
        /// The dataset is cast with `as`, so passing a UFDataSet that is not a Fare leaves `_data`
        /// null rather than throwing.
        /// </summary>
        public FareBO(LoginService login, UFDataSet ufds)
            : this(login)
        {
            _data = ufds as Fare;
        }

        #endregion

        #region Method

        /// <summary>
        /// Goes through the data setter, which casts to Fare and ignores a null result, so a failed
        /// load keeps the previous voucher.
        /// </summary>
        public void GetData(int id)
        {
            data = Persist.GetData(id);
        }

        /// <summary>
        /// Appends one blank detail line and returns its index. It also stamps the header's dtime
        /// with the current time on every call.
        /// </summary>
        protected override int BeforeAddDetail()
        {
            int rowno = -1;

            try
            {
                FareHeader header;
                header = Fare.fareHeader;
                header.dtime = System.DateTime.Now;
                FareDetail detail;
                detail = Fare.fareDetail;
                string cordercode = "";
                // The new line inherits the order code of the last line in the primary view.
                // Example: if the view holds three lines and the last has cordercode "P1", the new
                // line also gets "P1". With an empty view the code stays "" and the new line keeps
                // its default.
                if (detail.PrimaryView.Count > 0)
                {
                    cordercode = detail.PrimaryView[detail.PrimaryView.Count - 1]["cordercode"].ToString();
                }
                // A fresh line gets autoid 0 and a new guid so that it is treated as unsaved. Its
                // iversion follows the header's.
                FareDetailItem item = detail.NewFareDetailItem();
                item.autoid = 0;
                item.guids = System.Guid.NewGuid().ToString();
                item.iversion = header.iversion;
                if (cordercode != "")
                {
                    item.cordercode = cordercode;
                }
                detail.AddFareDetailItem(item);
                // Count minus one after the add, so with three existing lines this returns 3, the
                // index of the appended line.
                rowno = detail.Count - 1;
            }
            catch (System.ApplicationException e)
            {
                // Application exceptions are logged at error level and every other exception at
                // fatal level. Both are then rethrown to the caller.
                LogError(GetLogContents(e));
                WriteErrorMessage(e);
                throw e;
            }
            catch (System.Exception e)
            {
                LogFatal(GetLogContents(e));
                WriteErrorMessage(e);
                throw e;
            }

            return rowno;

        }

        /// <summary>
        /// 删除明细信息
        /// </summary>
        /// <param name="row">要删除的行</param>
        public virtual void RemoveDetail(int row)
        {
            try
            {

                // Deletion by index is delegated entirely to the detail table.
                Fare.fareDetail.DeleteFareDetailItem(row);

            }
            catch (System.ApplicationException e)
            {
                LogError(GetLogContents(e));
                WriteErrorMessage(e);
                throw e;
            }
            catch (System.Exception e)
            {
                LogFatal(GetLogContents(e));
                WriteErrorMessage(e);
            }

        }

        /// <summary>
        /// Copies one detail line. An index at or beyond Count is rejected with a business
        /// exception before cloning.
        /// </summary>
        protected override int BeforeCopyLine(int row)
        {
            if (row >= _data.fareDetail.Count)
                throw new UFBizException("", "", "SelsaRo.U8.EX.Common.CopyLine.UnExist");
            // The clone keeps the line's data values. The following assignments give it a new
            // identity (autoid 0, new guid, version 1) and clear the three source-link fields, so
            // the copy is not tied to any source voucher.
            FareDetailItem item = _data.fareDetail.Colone(_data.fareDetail[row]);
            item.autoid = 0;
            item.guids = System.Guid.NewGuid().ToString();
            item.objectid_source = string.Empty;
            item.guid_source = string.Empty;
            item.ufts_source = string.Empty;
            item.iversion = 1;
            // Returns the index of the last detail line, read after the clone has been made.
            return _data.fareDetail.Count - 1; ;

        }

        /// <summary>
        /// 生为新单据前的处理
        /// </summary>
        protected override UFDataSet BeforeCopyVoucher()
        {
            // The data-permission check for the CopyVoucher operation runs before anything is
            // cloned, so a refused user leaves `_data` untouched.
            DataAuthManager.ApplyDataAuth(login, this.data, GetObjectID(), UFBizOperationTypeEnum.CopyVoucher);
            // `_data` is replaced by the object that Colone returns, and the resets below apply to
            // that object. Inner events are unbound before the long run of field writes.
            Fare newVoucher = _data.Colone();
            _data = newVoucher;            
            _data.UnBindInnerEvents();

            // Header reset: id 0 and a new guid mark the copy as new. The maker becomes the
            // current user, and print, verify, modify and system timestamps are cleared.
            _data.Tables["FareHeader"].Rows[0]["id"] = 0;
            _data.Tables["FareHeader"].Rows[0]["guid"] = System.Guid.NewGuid().ToString();
            _data.Tables["FareHeader"].Rows[0]["cmaker"] = this.UserName;
            _data.Tables["FareHeader"].Rows[0]["cprinter"] = string.Empty;
            _data.Tables["FareHeader"].Rows[0]["cverifier"] = string.Empty;
            _data.Tables["FareHeader"].Rows[0]["cverifystate"] = System.DBNull.Value;
            // The voucher date and the year come from the login's operating date and year.
            // DateTime.Parse and int.Parse throw if those strings are not valid.
            _data.Tables["FareHeader"].Rows[0]["ddate"] = System.DateTime.Parse(login.UserInfo.operDate);
            _data.Tables["FareHeader"].Rows[0]["dprintdate"] = DBNull.Value;
            _data.Tables["FareHeader"].Rows[0]["dverifierdate"] = DBNull.Value;
            _data.Tables["FareHeader"].Rows[0]["dmodifydate"] = DBNull.Value;
            _data.Tables["FareHeader"].Rows[0]["cmodifier"] = string.Empty;
            _data.Tables["FareHeader"].Rows[0]["dmodifysystime"] = DBNull.Value;
            _data.Tables["FareHeader"].Rows[0]["dverifysystime"] = DBNull.Value;
            _data.Tables["FareHeader"].Rows[0]["dcreatesystime"] = DBNull.Value;
            _data.Tables["FareHeader"].Rows[0]["dtime"] = System.DateTime.Now.ToLocalTime();
            _data.Tables["FareHeader"].Rows[0]["iprinttime"] = 0;
            _data.Tables["FareHeader"].Rows[0]["iverifystate"] = 0;
            _data.Tables["FareHeader"].Rows[0]["iversion"] = 1;
            _data.Tables["FareHeader"].Rows[0]["iyear"] = int.Parse(login.UserInfo.iYear);
            _data.Tables["FareHeader"].Rows[0]["ufts"] = string.Empty;
            // Template id, source voucher links, invoice flags and the plan and actual period
            // fields are blanked. The workflow state and return count restart at 0.
            _data.Tables["FareHeader"].Rows[0]["ivtid"] = DBNull.Value;
            _data.Tables["FareHeader"].Rows[0]["csourcetype"] = DBNull.Value;
            _data.Tables["FareHeader"].Rows[0]["csourcecode"] = DBNull.Value;
            _data.Tables["FareHeader"].Rows[0]["ctowhich"] = DBNull.Value;
            _data.Tables["FareHeader"].Rows[0]["ifrominvoice"] = DBNull.Value;
            _data.Tables["FareHeader"].Rows[0]["cfrominvoice"] = DBNull.Value;
            _data.Tables["FareHeader"].Rows[0]["dplanbegin"] = DBNull.Value;
            _data.Tables["FareHeader"].Rows[0]["dplanend"] = DBNull.Value;
            _data.Tables["FareHeader"].Rows[0]["iplanperiod"] = DBNull.Value;
            _data.Tables["FareHeader"].Rows[0]["dactualbegin"] = DBNull.Value;
            _data.Tables["FareHeader"].Rows[0]["dactualend"] = DBNull.Value;
            _data.Tables["FareHeader"].Rows[0]["iactualperiod"] = DBNull.Value;
            _data.Tables["FareHeader"].Rows[0]["iflowstate"] = 0;
            _data.Tables["FareHeader"].Rows[0]["ireturncount"] = 0;
            // Every copied line is given new identities (id and autoid 0, new guid, version 1) and
            // its source links are cleared, matching what BeforeCopyLine does for a single line.
            foreach (FareDetailItem item in _data.fareDetail)
            {
                item.id = 0;
                item.autoid = 0;
                item.guids = System.Guid.NewGuid().ToString();
                item.iversion = 1;
                item.objectid_source = string.Empty;
                item.guid_source = string.Empty;
                item.ufts_source = string.Empty;
            }
            return _data;
        }
        #endregion

        #region IVoucherBO Member

        /// <summary>
        /// Base-class view of `_data`. The setter ignores null, and a non-null value that is not a
        /// Fare is cast with `as`, which sets `_data` to null.
        /// </summary>
        public override UFDataSet data
        {
            get
            {
                return _data;
            }

            set
            {
                if (value != null)
                {
                    _data = value as Fare;
                }
            }
        }

        /// <summary>
        /// 创建一个空的费用单
        /// </summary>
        public virtual SelsaRo.U8.Framework.DataModel.UFDataSet Create()
        {
            // Loads a blank voucher through `Persist.GetData(-1)` and fills in the defaults for a
            // new entry. Business exceptions pass through unlogged; any other exception is logged
            // and wrapped with the CreateFail resource key.
            UFDataSet ufds = null;
            try
            {
                ufds = Persist.GetData(-1);

                Fare = ufds as Fare;
                //表头
                FareHeader FareHeader;
                FareHeader = Fare.fareHeader;

                // The new voucher gets a new guid and takes its date from the login's operating
                // date.
                FareHeader.guid = System.Guid.NewGuid().ToString();
                FareHeader.ddate = Convert.ToDateTime(login.UserInfo.operDate);

                // The default foreign currency, if there is one, sets the currency code, name,
                // decimals and calculation flag. The default rate is then looked up by currency
                // name and voucher date. Without a default currency these header fields keep the
                // values loaded from the blank voucher.
                IHaveDefault iExchBO = new ForeignCurrencyBO(login);
                ForeignCurrencyItem ForeignCurrencyItem = iExchBO.GetDefault()as ForeignCurrencyItem;
                ExchBO ExchBO;
                ExchItem exchItem;
                if (ForeignCurrencyItem != null)
                {
                    FareHeader.cexch_code = ForeignCurrencyItem.Code;
                    FareHeader.cexch_name = ForeignCurrencyItem.Name;
                    FareHeader.idec = ForeignCurrencyItem.idec;
                    FareHeader.bcal = ForeignCurrencyItem.bcal;
                    ExchBO = new ExchBO(login);
                    exchItem = ExchBO.GetDefault(FareHeader.cexch_name, FareHeader.ddate) as ExchItem;
                    FareHeader.fexchrate = exchItem.Rate;
                }

                // Voucher type is the same code that GetObjectID returns. The voucher starts
                // unverified (state 0), unsaved (id 0), at version 1, owned by the current user,
                // with workflow state and return count at 0.
                FareHeader.cvouchtype = "EX29";
                FareHeader.iverifystate = 0;
                FareHeader.id = 0;
                FareHeader.iversion = 1;
                FareHeader.cmaker = UserName;
                FareHeader.iflowstate = 0;
                FareHeader.ireturncount = 0; ;

            }
            catch (UFBizException e)
            {
                throw e;
            }
            catch (System.ApplicationException e)
            {
                LogError(GetLogContents(e));
                WriteErrorMessage(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.CreateFail", e);
            }
            catch (System.Exception e)
            {
                LogFatal(GetLogContents(e));
                WriteErrorMessage(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.CreateFail", e);
            }

            return ufds;
        }

        /// <summary>
        /// Required header fields that NullCheck enforces: code, date, department, customer,
        /// currency name and maker.
        /// </summary>
        protected void GetHeaderNotNullFields()
        {
            _headerNotNullFields = new System.Collections.ArrayList();
            _headerNotNullFields.Add("ccode");
            _headerNotNullFields.Add("ddate");
            _headerNotNullFields.Add("cdepcode");
            _headerNotNullFields.Add("ccuscode");
            _headerNotNullFields.Add("cexch_name");
            _headerNotNullFields.Add("cmaker");
        }

        /// <summary>
        /// Required detail fields that NullCheck enforces on each line: cost item, order code,
        /// amount and native amount.
        /// </summary>
        protected void GetDetailNotNullFields()
        {
            _detailNotNullFields = new System.Collections.ArrayList();
            _detailNotNullFields.Add("ccitem");
            _detailNotNullFields.Add("cordercode");
            _detailNotNullFields.Add("fmoney");
            _detailNotNullFields.Add("fnatmoney");
        }

        /// <summary>
        /// Prepares the voucher for editing. It checks data permission for Edit, then asks the
        /// approval service whether the voucher may still be modified. A refusal throws using the
        /// message the service returned.
        /// </summary>
        public void Modify()
        {
            DataAuthManager.ApplyDataAuth(login, this.data, GetObjectID(), UFBizOperationTypeEnum.Edit);

            IU8EASServer OEASServer = new EXExamineAndApprove(login);
            string strMsg = string.Empty;
            if (!OEASServer.CanModify(GetObjectID(), Fare, ref strMsg))
            {
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", strMsg);
            }
            // On success only the in-memory header is stamped with the modify date (from the
            // login's operating date) and the modifier.
            _data.fareHeader.dmodifydate = System.DateTime.Parse(login.UserInfo.operDate);
            _data.fareHeader.cmodifier = UserName;
        }

        /// <summary>
        /// 保存检查
        /// </summary>
        protected void NullCheck()
        {
            // Header and detail are checked in separate try blocks, so missing fields in both are
            // collected into one exception instead of stopping at the first.
            UFBizException ufe = new UFBizException();
            CommonBO cbo = new CommonBO();
            try
            {
                cbo.NullCheck(_data.fareHeader, HeaderNotNullFields);
            }
            catch (UFBizException e)
            {
                ufe.AddInnerUFBizException(e);
            }
            try
            {
                UFBizException ufe1 = new UFBizException();
                cbo.NullCheck(_data.fareDetail, DetailNotNullFields);
            }
            catch (UFBizException e)
            {
                ufe.AddInnerUFBizException(e);
            }
            // Throws only when at least one check added an error. An empty result returns
            // normally.
            if (ufe.Errors.Count > 0 || ufe.InnerUFBizExceptions.Count > 0)
                throw ufe;
        }

        /// <summary>
        /// 根据页面数据生成费用控制的XML
        /// </summary>
        /// <returns></returns>
        private System.Xml.XmlDocument CreateFareControlXml()
        {
            // Builds the cost-control summary that CheckPOFare reads. The root "Data" element gets
            // one "Row" per distinct order code, holding the summed Money and NatMoney plus the
            // order's two control flags.
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            xmldoc.LoadXml("<Data></Data>");
            // Walks the primary view of the detail table, so only lines visible in that view are
            // totalled.
            foreach (UFDataRowView row in this._data.Tables["FareDetail"].PrimaryView)
            {
                string code = row["cordercode"].ToString();
                double Money = 0;

                double NatMoney = 0;
                // Looks for an existing Row for this order code. Example: two lines with code "A"
                // and fmoney 100 and 50 give one Row with Money "150".
                System.Xml.XmlNode RowNode = xmldoc.DocumentElement.SelectSingleNode("Row[@Code='" + code + "']");
                if (RowNode == null)
                {

                    int IsControlFare = 0;//是否进行费用总额控制
                    int FareControlType = 0;//费用总额控制方式
                    // The first line of each order code fetches the order's control settings:
                    // IsControlFare says whether totals are controlled and FareControlType says
                    // how. The line's own amounts become the Row's starting totals.
                    this.Persist.GetPOFareControl(code, ref IsControlFare, ref FareControlType);
                    //插入行Row
                    System.Xml.XmlElement r = xmldoc.CreateElement("Row");
                    r.SetAttribute("Code", code);
                    r.SetAttribute("Money", row["fmoney"].ToString());
                    r.SetAttribute("NatMoney", row["fnatmoney"].ToString());
                    r.SetAttribute("IsControlFare", IsControlFare.ToString());
                    r.SetAttribute("FareControlType", FareControlType.ToString());
                    xmldoc.DocumentElement.AppendChild(r);

                    //查找此费用分摊明细
                    RowNode = xmldoc.DocumentElement.SelectSingleNode("Row[@Code='" + code + "']");
                    // RowNode is null on this branch, so it is re-selected above to point at the
                    // Row just appended. When both flags are 1, the order's per-category budget
                    // lines are loaded for the header's currency name. Each becomes a ControlItem
                    // carrying ControlMoney and running totals that start at 0.
                    if ((IsControlFare == 1) && (FareControlType == 1))
                    {
                        //加载费用分摊明细
                        System.Data.DataSet ds = this.Persist.GetFareControlClass(code, this._data.Tables["FareHeader"].Rows[0]["cexch_name"].ToString());
                        foreach (System.Data.DataRow drow in ds.Tables[0].Rows)
                        {
                            System.Xml.XmlElement ri = xmldoc.CreateElement("ControlItem");
                            ri.SetAttribute("expccode", drow["cexpccode"].ToString());
                            ri.SetAttribute("expcname", drow["cexpcname"].ToString());
                            ri.SetAttribute("expcode", drow["cexpcode"].ToString());
                            ri.SetAttribute("expname", drow["cexpname"].ToString());
                            ri.SetAttribute("ControlMoney", drow["fmoney"].ToString());                                                        
                            ri.SetAttribute("Money", "0");
                            ri.SetAttribute("NatMoney", "0");
                            RowNode.AppendChild(ri);
                        }
                    }
                }
                else
                {
                    // A later line with the same order code adds its amounts to the Row totals,
                    // which are stored back as strings.
                    Money = System.Convert.ToDouble(RowNode.Attributes.GetNamedItem("Money").Value);
                    NatMoney = System.Convert.ToDouble(RowNode.Attributes.GetNamedItem("NatMoney").Value);
                    Money += System.Convert.ToDouble(row["fmoney"]);
                    NatMoney += System.Convert.ToDouble(row["fnatmoney"]);
                    RowNode.Attributes.GetNamedItem("Money").Value = Money.ToString();
                    RowNode.Attributes.GetNamedItem("NatMoney").Value = NatMoney.ToString();

                }
                // For orders controlled by category budget, every line, including the first one of
                // its code, is also added to a child of the Row.
                if (RowNode.Attributes.GetNamedItem("IsControlFare").Value == "1" &&
                    RowNode.Attributes.GetNamedItem("FareControlType").Value == "1")
                {
                    string FareItem = row["ccitem"].ToString();
                    string FareItemClass = row["ccitemclass"].ToString();
                    // First preference: a ControlItem whose expcode equals the line's cost item
                    // code.
                    System.Xml.XmlNode ItemNode = RowNode.SelectSingleNode("ControlItem[@expcode='" + FareItem + "']");
                    if (ItemNode == null)
                    {
                        // Otherwise only category-level ControlItems (empty expcode) are
                        // considered.
                        System.Xml.XmlNodeList nodes = RowNode.SelectNodes("ControlItem[@expcode='']");
                        bool founded = false;
                        foreach (System.Xml.XmlElement node in nodes)
                        {
                            string expccode = node.Attributes.GetNamedItem("expccode").Value;
                            // Prefix match on the category code. Example: expccode "01" matches a
                            // line with ccitemclass "0102" but not "0201". An empty expccode
                            // matches any class.
                            if (FareItemClass.Length >= expccode.Length && FareItemClass.Substring(0, expccode.Length) == expccode)
                            {
                                founded = true;
                                Money = System.Convert.ToDouble(node.Attributes.GetNamedItem("Money").Value);
                                NatMoney = System.Convert.ToDouble(node.Attributes.GetNamedItem("NatMoney").Value);
                                Money += System.Convert.ToDouble(row["fmoney"]);
                                NatMoney += System.Convert.ToDouble(row["fnatmoney"]);
                                node.Attributes.GetNamedItem("Money").Value = Money.ToString();
                                node.Attributes.GetNamedItem("NatMoney").Value = NatMoney.ToString();

                                // Only the first matching category item receives the amount.
                                break;
                            }
                        }
                        if (!founded)
                        {
                            // A line with no matching budget item is recorded as a plain "Item"
                            // element. CheckPOFare reports every such element as an error.
                            System.Xml.XmlElement ri = xmldoc.CreateElement("Item");
                            ri.SetAttribute("expcode", row["ccitem"].ToString());
                            ri.SetAttribute("expname", row["cexpname"].ToString());
                            ri.SetAttribute("expccode", row["ccitemclass"].ToString());
                            ri.SetAttribute("expcname", row["cexpcname"].ToString());
                            ri.SetAttribute("Money", row["fmoney"].ToString());
                            ri.SetAttribute("NatMoney", row["fnatmoney"].ToString());
                            RowNode.AppendChild(ri);
                        }
                    }
                    else
                    {
                        Money = System.Convert.ToDouble(ItemNode.Attributes.GetNamedItem("Money").Value);

                        NatMoney = System.Convert.ToDouble(ItemNode.Attributes.GetNamedItem("NatMoney").Value);
                        Money += System.Convert.ToDouble(row["fmoney"]);
                        NatMoney += System.Convert.ToDouble(row["fnatmoney"]);

                        ItemNode.Attributes.GetNamedItem("Money").Value = Money.ToString();
                        ItemNode.Attributes.GetNamedItem("NatMoney").Value = NatMoney.ToString();
                    }
                }
            }
            return xmldoc;
        }

        /// <summary>
        /// 保存明细检查
        /// </summary>
        private void CheckPOFare()
        {
            // Checks the detail amounts against the purchase order cost limits in the summary XML.
            // Every breach is collected into one exception, which is thrown at the end.
            System.Xml.XmlDocument xmldoc = CreateFareControlXml();
            //数据保存前检查采购订单的费用总额控制
            UFBizException ufe = new UFBizException();

            // The current header id is passed with the order code to each sum query.
            string ID = this._data.Tables["FareHeader"].Rows[0]["id"].ToString();
            foreach (System.Xml.XmlNode Node in xmldoc.DocumentElement.ChildNodes)
            {
                int IsControlFare = System.Convert.ToInt16(Node.Attributes.GetNamedItem("IsControlFare").Value);//是否进行费用总额控制                
                int FareControlType = System.Convert.ToInt16(Node.Attributes.GetNamedItem("FareControlType").Value);//费用总额控制方式
                string Code = Node.Attributes.GetNamedItem("Code").Value;//费用明细订单号

                // Rows whose IsControlFare is 0 are skipped entirely.
                if (IsControlFare != 0)//进行费用总额控制
                {
                    // Type 0 controls the order's total. Saved sum + this voucher's native amount
                    // − limit must not be positive. Example: limit 1000, saved 800, current 300
                    // gives 100, reported as "100.00".
                    if (FareControlType == 0)
                    {
                        double ControlMoney = this.Persist.GetFareControlMoney(Code);
                        //对订单进行总额控制
                        double Money = this.Persist.GetFareSumMoney(Code, ID);
                        double CurrenMoney = System.Convert.ToDouble(Node.Attributes.GetNamedItem("NatMoney").Value);
                        double TotalMoney = Money + CurrenMoney - ControlMoney;
                        if (TotalMoney > 0)//总额超过该订单的费用总额控制，提示
                        {
                            string[] par = new string[4] { "code", Code, "money", TotalMoney.ToString("###0.00") };
                            ufe.AddException("", "SelsaRo.U8.EX.Fare.FareSumControlFail", par, "farecontrol", "", 0);
                        }
                    }
                    else//按费用分摊明细进行控制
                    {
                        // For category control, each child of the Row is checked. The amount
                        // compared is the child's Money attribute, and the sums are queried by
                        // currency name.
                        foreach (System.Xml.XmlNode ChildNode in Node.ChildNodes)
                        {
                            //对订单进行费用分摊明细进行控制
                            string CurrenexchName = this._data.Tables["FareHeader"].Rows[0]["cexch_name"].ToString();
                            string Expcode = ChildNode.Attributes.GetNamedItem("expcode").Value;//费用项目编码
                            string Expname = ChildNode.Attributes.GetNamedItem("expname").Value;//费用项目名称
                            string Expccode = ChildNode.Attributes.GetNamedItem("expccode").Value;//费用项目分类编码
                            string Expcname = ChildNode.Attributes.GetNamedItem("expcname").Value;//费用项目分类名称
                            double CurrenMoney = System.Convert.ToDouble(ChildNode.Attributes.GetNamedItem("Money").Value);
                            double Money = 0;
                            if (ChildNode.Name == "ControlItem")//费用分摊明细
                            {
                                double ControlMoney = System.Convert.ToDouble(ChildNode.Attributes.GetNamedItem("ControlMoney").Value);
                                // An item with an empty expcode is a category budget and is summed
                                // by category code; otherwise it is summed by cost item code.
                                if (Expcode == "")
                                    Money = this.Persist.GetFareSumExpcMoney(Code, ID, CurrenexchName, Expccode);
                                else
                                    Money = this.Persist.GetFareSumMoney(Code, ID, CurrenexchName, Expcode);
                                double TotalMoney = Money + CurrenMoney - ControlMoney;
                                if (TotalMoney > 0)
                                {
                                    string[] par;
                                    // The message names the cost item, or the category name when
                                    // the item name is empty.
                                    if (Expname == "")
                                    {
                                        par = new string[6] { "code", Code, "money", TotalMoney.ToString("###0.00"), "expcode", Expcname };
                                    }
                                    else
                                    {
                                        par = new string[6] { "code", Code, "money", TotalMoney.ToString("###0.00"), "expcode", Expname };
                                    }
                                    ufe.AddException("", "SelsaRo.U8.EX.Fare.FareExpSumControlFail", par, "farecontrol", "", "", -1, false);
                                   
                                }
                            }
                            else//费用分摊明细编辑
                            {
                                // An "Item" child has no budget, so it is reported with its own
                                // amount and no limit comparison.
                                string[] par;
                                par = new string[6] { "code", Code, "money", CurrenMoney.ToString("##0.00"), "expcode", Expname };
                                ufe.AddException("", "SelsaRo.U8.EX.Fare.FareExpSumControlFail", par, "farecontrol", "", "", -1, false);
                            }
                        }
                    }
                }
            }
            // When anything was reported, a final STILLTOSAVE entry is added before throwing.
            if (ufe.Errors.Count > 0 || ufe.InnerUFBizExceptions.Count > 0)
            {
                ufe.AddException("", "SELSARO.U8.EX.FARE.STILLTOSAVE", "farecontrol", "", "", -1, false);
                throw ufe;
            }
        }

        /// <summary>
        /// Both shorter overloads have empty bodies; the full save logic is in the three-argument
        /// overload.
        /// </summary>
        public override void Save() { }

        public override void Save(String accessory) { }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="errState">加载附件返回的消息集合</param>
        /// <param name="accessory"></param>
        public override void Save(UFBizException errState, String accessory)
        {
            // Steps that only collect errors run first. Persisting starts only after every check
            // has passed.
            try
            {
                UFBizException ufe = new UFBizException();

                // A voucher with no detail lines is rejected before any other check.
                if (_data.fareDetail.Count == 0)
                {
                    throw new UFBizException("", "", "SelsaRo.U8.EX.Fare.DetailRowsIsZero");
                }
                // Required-field and archive-validity errors are gathered into ufe rather than
                // stopping at the first failure.
                try
                {
                    NullCheck();
                }
                catch (UFBizException e)
                {
                    ufe.AddInnerUFBizException(e);
                }
                try
                {
                    ValidCheck();
                }
                catch (UFBizException e)
                {
                    ufe.AddInnerUFBizException(e);
                }

                // The workflow flag is set on the header before saving, whatever the check
                // results.
                _data.fareHeader.iswfcontrolled = IsWfControlled();

                try
                {
                    // Locks the source vouchers referenced by the detail lines. A failure here is
                    // collected like the other check failures.
                    innerbo.LockSourceVoucher(data.Tables["FareDetail"]);
                }
                catch (UFBizException e)
                {
                    ufe.AddInnerUFBizException(e);
                }
                // If any check failed, the save stops here, before the cost-control check and
                // before any write.
                if (ufe.InnerUFBizExceptions.Count > 0)
                {
                    throw ufe;
                }
                // The cost-control check runs only when errState, the messages from loading
                // attachments, is empty.
                if (errState.Errors.Count == 0 && errState.InnerUFBizExceptions.Count == 0)
                {
                    try
                    {
                        CheckPOFare();
                    }
                    catch (UFBizException e)
                    {
                        ufe.AddInnerUFBizException(e);
                    }
                }
                if (ufe.InnerUFBizExceptions.Count > 0)
                {
                    throw ufe;
                }
                UFDataSet TempUfds = data;
                // Write order: inner data is processed and the base save runs. The voucher is then
                // persisted through a local reference passed by ref. Phase execution and inner
                // data are saved after it.
                innerbo.procedureInnerData(GetObjectID(), Operation.FareSave, data.Tables["FareHeader"], data.Tables["FareDetail"]);
                base.Save();
                Persist.Persist(ref TempUfds);
                SetPhaseExecution();
                innerbo.SaveInnerData(data.Tables["FareHeader"], data.Tables["FareDetail"]);
                string cnnString = login.UserInfo.ConnString;
                // The bill number is saved for this voucher type against the "ex_fare" table keyed
                // by "id". A false result aborts with a bill-number error.
                bool saveReceiptCodeFlag = SaveReceiptCode(cnnString, "EX29", data.Tables["FareHeader"], "ex_fare", "id");
                if (!saveReceiptCodeFlag)
                {
                    throw new UFBizException("", "", "SelsaRo.U8.EX.BillCode.SaveBillNumberFail");
                }
                // Attachments are stored under the header id read after Persist.Persist has run. A
                // false result aborts with an attachment error.
                saveReceiptCodeFlag = SaveAccessory(accessory, data.Tables["FareHeader"].Rows[0]["id"].ToString());
                if (!saveReceiptCodeFlag)
                {
                    throw new UFBizException("", "", "SelsaRo.U8.EX.Common.AccessorySaveFail");
                }
                // The approval service is told about the save last.
                IU8EASServer OEASServer = new EXExamineAndApprove(login);
                OEASServer.Save(GetObjectID(), Fare);
            }
            catch (UFBizException ufe)
            {
                // All exception types are rethrown unchanged, with no logging here.
                throw ufe;
            }
            catch (System.ApplicationException e)
            {
                throw e;
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Checks that the customer and department exist and are valid on the voucher date.
        /// Customer and department errors are attached to their header columns.
        /// </summary>
        protected void ValidCheck()
        {
            UFBizException ufe = new UFBizException();
            IPeriodValidate archiveBO;
            DateTime ddate = Convert.ToDateTime(data.Tables["FareHeader"].Rows[0]["ddate"]);
            archiveBO = new CustomerBO(login);
            ArciveCheckResult rt = archiveBO.InPeriodValidity(new ArchivePeriodCheckItem(_data.fareHeader.ccuscode, ddate));
            if (rt == ArciveCheckResult.UnExist)
            {
                ufe.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist", "FareHeader", "ccuscode"));
            }
            else if (rt == ArciveCheckResult.InvalidDate)
            {
                ufe.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.Invalid", "FareHeader", "ccuscode"));
            }
            archiveBO = new DepartmentBO(login);
            rt = archiveBO.InPeriodValidity(new ArchivePeriodCheckItem(_data.fareHeader.cdepcode, ddate));
            if (rt == ArciveCheckResult.UnExist)
            {
                ufe.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist", "FareHeader", "cdepcode"));
            }
            else if (rt == ArciveCheckResult.InvalidDate)
            {
                ufe.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.Invalid", "FareHeader", "cdepcode"));
            }
            // The salesperson is checked only when one is filled in, and only a missing record is
            // reported; an invalid date is not.
            if (_data.fareHeader.cpersoncode != "")
            {
                archiveBO = new PersonBO(login);
                rt = archiveBO.InPeriodValidity(new ArchivePeriodCheckItem(_data.fareHeader.cpersoncode, ddate));
                if (rt == ArciveCheckResult.UnExist)
                {
                    ufe.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist", "FareHeader", "cpersoncode"));
                }
            }
            // Detail inventory checks add their errors to the same exception before the single
            // throw.
            InventoryValidateCheck(ufe);
            if (ufe.Errors.Count > 0 || ufe.InnerUFBizExceptions.Count > 0)
            {
                throw ufe;
            }
        }

        /// <summary>
        /// Builds the list of inventory lines once and runs both the period check and the attribute
        /// check on it with one InventoryBO.
        /// </summary>
        private void InventoryValidateCheck(UFBizException ufe)
        {
            ArchiveItemCollection items = GetInventoryItemsCollection();
            InventoryBO invBO = new InventoryBO(login);
            InventoryPeriodValidCheck(ufe, items, invBO);
            InventoryAttributesValidCheck(ufe, items, invBO);
        }

        /// <summary>
        /// Chooses which detail lines need inventory checks. If the header row is unchanged, only
        /// added or modified lines are checked; otherwise every line is. Lines with an empty
        /// cinvcode are always skipped.
        /// </summary>
        private ArchiveItemCollection GetInventoryItemsCollection()
        {
            ArchiveItemCollection items = new ArchiveItemCollection();
            if (Fare.fareHeader.Rows[0].RowState == UFDataRowState.Unchanged)
            {
                int i = 1;
                foreach (FareDetailItem item in Fare.fareDetail)
                {
                    if (item.Row.RowState == UFDataRowState.Added ||
                        item.Row.RowState == UFDataRowState.Modified)
                    {
                        if (item.cinvcode != string.Empty)
                        {
                            InventoryItem invArcItem = new InventoryItem(item, Fare.fareHeader.ddate, i);
                            items.Add(invArcItem);
                        }
                    }
                    i++;
                }
            }
            else
            {
                int i = 1;
                foreach (FareDetailItem item in Fare.fareDetail)
                {
                    if (item.cinvcode != string.Empty)
                    {
                        InventoryItem invArcItem = new InventoryItem(item, Fare.fareHeader.ddate, i);
                        items.Add(invArcItem);
                    }
                    i++;
                }
            }
            return items;
        }

        /// <summary>
        /// InPeriodValidity writes a CheckResult into each item. Each failure becomes an error tied
        /// to the detail table, the cinvcode column and the line's row number.
        /// </summary>
        private void InventoryPeriodValidCheck(UFBizException ufe, ArchiveItemCollection arcitems, InventoryBO inventoryValidate)
        {
            inventoryValidate.InPeriodValidity(arcitems);
            foreach (ArchivePeriodCheckItem cItem in arcitems)
            {
                if (cItem.CheckResult == ArciveCheckResult.UnExist)
                {
                    ufe.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist.Detail", Fare.fareDetail.TableName, "cinvcode", cItem.rowno));
                }
                else if (cItem.CheckResult == ArciveCheckResult.InvalidDate)
                {
                    ufe.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.Invalid.Detail", Fare.fareDetail.TableName, "cinvcode", cItem.rowno));
                }
            }
        }

        /// <summary>
        /// An attribute-check failure is tagged with the detail table name as its section, then
        /// collected rather than thrown.
        /// </summary>
        private void InventoryAttributesValidCheck(UFBizException ufe, ArchiveItemCollection arcitems, InventoryBO inventoryValidate)
        {
            try
            {
                inventoryValidate.CheckAttributes(GetObjectID(), arcitems);
            }
            catch (UFBizException e)
            {
                e.Section = this.DetailTableName;
                ufe.AddInnerUFBizException(e);
            }
        }

        /// <summary>
        /// Uses the same Edit permission check as Modify. Deletion goes to the database first, then
        /// to the approval service, then to the base class.
        /// </summary>
        public override void Delete()
        {
            DataAuthManager.ApplyDataAuth(login, this.data, GetObjectID(), UFBizOperationTypeEnum.Edit);

            try
            {
                // ID and ufts both read from the loaded voucher, so a Fare must be loaded before
                // calling Delete.
                Persist.Delete(this.ID, this.ufts);
                IU8EASServer OEASServer = new EXExamineAndApprove(login);
                OEASServer.Delete(GetObjectID(), Fare);
                base.Delete();
            }
            catch (UFBizException e)
            {
                throw e;
            }
            catch (System.ApplicationException e)
            {
                LogError(GetLogContents(e));
                WriteErrorMessage(e);
                throw e;
            }
            catch (System.Exception e)
            {
                LogFatal(GetLogContents(e));
                WriteErrorMessage(e);
                throw e;
            }
        }



        private void WriteErrorMessage(System.Exception e)
        {
        }

        /// <summary>
        /// Log text is the exception message followed by its stack trace.
        /// </summary>
        private string GetLogContents(System.Exception e)
        {
            return e.Message + e.StackTrace;
        }

        /// <summary>
        /// Writes only when error-level logging is enabled.
        /// </summary>
        private void LogError(string message)
        {
            if (log.IsErrorEnabled)
            {
                log.Error(message);
            }
        }

        private void LogFatal(string message)
        {
            if (log.IsFatalEnabled)
            {
                log.Fatal(message);
            }
        }
        #endregion

        #region IVoucherBO 成员

        /// <summary>
        /// The object code used for data permissions, the approval service, bill numbering and
        /// audit queries. It equals the voucher type set on new headers.
        /// </summary>
        public override string GetObjectID()
        {
            return "EX29";
        }

        /// <summary>
        /// Audits one voucher and fills the resulting state back into arg.
        /// </summary>
        public override void Audit(AuditArgs arg)
        {
            // A Tag of "NOT_ENTER_EAS" bypasses the approval service, leaving VarifyState as the
            // caller supplied it.
            if (arg.Tag != "NOT_ENTER_EAS")
            {
                IU8EASServer OEASServer = new EXExamineAndApprove(login);
                // With an approval flow, the final approval step sets state 2 (fully verified) and
                // any earlier step sets state 1. Without a flow, the voucher goes straight to
                // state 2.
                if (OEASServer.NeedEAFAudit(GetObjectID(), arg))
                {
                    OEASServer.Audit(GetObjectID(), arg, ADOCnn);
                    if (OEASServer.IsLastAudit)
                    {
                        arg.VarifyState = 2;
                        arg.Verifier = UserName;
                        TrimAuditArgForWFVerifyerName(arg);
                    }
                    else
                    {
                        arg.VarifyState = 1;
                        arg.Verifier = UserName;
                    }
                }
                else
                {
                    arg.VarifyState = 2;
                    arg.Verifier = UserName;
                    TrimAuditArgForWFVerifyerName(arg);
                }
            }
            // The verifier is always set to the current user before the database audit, whichever
            // branch ran.
            arg.Verifier = UserName;
            TrimAuditArgForWFVerifyerName(arg);
            DoAudit(arg);

            // After the audit, arg receives the new ufts and audit information for the caller.
            arg.ufts = QueryUfts(GetObjectID(), arg.ID);
            QueryAuditInfo(GetObjectID(), arg.ID, ref arg);
        }

        /// <summary>
        /// Database part of a single audit. It loads the voucher by arg.ID only when none is held.
        /// </summary>
        private void DoAudit(AuditArgs arg)
        {
            if (null == data)
            {
                data = Persist.GetData(arg.ID);
            }

            Persist.Audit(arg);
            UFDataSet ufds = data;

            Fare fare = (Fare)ufds;
            // A voucher whose ctowhich is "AR" also generates a follow-on voucher through
            // FareToAPVouch when audited.
            if (fare.fareHeader.ctowhich == "AR")
            {
                FareToAPVouch fareto = new FareToAPVouch(login);
                fareto.MakeVouch(fare);
            }
            arg.bSuccessed = true;
            base.Audit(arg);

        }

        /// <summary>
        /// Per-voucher step of BatchAudit that writes into the shared temporary table.
        /// </summary>
        private void DoAudit(AuditArgs arg, string tablename)
        {
            try
            {
                // The state is captured before UpdateVoucherUfts and EASAudit run, and passed to
                // Persist.Audit as the previous state.
                int oldVarifyState = arg.VarifyState;
                this.Persist.UpdateVoucherUfts(arg);

                if (arg.Tag != "NOT_ENTER_EAS")
                {
                    EASAudit(arg);
                }
                // Data is reloaded when `_data` is null. BatchAudit clears `_data` before each
                // call, so each argument gets its own voucher.
                this.Persist.Audit(tablename, arg, oldVarifyState);
                if (null == data)
                {
                    data = Persist.GetData(arg.ID);
                }
                Fare fare = (Fare)this.data;
                if (fare.fareHeader.ctowhich == "AR")
                {
                    FareToAPVouch fareto = new FareToAPVouch(login);
                    fareto.MakeVouch(fare);
                }
                arg.bSuccessed = true;
            }
            catch (Exception)
            {
                arg.bSuccessed = false;
                throw;
            }
        }

        /// <summary>
        /// Reverses an audit. The base unaudit runs first; if it fails, arg is marked unsuccessful
        /// and the exception propagates before any state is changed.
        /// </summary>
        public override void UnAudit(AuditArgs arg)
        {
            try
            {
                if (null == data)
                {
                    data = Persist.GetData(arg.ID);
                }
                base.UnAudit(arg);
            }
            catch (Exception)
            {
                arg.bSuccessed = false;
                throw;
            }
            // With an approval flow, undoing the first step returns the voucher to state 0 and
            // undoing a later step leaves it at 1. Without a flow it returns to 0.
            IU8EASServer OEASServer = new EXExamineAndApprove(login);
            if (OEASServer.NeedEAFAudit(GetObjectID(), arg))
            {
                OEASServer.UnAudit(GetObjectID(), arg, ADOCnn);
                if (OEASServer.IsFirstAudit)
                {
                    arg.VarifyState = 0;
                }
                else
                {
                    arg.VarifyState = 1;
                }
            }
            else
            {
                arg.VarifyState = 0;
            }
            // The verifier is cleared before the database unaudit. For "AR" vouchers the generated
            // follow-on voucher is then removed.
            arg.Verifier = string.Empty;
            this.Persist.UnAudit(arg);

            if (Fare.fareHeader.ctowhich == "AR")
            {
                FareToAPVouch fareto = new FareToAPVouch(login);
                fareto.UnMakeVouch(Fare);
            }
            arg.ufts = QueryUfts(GetObjectID(), arg.ID);
            arg.bSuccessed = true;
        }

        #endregion

        #region 批量审核

        /// <summary>
        /// 批量审核
        /// </summary>
        public void BatchAudit(AuditArgs[] args)
        {
            // Audits many vouchers against one temporary table. The per-voucher steps run first;
            // the base-class and persistence batch audits on that table run after all of them.
            try
            {
                UFBizException ufe = new UFBizException();

                // The ADO connection is opened if closed, and the finally block closes it whenever
                // it is open, even if it was already open on entry.
                if (ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateClosed)
                {
                    CommonFunction.OpenADOCnn(ADOCnn);
                }

                string tempTable = this.Persist.CreateTemplateTable();
                for (int i = 0; i < args.Length; i++)
                {
                    // Clears the held voucher so that DoAudit reloads it by this argument's ID.
                    if (null != data)
                    {
                        _data = null;
                    }
                    this.DoAudit(args[i], tempTable);
                }
                // With an empty array the temporary table is created but the batch audit calls are
                // skipped. The user name is taken from the first argument.
                if (args.Length > 0)
                {
                    base.Audit(tempTable, false);
                    this.Persist.BatchAudit(tempTable, args[0].UserName);
                }
            }
            catch (UFBizException e)
            {
                throw e;
            }
            catch (System.ApplicationException e)
            {
                WriteErrorLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.AuditFail", e);
            }
            catch (System.Exception e)
            {
                WriteFatalLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.AuditFail", e);
            }
            finally
            {
                if (ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateOpen)
                {
                    ADOCnn.Close();
                }
            }

        }

        /// <summary>
        /// Per-voucher step of BatchUnAudit. It always reloads the voucher by arg.ID so the "AR"
        /// reversal acts on that voucher.
        /// </summary>
        private void DoUnAudit(AuditArgs arg, string tablename)
        {
            try
            {
                int oldVarifyState = arg.VarifyState;
                this.Persist.UnAudit(tablename, arg, oldVarifyState);
                data = Persist.GetData(arg.ID);
                //如果费用单录入形成应收单
                if (Fare.fareHeader.ctowhich == "AR")
                {
                    FareToAPVouch fareto = new FareToAPVouch(login);
                    fareto.UnMakeVouch(Fare);
                }
                arg.bSuccessed = true;
            }
            catch (Exception)
            {
                arg.bSuccessed = false;
                throw;
            }
        }

        /// <summary>
        /// Marks each argument successful exactly when its ID, as a string, is a key in ht.
        /// </summary>
        private void _setUnauditState(AuditArgs[] args, Hashtable ht)
        {
            for (int i = 0; i < args.Length; i++)
            {
                if (ht.Contains(args[i].ID.ToString()))
                {
                    args[i].bSuccessed = true;
                }
                else
                {
                    args[i].bSuccessed = false;
                }
            }
        }

        /// <summary>
        /// Unaudits many vouchers through one temporary table, then checks which of them may be
        /// unaudited.
        /// </summary>
        public void BatchUnAudit(AuditArgs[] args)
        {
            try
            {
                UFBizException ufe = new UFBizException();

                if (ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateClosed)
                {
                    CommonFunction.OpenADOCnn(ADOCnn);
                }
                string tempTable = this.Persist.CreateTemplateTable();
                for (int i = 0; i < args.Length; i++)
                {
                    if (null != data)
                    {
                        data = null;
                    }
                    this.DoUnAudit(args[i], tempTable);
                }
                //批量弃审合法性检查
                Persist.CanUnAudit(tempTable, false);
                // Only IDs returned by QueryUnAudit go through the approval-service unaudit; the
                // rest are marked unsuccessful. The base and persistence batch unaudits then run
                // even when args is empty.
                Hashtable ht = Persist.QueryUnAudit(tempTable);
                for (int i = 0; i < args.Length; i++)
                {
                    if (ht.Contains(args[i].ID.ToString()))
                    {
                        EASUnAudit(this.Persist, args[i], tempTable);
                    }
                    else
                    {
                        args[i].bSuccessed = false;
                    }
                }

                base.UnAudit(tempTable, false);
                Persist.BatchUnAudit(tempTable);
            }
            catch (UFBizException e)
            {
                throw e;
            }
            catch (System.ApplicationException e)
            {
                WriteErrorLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.UnAuditFail", e);
            }
            catch (System.Exception e)
            {
                WriteFatalLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.UnAuditFail", e);
            }
            finally
            {
                if (ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateOpen)
                {
                    ADOCnn.Close();
                }
            }
        }
        #endregion

        #region EAI相关

        /// <summary>
        /// Import entry point. `_data` is assigned directly with `as`, so a non-Fare dataset leaves
        /// it null.
        /// </summary>
        public void EaiSave(ref UFDataSet data)
        {
            _data = data as Fare;
            EaiCodeTrans();
            // Saves with an empty error collection, so the cost-control check always runs, and
            // with no attachment.
            this.Save(new UFBizException(), string.Empty);
        }

        /// <summary>
        /// Translates imported text values into stored ids, then resets the identity fields.
        /// </summary>
        public void EaiCodeTrans()
        {
            EnumDataBO enumDataBO = new EnumDataBO(this.login);

            // The text in cfrominvoice is mapped to an id of the "ex_boolean" enumeration. An
            // empty value leaves ifrominvoice unchanged.
            if (Fare.fareHeader.cfrominvoice != string.Empty)
            {
                Fare.fareHeader.ifrominvoice = enumDataBO.GetEnumDataIdByValue("ex_boolean", Fare.fareHeader.cfrominvoice);
            }

            EaiInitializeValue();
        }
        /// <summary>
        /// The header is initialised before the detail because detail lines copy the header's
        /// iversion.
        /// </summary>
        private void EaiInitializeValue()
        {
            EaiInitializeHeaderValue();
            EaiInitializeDetailValue();
        }

        /// <summary>
        /// Imported headers get a new identity and the login's operating date. Type, state, version
        /// and maker are set as in Create.
        /// </summary>
        private void EaiInitializeHeaderValue()
        {
            FareHeader FareHeader = Fare.fareHeader;
            FareHeader.guid = System.Guid.NewGuid().ToString();
            FareHeader.ddate = Convert.ToDateTime(login.UserInfo.operDate);
            FareHeader.cvouchtype = "EX29";
            FareHeader.iverifystate = 0;
            FareHeader.id = 0;
            FareHeader.iversion = 1;
            FareHeader.cmaker = UserName;
            // The template id is defaulted only when it is 0 or the framework's null integer.
            if (FareHeader.ivtid == 0 || FareHeader.ivtid == UFNull.IntValue)
            {
                FareHeader.ivtid = GetDefaultVtid();
            }
        }

        /// <summary>
        /// Stamps the header time and gives every imported line a new identity. Because the header
        /// was reset first, each line ends up with iversion 1.
        /// </summary>
        private void EaiInitializeDetailValue()
        {
            Fare.fareHeader.dtime = System.DateTime.Now;
            foreach (FareDetailItem item in Fare.fareDetail)
            {
                item.autoid = 0;
                item.guids = System.Guid.NewGuid().ToString();
                item.iversion = Fare.fareHeader.iversion;                
            }
        }
        #endregion
    }
}
