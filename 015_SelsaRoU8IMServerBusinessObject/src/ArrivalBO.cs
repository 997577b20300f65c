/*
 * Implements the server-side work on arrival vouchers held in the typed Arrival dataset: filling
 * defaults for a new voucher, validating and saving, deleting, opening and closing single vouchers
 * or batches, stepping between records, and fetching source rows for reference. Save, Delete, Open
 * and Close follow one pattern. They check data authority, validate, persist through DAC objects
 * that DACFactory builds for the current object ID, and write back to source vouchers. For object
 * IDs IM25 and IM26 they then buffer a stock change action, commit it and close the stock wrapper.
 * The voucher being worked on sits in the arrival property, which most operations overwrite.
 * GetObjectID, which subclasses may override, decides every DAC, rule set and branch.
 */
namespace SelsaRo.U8.IM.Server.BusinessObject
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using SelsaRo.U8.EX.Common.Args;
    using SelsaRo.U8.EX.Framework.ExceptionProNet;
    using SelsaRo.U8.EX.Server.BusinessObject;
    using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;
    using SelsaRo.U8.Framework.DAC.Exceptions;
    using SelsaRo.U8.IM.Common;
    using SelsaRo.U8.IM.Framework.Auth;
    using SelsaRo.U8.IM.Framework.DataModle;
    using SelsaRo.U8.IM.Framework.LoginService;
    using SelsaRo.U8.IM.Framework.SystemInfo;
    using SelsaRo.U8.IM.Server.BusinessObject.Interface;
    using SelsaRo.U8.IM.Server.DAC;
    using SelsaRo.U8.IM.Server.DAC.Interfaces;
    using SelsaRo.U8.IM.Server.Rule;
    using SelsaRo.U8.IM.Server.Rule.Interfaces;

    /// <summary>
    /// Every DAC, voucher-code and data-authority call is keyed by GetObjectID(), so a subclass
    /// that overrides it retargets the whole class. Only the literal branches on IM25, IM26 and
    /// IM27 change behaviour beyond that key.
    /// </summary>
    public class ArrivalBO : IArrivalBO, IChangeBO, IQueryBO, IReferBO
    {
        /// <summary>
        /// Stock helper created with the same login as this object. Callers first buffer one or
        /// more change actions into it, then call CommitStock, and last call CloseStockWrapper
        /// after their commits.
        /// </summary>
        private SelsaRo.U8.IM.Server.BusinessObject.CurrentStockServerBO BO;

        /// <summary>
        /// The login is stored before BO is built, because SetDefault, Save and the close methods
        /// read user and date information through it.
        /// </summary>
        public ArrivalBO(LoginService login)
        {
            this.login = login;
            // This assigns through the type name, so it is a static member shared by the whole
            // process, and each new ArrivalBO replaces the value set by the previous one.
            DACFactory.login = login;
            BO = new CurrentStockServerBO(login);
        }

        /// <summary>
        /// Loads one voucher by header id through the query DAC for the current object ID; the DAC
        /// decides the shape of the returned DataSet.
        /// </summary>
        public DataSet GetData(int ID)
        {
            IQueryDAC qdac = DACFactory.CreateQueryDAC(GetObjectID());
            return qdac.GetData(ID);
        }

        /// <summary>
        /// Builds a new in-memory voucher and stores it in the arrival property, so a later
        /// AddDetail or Save on the same instance sees this dataset unless another one is passed
        /// in.
        /// </summary>
        public DataSet Create()
        {
            arrival = new Arrival();
            try
            {
                // SetDefault must run first: SetVoucherCode works on ArrivalHeader, which has no
                // row until SetDefault adds one.
                SetDefault(arrival);
                SetVoucherCode(arrival);
            }
            catch (Exception ex)
            {
                // Exceptions from defaulting or numbering reach the caller unchanged in type, and
                // no partial voucher is returned.
                throw ex;
            }
            // Arrival derives from DataSet, so the typed dataset is handed back through the
            // DataSet return type.
            return arrival;
        }

        /// <summary>
        /// Object ID for arrival vouchers. Subclasses override it, and the comparisons against IM26
        /// and IM27 elsewhere pick their own branches.
        /// </summary>
        protected virtual string GetObjectID()
        {
            return "IM25";
        }

        private void SetVoucherCode(Arrival arrival)
        {
            // Asks BOService to fill the ccode column of the header using numbering rules looked
            // up by the current object ID.
            BOService.SetVoucherCode(login, arrival.ArrivalHeader, "ccode", GetObjectID());
        }

        private void CheckVoucherCode(Arrival arrival)
        {
            // Unlike SetVoucherCode, the check keys on the cvouchtype stored in the header row,
            // which SetDefault set from GetObjectID().
            BOService.CheckVoucherCode(login, arrival.ArrivalHeader, "ccode", arrival.ArrivalHeader[0].cvouchtype.ToString());
        }

        private bool IsCCodeChanged(Arrival arrival)
        {
            return (((DataRow) arrival.ArrivalHeader[0])["ccode", DataRowVersion.Current] != ((DataRow) arrival.ArrivalHeader[0])["ccode", DataRowVersion.Original]);
        }

        /// <summary>
        /// Adds the single header row that the rest of the class reads as ArrivalHeader[0] and
        /// fills its default values; ds must be an Arrival or the cast yields null and the first
        /// access throws.
        /// </summary>
        private void SetDefault(DataSet ds)
        {
            Arrival arrival_local1 = ds as Arrival;
            // The row is added before any field is set, so the [0] indexer below finds it.
            arrival_local1.ArrivalHeader.AddArrivalHeaderRow(arrival_local1.ArrivalHeader.NewArrivalHeaderRow());
            arrival_local1.ArrivalHeader[0].id = 0;
            arrival_local1.ArrivalHeader[0].cvouchtype = GetObjectID();
            // Maps the object ID to ibilltype: IM25 gives 0, IM26 gives 1, IM27 gives 2, and any
            // other ID leaves the column at its default.
            if (GetObjectID() == "IM25")
            {
                arrival_local1.ArrivalHeader[0].ibilltype = 0;
            }
            else if (GetObjectID() == "IM26")
            {
                arrival_local1.ArrivalHeader[0].ibilltype = 1;
            }
            else if (GetObjectID() == "IM27")
            {
                arrival_local1.ArrivalHeader[0].ibilltype = 2;
            }
            // The maker name comes from the user archive record, not from login.UserInfo.UserName,
            // which Save uses for cmodifier.
            IMUser user = this.GetUser();
            arrival_local1.ArrivalHeader[0].cmaker = user.name;
            arrival_local1.ArrivalHeader[0].guid = Guid.NewGuid().ToString();
            // The voucher date is the operator's business date string from the login, so that
            // string must be convertible to DateTime.
            arrival_local1.ArrivalHeader[0].ddate = Convert.ToDateTime(this.login.UserInfo.operDate);
            // A new voucher starts with exchange rate 1.0 and idec 0 until the caller changes
            // them.
            arrival_local1.ArrivalHeader[0].fexchrate = 1.0;
            arrival_local1.ArrivalHeader[0].idec = 0;
        }

        /// <summary>
        /// Looks up the current user's archive record by UserId; the cast gives null if the archive
        /// returns some other type, and callers then fail reading name.
        /// </summary>
        private IMUser GetUser()
        {
            IMUserRule rule = new IMUserRule(this.login);
            return (rule.GetArchive(this.login.UserInfo.UserId) as IMUser);
        }

        /// <summary>
        /// Saves a new or changed voucher. Checks run first, then flow control and ids are set, the
        /// header is persisted before the details, source vouchers are written back, and for IM25
        /// or IM26 the stock buffer is filled and committed. errState being null makes the stock
        /// commit run with checking enabled.
        /// </summary>
        public virtual void Save(DataSet ds, UFBizException errState)
        {
            bool bRow;
            IPersistDAC pdac;
            string primkeyID = "";
            string ufts_source = "";
            try
            {
                // Stored in the property so that the helper methods called below and ZeroCheck
                // read the same dataset.
                this.arrival = ds as Arrival;
                // SaveCheck collects null, zero and archive errors and throws one combined
                // UFBizException before anything is written.
                this.SaveCheck(ds);
                this.CheckVoucherCode(this.arrival);
                BOService.SetFlowControlledInfo(this.GetObjectID(), this.arrival.ArrivalHeader, this.login);
                // Whether the header row is Added decides the insert path against the update path
                // for the rest of the method.
                bRow = this.arrival.ArrivalHeader[0].RowState == DataRowState.Added;
                if (!bRow)
                {
                    // Existing vouchers go through the DAC modify/delete check, and the modifier
                    // name and date are stamped before persisting.
                    this.CanModifyAndDelete(ds);
                    this.arrival.ArrivalHeader[0].cmodifier = this.login.UserInfo.UserName;
                    this.arrival.ArrivalHeader[0].dmodifydate = DateTime.Parse(this.login.UserInfo.operDate);
                }
                // The pre-change stock action is buffered before persistence, while the stored
                // voucher still holds its old values; the matching AfterModify action is buffered
                // once the new rows are saved.
                if (!bRow)
                {
                    if (GetObjectID() == "IM25")
                    {
                        InsertDataToEntryLedgerBuffer_CurrentStock(CurrentStockChangeAction.Arrival_Modify, this.arrival.ArrivalHeader[0].id);
                    }
                    else if (GetObjectID() == "IM26")
                    {
                        InsertDataToEntryLedgerBuffer_CurrentStock(CurrentStockChangeAction.UnArrival_Modify, this.arrival.ArrivalHeader[0].id);
                    }
                }
                // Assigns header id and detail autoid values against the named table for the
                // account; bRow tells it whether this is a new voucher.
                BOService.SetDataIDAndAutoID(this.arrival.ArrivalHeader, this.arrival.ArrivalDetail, this.login.UserInfo.AccID, "PUARRIVAL", bRow);
                pdac = DACFactory.CreatePersistDAC(this.GetObjectID());
                // The header is persisted first, so a new voucher has its header id in place when
                // SetUftsSource copies it onto the added detail rows.
                pdac.Persist(this.arrival.ArrivalHeader);
                // Runs between header and detail persistence so that added detail rows carry the
                // header id and de-duplicated source timestamps when they are written.
                this.SetUftsSource(this.arrival);
                if (bRow)
                {
                    // New voucher: details are written first, then the write-back DAC gets the
                    // header id, operation "add" and the first detail row's ufts_source.
                    this.PersistDetail(this.arrival, pdac);
                    primkeyID = this.arrival.ArrivalHeader[0].id.ToString();
                    ufts_source = this.arrival.ArrivalDetail[0].ufts_source.ToString();
                    // For a new voucher only the first detail row's source timestamp is passed on,
                    // which SetUftsSource has kept non-null for the first row of each source.
                    this.WriteBackSourceVoucher(primkeyID, "add", ufts_source);
                }
                else
                {
                    // Existing voucher: write-back runs through BackFillBO over the header and
                    // detail tables before the detail changes are persisted.
                    this.WriteBackSourceVoucher(this.arrival);
                    this.PersistDetail(this.arrival, pdac);
                }
                // After persistence the stock buffer gets AfterModify for an edited voucher or Add
                // for a new one; IM27 and other IDs buffer nothing.
                if (!bRow)
                {
                    if (GetObjectID() == "IM25")
                    {
                        InsertDataToEntryLedgerBuffer_CurrentStock(CurrentStockChangeAction.Arrival_AfterModify, this.arrival.ArrivalHeader[0].id);
                    }
                    else if (GetObjectID() == "IM26")
                    {
                        InsertDataToEntryLedgerBuffer_CurrentStock(CurrentStockChangeAction.UnArrival_AfterModify, this.arrival.ArrivalHeader[0].id);
                    }
                }
                else if (GetObjectID() == "IM25")
                {
                    InsertDataToEntryLedgerBuffer_CurrentStock(CurrentStockChangeAction.Arrival_Add, this.arrival.ArrivalHeader[0].id);
                }
                else if (GetObjectID() == "IM26")
                {
                    InsertDataToEntryLedgerBuffer_CurrentStock(CurrentStockChangeAction.UnArrival_Add, this.arrival.ArrivalHeader[0].id);
                }
                // Only IM25 and IM26 touch stock; the commit must precede closing the wrapper, and
                // errState == null makes the commit run with checking on.
                if ((GetObjectID() == "IM25") || (GetObjectID() == "IM26"))
                {
                    this.CommitStock_CurrentStock(this.login, errState == null);
                    this.CloseStockWrapper_CurrentStock();
                }
            }
            catch (DACException ex)
            {
                // A DACException caused by SQL Server is turned into a UFBizException whose n1
                // parameter carries the SQL message and points at ArrivalDetail; other DAC errors
                // are rethrown as they are.
                if (ex.InnerException is SqlException)
                {
                    SqlException sqlex = (SqlException) ex.InnerException;
                    string resourceId = "";
                    string moduleName = "";
                    string defineResourceId = "SELSARO.U8.IM.COMMON.DESCFROMOTHER";
                    string[] Pararms = new string[] { "n1", sqlex.Message };
                    throw new UFBizException(resourceId, moduleName, defineResourceId, Pararms, "ArrivalDetail", "");
                }
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Persists the detail table with the DAC used for the header and converts SQL-caused DAC
        /// errors the same way Save does, here with a resource id from the EX namespace.
        /// </summary>
        private void PersistDetail(Arrival arrival, IPersistDAC qdac)
        {
            try
            {
                qdac.Persist(arrival.ArrivalDetail);
            }
            catch (DACException ex)
            {
                if (ex.InnerException is SqlException)
                {
                    SqlException sqlex = (SqlException) ex.InnerException;
                    string resourceId = "";
                    string moduleName = "";
                    string defineResourceId = "SELSARO.U8.EX.COMMON.DESCFROMOTHER";
                    string[] Pararms = new string[] { "n1", sqlex.Message };
                    throw new UFBizException(resourceId, moduleName, defineResourceId, Pararms, "ArrivalDetail", "");
                }
                throw ex;
            }
        }

        /// <summary>
        /// Prepares added detail rows before they are persisted. Each one gets the header id, and
        /// among rows whose objectid_source is "im23" in any letter case, only the first row keeps
        /// a given ufts_source. Example: three added rows with sources "A", "A", "B" keep "A" on
        /// row 1, null on row 2 and "B" on row 3.
        /// </summary>
        private void SetUftsSource(Arrival arrival)
        {
            StringCollection strCol = new StringCollection();
            foreach (Arrival.ArrivalDetailRow row in arrival.ArrivalDetail)
            {
                // Only Added rows are touched; rows already stored keep their id and timestamp.
                if (row.RowState == DataRowState.Added)
                {
                    row.id = arrival.ArrivalHeader[0].id;
                    // The null checks come before ToLower and before the ufts_source read, because
                    // the typed accessors throw on null columns.
                    if ((!row.Isobjectid_sourceNull() && (row.objectid_source.ToLower() == "im23")) && !row.Isufts_sourceNull())
                    {
                        if (!strCol.Contains(row.ufts_source))
                        {
                            if (!row.Isufts_sourceNull())
                            {
                                strCol.Add(row.ufts_source);
                            }
                        }
                        else
                        {
                            // Repeats of an already seen timestamp are cleared, so that source is
                            // passed on just once.
                            row.Setufts_sourceNull();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Write-back for an edited voucher: BackFillBO builds its entities from the header and
        /// detail tables for the current object ID and applies them, and SQL-caused DAC errors
        /// become UFBizException.
        /// </summary>
        private void WriteBackSourceVoucher(Arrival arrival)
        {
            try
            {
                // A fresh BackFillBO per call, so no collected entities carry over between saves.
                BackFillBO bfBO = new BackFillBO(this.login);
                bfBO.GenerateEntityCollection(this.GetObjectID(), arrival.ArrivalHeader, arrival.ArrivalDetail);
                bfBO.DoBackFill();
            }
            catch (DACException ex)
            {
                if (ex.InnerException is SqlException)
                {
                    SqlException sqlex = (SqlException) ex.InnerException;
                    string resourceId = "";
                    string moduleName = "";
                    string defineResourceId = "SELSARO.U8.IM.COMMON.DESCFROMOTHER";
                    string[] Pararms = new string[] { "n1", sqlex.Message };
                    throw new UFBizException(resourceId, moduleName, defineResourceId, Pararms, "ArrivalDetail", "");
                }
                throw ex;
            }
        }

        /// <summary>
        /// Write-back for add or delete by header id: cOperation is "add" from Save and "delete"
        /// from Delete, and ufts_source is the first detail row's source timestamp as text.
        /// </summary>
        private void WriteBackSourceVoucher(string primkeyID, string cOperation, string ufts_source)
        {
            IBackFillDAC dac = DACFactory.CreateBackFillDAC();
            try
            {
                dac.DoBackFillWhenAddDelete(primkeyID, this.GetObjectID(), cOperation, ufts_source);
            }
            catch (DACException ex)
            {
                if (ex.InnerException is SqlException)
                {
                    SqlException sqlex = (SqlException) ex.InnerException;
                    string resourceId = "";
                    string moduleName = "";
                    string defineResourceId = "SELSARO.U8.IM.COMMON.DESCFROMOTHER";
                    string[] Pararms = new string[] { "n1", sqlex.Message };
                    throw new UFBizException(resourceId, moduleName, defineResourceId, Pararms, "ArrivalDetail", "");
                }
                throw ex;
            }
        }

        /// <summary>
        /// Deletes a voucher after both checks pass. Source vouchers are written back and the stock
        /// delete action is buffered before the rows are removed, and for IM25 or IM26 the commit
        /// and wrapper close follow the delete.
        /// </summary>
        public virtual void Delete(DataSet ds, UFBizException errState)
        {
            // CanModify applies edit data authority outside the try, so an authority failure
            // passes straight to the caller without the SQL conversion below.
            this.CanModify(ds);
            try
            {
                this.CanModifyAndDelete(ds);
                this.arrival = ds as Arrival;
                string primkeyID = this.arrival.ArrivalHeader[0].id.ToString();
                // Reads the first detail row directly, so a voucher with no detail rows fails here
                // with an index error.
                string ufts_source = this.arrival.ArrivalDetail[0].ufts_source.ToString();
                this.WriteBackSourceVoucher(primkeyID, "delete", ufts_source);
                // The delete action is buffered while the voucher still exists, before pdac.Delete
                // removes it.
                if (GetObjectID() == "IM25")
                {
                    InsertDataToEntryLedgerBuffer_CurrentStock(CurrentStockChangeAction.Arrival_Del, this.arrival.ArrivalHeader[0].id);
                }
                else if (GetObjectID() == "IM26")
                {
                    InsertDataToEntryLedgerBuffer_CurrentStock(CurrentStockChangeAction.UnArrival_Del, this.arrival.ArrivalHeader[0].id);
                }
                IPersistDAC pdac = DACFactory.CreatePersistDAC(this.GetObjectID());
                // Zero affected rows is treated as a concurrent change and raised as a business
                // error, before any stock commit happens.
                if (pdac.Delete(ds) == 0)
                {
                    throw new UFBizException("", "", "SELSARO.U8.IM.ORDER.INTERCURRENTFAIL");
                }
                // The buffered delete action is committed only after the database delete
                // succeeded.
                if ((GetObjectID() == "IM25") || (GetObjectID() == "IM26"))
                {
                    this.CommitStock_CurrentStock(this.login, errState == null);
                    this.CloseStockWrapper_CurrentStock();
                }
            }
            catch (DACException ex)
            {
                if (ex.InnerException is SqlException)
                {
                    SqlException sqlex = (SqlException) ex.InnerException;
                    string resourceId = "";
                    string moduleName = "";
                    string defineResourceId = "SELSARO.U8.IM.COMMON.DESCFROMOTHER";
                    string[] Pararms = new string[] { "n1", sqlex.Message };
                    throw new UFBizException(resourceId, moduleName, defineResourceId, Pararms, "ArrivalDetail", "");
                }
                throw ex;
            }
        }

        /// <summary>
        /// Delegates the modify/delete permission check to the check DAC for the current object ID;
        /// refusal comes back as an exception from that DAC.
        /// </summary>
        private void CanModifyAndDelete(DataSet ds)
        {
            ICheckDAC cdac = DACFactory.CreateCheckDAC(this.GetObjectID());
            cdac.CanModifAndDelete(ds);
        }

        /// <summary>
        /// Resolves a neighbouring voucher id through the query DAC. The navigation methods pass
        /// the already authority-filtered filter and -1 when there is no current id.
        /// </summary>
        public int GetSequenceID(int id, string sequencetype, string FilterString)
        {
            IQueryDAC qDac = DACFactory.CreateQueryDAC(this.GetObjectID());
            return qDac.GetSequenceID(this.GetObjectID(), id, sequencetype, FilterString);
        }

        /// <summary>
        /// Reopens a closed voucher. It applies open data authority, clears the closer name and
        /// date on the header and on every visible detail row, buffers and commits the stock open
        /// action for IM25 or IM26, and then calls the open DAC.
        /// </summary>
        public virtual void Open(DataSet ds, UFBizException errState)
        {
            IMDataAuthManager.ApplyDataAuth(this.login, ds, this.GetObjectID(), new OperationType.Open());
            this.arrival = ds as Arrival;
            // The closer fields are cleared in the dataset before the DAC call, so the dataset
            // passed to Open already has them null.
            this.arrival.ArrivalHeader[0].SetccloserNull();
            this.arrival.ArrivalHeader[0].SetdclosedateNull();
            // DefaultView shows current rows by default, so detail rows marked deleted are
            // skipped.
            foreach (DataRowView view in this.arrival.ArrivalDetail.DefaultView)
            {
                Arrival.ArrivalDetailRow item = view.Row as Arrival.ArrivalDetailRow;
                item.SetclinecloserNull();
                item.SetdlineclosedateNull();
            }
            if (GetObjectID() == "IM25")
            {
                InsertDataToEntryLedgerBuffer_CurrentStock(CurrentStockChangeAction.Arrival_Open, this.arrival.ArrivalHeader[0].id);
            }
            else if (GetObjectID() == "IM26")
            {
                InsertDataToEntryLedgerBuffer_CurrentStock(CurrentStockChangeAction.UnArrival_Open, this.arrival.ArrivalHeader[0].id);
            }
            // The stock commit and wrapper close happen here, before the open DAC is called at the
            // end of the method.
            if ((GetObjectID() == "IM25") || (GetObjectID() == "IM26"))
            {
                this.CommitStock_CurrentStock(this.login, errState == null);
                this.CloseStockWrapper_CurrentStock();
            }
            // The voucher state is changed in the database last, through the open DAC for the
            // current object ID.
            IOpenDAC qDac = DACFactory.CreateOpenDAC(this.GetObjectID());
            qDac.Open(ds);
        }

        /// <summary>
        /// Closes a voucher. It applies close data authority, stamps the closer's archive name and
        /// the operator date on the header and on every visible detail row, handles stock for IM25
        /// or IM26, and then calls Close on the open DAC.
        /// </summary>
        public virtual void Close(DataSet ds, UFBizException errState)
        {
            IMDataAuthManager.ApplyDataAuth(this.login, ds, this.GetObjectID(), new OperationType.Close());
            this.arrival = ds as Arrival;
            // The closer name comes from the user archive, the same way SetDefault fills cmaker.
            IMUserRule un = new IMUserRule(this.login);
            IMUser user = un.GetArchive(this.login.UserInfo.UserId) as IMUser;
            this.arrival.ArrivalHeader[0].ccloser = user.name;
            this.arrival.ArrivalHeader[0].dclosedate = Convert.ToDateTime(this.login.UserInfo.operDate);
            // Every visible detail line gets the same closer and date as the header, so the whole
            // voucher closes at once.
            foreach (DataRowView view in this.arrival.ArrivalDetail.DefaultView)
            {
                Arrival.ArrivalDetailRow item = view.Row as Arrival.ArrivalDetailRow;
                item.clinecloser = user.name;
                item.dlineclosedate = Convert.ToDateTime(this.login.UserInfo.operDate);
            }
            if (GetObjectID() == "IM25")
            {
                InsertDataToEntryLedgerBuffer_CurrentStock(CurrentStockChangeAction.Arrival_Close, this.arrival.ArrivalHeader[0].id);
            }
            else if (GetObjectID() == "IM26")
            {
                InsertDataToEntryLedgerBuffer_CurrentStock(CurrentStockChangeAction.UnArrival_Close, this.arrival.ArrivalHeader[0].id);
            }
            if ((GetObjectID() == "IM25") || (GetObjectID() == "IM26"))
            {
                this.CommitStock_CurrentStock(this.login, errState == null);
                this.CloseStockWrapper_CurrentStock();
            }
            // As in Open, the stock step finishes before the database close call.
            IOpenDAC qDac = DACFactory.CreateOpenDAC(this.GetObjectID());
            qDac.Close(ds);
        }

        /// <summary>
        /// Gathers the autoid of every visible detail row into a parenthesised list and runs the
        /// invoice close check on it. Example: rows with autoid 3 and 4 give "(3,4)"; with no rows
        /// the text is "()".
        /// </summary>
        public void CloseCheck(DataSet ds)
        {
            Arrival arrival = ds as Arrival;
            string autoids = "(";
            foreach (DataRowView view in arrival.ArrivalDetail.DefaultView)
            {
                Arrival.ArrivalDetailRow item = view.Row as Arrival.ArrivalDetailRow;
                autoids = autoids + item.autoid + ",";
            }
            // Only the one trailing comma left by the loop is removed before the closing
            // parenthesis is added.
            autoids = autoids.TrimEnd(new char[] { ',' }) + ")";
            this.CloseCheck(autoids);
        }

        /// <summary>
        /// Appends a blank detail row to the given voucher with a fresh guid and the header id;
        /// autoid starts at 0, and Save assigns ids through BOService.SetDataIDAndAutoID before
        /// persisting.
        /// </summary>
        public virtual void AddDetail(DataSet ds)
        {
            Arrival.ArrivalDetailRow row;
            this.arrival = ds as Arrival;
            row = this.arrival.ArrivalDetail.NewArrivalDetailRow();
            // The row is added before its fields are set; the typed setters work either way, but
            // the row is already in the table once the method returns.
            this.arrival.ArrivalDetail.AddArrivalDetailRow(row);
            row.guids = Guid.NewGuid().ToString();
            row.id = this.arrival.ArrivalHeader[0].id;
            row.autoid = 0;
        }

        private int GetNewIrowNo(Arrival arrival)
        {
            int irowno = 1;
            DataRow[] rows = arrival.ArrivalDetail.Select("1=1", "irowno", DataViewRowState.CurrentRows);
            if (rows.Length > 0)
            {
                rows.GetValue(rows.Length - 1);
            }
            return irowno;
        }

        /// <summary>
        /// Gives the client a new GUID string in the same format as the guid and guids columns.
        /// </summary>
        public string GetNewGuid()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Runs the null, zero and archive checks into one shared UFBizException and throws it when
        /// any error or inner exception was added. NullCheck can still throw on its own at once
        /// when there are no detail rows.
        /// </summary>
        private void SaveCheck(DataSet ds)
        {
            UFBizException ufe = new UFBizException();
            this.NullCheck(ds, ufe);
            this.ZeroCheck(ds, ufe);
            this.ArchiveValidCheck(ds, ufe);
            if ((ufe.Errors.Count > 0) || (ufe.InnerUFBizExceptions.Count > 0))
            {
                throw ufe;
            }
        }

        /// <summary>
        /// Save validates vendor and inventory archives through this method.
        /// </summary>
        private void ArchiveValidCheck(DataSet ds, UFBizException ufe)
        {
            this.VendorValidCheck(ds, ufe);
            this.InventoryValidCheck(ds, ufe);
        }

        /// <summary>
        /// Builds person entries from the cpersoncode and cpersonname columns, validates them
        /// against the person archive, and then adds archive period errors to ufe.
        /// </summary>
        private void PersonValidCheck(DataSet ds, UFBizException ufe)
        {
            ArchiveItemCollection collection = BOService.GetPersonItemsCollection(this.GetObjectID(), ds, "cpersoncode", "cpersonname", true);
            PersonRule personRule = new PersonRule();
            personRule.ArchiveValidCheck(this.login, collection);
            BOService.PersonArchivePeriodValidCheck(ufe, collection);
        }

        /// <summary>
        /// Same pattern as the person check, using the cdepcode and cdepname columns and the
        /// department rule.
        /// </summary>
        private void DepartmentValidCheck(DataSet ds, UFBizException ufe)
        {
            ArchiveItemCollection collection = BOService.GetDepartmentItemsCollection(this.GetObjectID(), ds, "cdepcode", "cdepname", true);
            IMDepartmentRule personRule = new IMDepartmentRule();
            personRule.ArchiveValidCheck(this.login, collection);
            BOService.DepartmentArchivePeriodValidCheck(ufe, collection);
        }

        /// <summary>
        /// Vendor codes and names from cvencode and cvenname are checked against the vendor
        /// archive, and period problems are added to ufe instead of being thrown.
        /// </summary>
        private void VendorValidCheck(DataSet ds, UFBizException ufe)
        {
            ArchiveItemCollection collection = BOService.GetVendorItemsCollection(this.GetObjectID(), ds, "cvencode", "cvenname", true);
            VendorRule IMvendorRule = new VendorRule();
            IMvendorRule.ArchiveValidCheck(this.login, collection);
            BOService.VenderArchivePeriodValidCheck(ufe, collection);
        }

        /// <summary>
        /// Inventory check over cinvcode and cinvname; unlike the other checks it passes false as
        /// the last collection argument and builds the rule with no preloaded inventory data.
        /// </summary>
        private void InventoryValidCheck(DataSet ds, UFBizException ufe)
        {
            ArchiveItemCollection collection = BOService.GetInventoryItemsCollection(this.GetObjectID(), ds, "cinvcode", "cinvname", false);
            InventoryRule IMinventoryRule = new InventoryRule(null);
            IMinventoryRule.ArchiveValidCheck(this.login, collection);
            BOService.InventoryArchivePeriodValidCheck(ufe, collection);
        }

        /// <summary>
        /// Checks required fields. Header and detail field lists come from RuleService for the
        /// current object ID, and the inventory rule can add more detail fields for each item code.
        /// Each error is added to ufe with its table, column and, for details, the row index in the
        /// view.
        /// </summary>
        private void NullCheck(DataSet ds, UFBizException ufe)
        {
            Arrival arrival = ds as Arrival;
            // An empty voucher is refused at once with its own exception instead of being added to
            // ufe.
            if (arrival.ArrivalDetail.DefaultView.Count == 0)
            {
                throw new UFBizException("", "", "SELSARO.U8.IM.COMMON.DETAILCANNOTNULL");
            }
            Hashtable headerFields = new Hashtable();
            RuleService.SetHeaderNullCheckFields(this.GetObjectID(), headerFields);
            // Only columns that exist in the table are checked. A header field fails only when it
            // is DBNull; empty strings pass here.
            foreach (string colname in headerFields.Keys)
            {
                if (arrival.ArrivalHeader.Columns.Contains(colname) && (((DataRow) arrival.ArrivalHeader[0])[colname] is DBNull))
                {
                    ufe.AddException("", headerFields[colname].ToString(), arrival.ArrivalHeader.TableName, colname);
                }
            }
            Hashtable detailFields = new Hashtable();
            RuleService.SetDetailNullCheckFields(this.GetObjectID(), detailFields);
            // Inventory archive records for all item codes on the voucher are loaded once, and the
            // rule uses them for every detail row.
            ISetNullCheckFields inventoryRule = new InventoryRule(this.GetInventoryData(arrival));
            for (int i = 0; i < arrival.ArrivalDetail.DefaultView.Count; i++)
            {
                Arrival.ArrivalDetailRow detailRow = arrival.ArrivalDetail.DefaultView[i].Row as Arrival.ArrivalDetailRow;
                // The base field list is cloned for each row, so extra fields the inventory rule
                // adds for one item do not carry over to later rows.
                Hashtable detailfields = detailFields.Clone() as Hashtable;
                inventoryRule.SetNullCheckFields(detailRow.cinvcode, detailfields);
                foreach (string colname in detailfields.Keys)
                {
                    // A detail field fails when it is DBNull or when its text is blank after
                    // trimming, so a value of "  " is treated as missing.
                    if (arrival.ArrivalDetail.Columns.Contains(colname) && ((((DataRow) detailRow)[colname] is DBNull) || (((DataRow) detailRow)[colname].ToString().Trim() == string.Empty)))
                    {
                        ufe.AddException("", detailfields[colname].ToString(), arrival.ArrivalDetail.TableName, colname, i);
                    }
                }
            }
        }

        private void GetRowNullCheckfields(Arrival arrival)
        {
            new Hashtable();
        }

        /// <summary>
        /// Checks numeric ranges. Field rules from RuleService carry a comparison kind, an error
        /// resource and, for the interval kind, Low and High bounds. Header and detail values are
        /// compared in decimal, and each failure is added to ufe.
        /// </summary>
        private void ZeroCheck(DataSet ds, UFBizException ufe)
        {
            Arrival arrival = ds as Arrival;
            Hashtable headerFields = new Hashtable();
            RuleService.SetHeaderZeroCheckFields(this.GetObjectID(), headerFields);
            foreach (string colname in headerFields.Keys)
            {
                ZeroCheckInfo info = headerFields[colname] as ZeroCheckInfo;
                // Header values that are DBNull are skipped, so a missing header number passes
                // every kind of comparison here.
                if (arrival.ArrivalHeader.Columns.Contains(colname) && !(((DataRow) arrival.ArrivalHeader[0])[colname] is DBNull))
                {
                    // The first kind fails when the value is not above zero: 0 fails, 0.5 passes.
                    // The next branches in turn fail negatives, non-zero values, positives and
                    // values not below zero.
                    if ((info.CheckAttr == zeroCheckEnum.大于0) && (Convert.ToDecimal(((DataRow) arrival.ArrivalHeader[0])[colname]) <= 0M))
                    {
                        ufe.AddException("", (headerFields[colname] as ZeroCheckInfo).ErrString, arrival.ArrivalHeader.TableName, colname);
                    }
                    else if ((info.CheckAttr == zeroCheckEnum.大于等于0) && (Convert.ToDecimal(((DataRow) arrival.ArrivalHeader[0])[colname]) < 0M))
                    {
                        ufe.AddException("", (headerFields[colname] as ZeroCheckInfo).ErrString, arrival.ArrivalHeader.TableName, colname);
                    }
                    else if ((info.CheckAttr == zeroCheckEnum.等于0) && (Convert.ToDecimal(((DataRow) arrival.ArrivalHeader[0])[colname]) != 0M))
                    {
                        ufe.AddException("", (headerFields[colname] as ZeroCheckInfo).ErrString, arrival.ArrivalHeader.TableName, colname);
                    }
                    else if ((info.CheckAttr == zeroCheckEnum.小于等于0) && (Convert.ToDecimal(((DataRow) arrival.ArrivalHeader[0])[colname]) > 0M))
                    {
                        ufe.AddException("", (headerFields[colname] as ZeroCheckInfo).ErrString, arrival.ArrivalHeader.TableName, colname);
                    }
                    else if ((info.CheckAttr == zeroCheckEnum.小于0) && (Convert.ToDecimal(((DataRow) arrival.ArrivalHeader[0])[colname]) >= 0M))
                    {
                        ufe.AddException("", (headerFields[colname] as ZeroCheckInfo).ErrString, arrival.ArrivalHeader.TableName, colname);
                    }
                    else if ((info.CheckAttr == zeroCheckEnum.区间) && ((Convert.ToDecimal(((DataRow) arrival.ArrivalHeader[0])[colname]) < info.Low) || (Convert.ToDecimal(((DataRow) arrival.ArrivalHeader[0])[colname]) > info.High)))
                    {
                        ufe.AddException("", info.ErrString, new string[] { "n1", info.Low.ToString(), "n2", info.High.ToString() }, "ArrivalHeader", colname);
                    }
                }
            }
            Hashtable detailFields = new Hashtable();
            RuleService.SetDetailZeroCheckFields(this.GetObjectID(), detailFields);
            new InventoryRule(this.GetInventoryData(this.arrival));
            // Detail rows are walked through the default view, so the index i matches the row
            // index used by NullCheck and by clients reading the view.
            for (int i = 0; i < arrival.ArrivalDetail.DefaultView.Count; i++)
            {
                Hashtable fields = detailFields.Clone() as Hashtable;
                foreach (string colname in fields.Keys)
                {
                    ZeroCheckInfo info = fields[colname] as ZeroCheckInfo;
                    if (arrival.ArrivalDetail.Columns.Contains(colname))
                    {
                        // Values are read through the view row; for details a DBNull counts as a
                        // failure for every kind except greater-or-equal, which lets DBNull pass.
                        object value = arrival.ArrivalDetail.DefaultView[i][colname];
                        if ((info.CheckAttr == zeroCheckEnum.大于0) && ((value == DBNull.Value) || (Convert.ToDecimal(value) <= 0M)))
                        {
                            ufe.AddException("", info.ErrString, arrival.ArrivalDetail.TableName, colname, i);
                        }
                        else if ((info.CheckAttr == zeroCheckEnum.大于等于0) && ((value != DBNull.Value) && (Convert.ToDecimal(value) < 0M)))
                        {
                            ufe.AddException("", info.ErrString, arrival.ArrivalDetail.TableName, colname, i);
                        }
                        else if ((info.CheckAttr == zeroCheckEnum.等于0) && ((value == DBNull.Value) || (Convert.ToDecimal(value) != 0M)))
                        {
                            ufe.AddException("", info.ErrString, arrival.ArrivalDetail.TableName, colname, i);
                        }
                        else if ((info.CheckAttr == zeroCheckEnum.小于0) && ((value == DBNull.Value) || (Convert.ToDecimal(value) >= 0M)))
                        {
                            ufe.AddException("", info.ErrString, arrival.ArrivalDetail.TableName, colname, i);
                        }
                        else if ((info.CheckAttr == zeroCheckEnum.小于等于0) && ((value == DBNull.Value) || (Convert.ToDecimal(value) > 0M)))
                        {
                            ufe.AddException("", info.ErrString, arrival.ArrivalDetail.TableName, colname, i);
                        }
                        else if ((info.CheckAttr == zeroCheckEnum.区间) && ((Convert.ToDecimal(arrival.ArrivalDetail.DefaultView[i][colname]) < info.Low) || (Convert.ToDecimal(arrival.ArrivalDetail.DefaultView[i][colname]) > info.High)))
                        {
                            ufe.AddException("", info.ErrString, new string[] { "n1", info.Low.ToString(), "n2", info.High.ToString() }, "ArrivalDetail", colname, i);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects the item code of every visible detail row, with repeats kept, and loads those
        /// inventory archive records through the "inventory" archive DAC as an Inventorys
        /// collection.
        /// </summary>
        private Inventorys GetInventoryData(Arrival arrival)
        {
            StringCollection invCodeCol = new StringCollection();
            foreach (DataRowView row in arrival.ArrivalDetail.DefaultView)
            {
                Arrival.ArrivalDetailRow ArrivalRow = row.Row as Arrival.ArrivalDetailRow;
                invCodeCol.Add(ArrivalRow.cinvcode);
            }
            IArchiveDAC adac = DACFactory.CreateArchiveDAC("inventory");
            return (adac.GetArchive(invCodeCol) as Inventorys);
        }

        /// <summary>
        /// Applies change data authority. The result is always true; the only other outcome is an
        /// exception from ApplyDataAuth.
        /// </summary>
        public virtual bool CanChange(DataSet ds)
        {
            IMDataAuthManager.ApplyDataAuth(this.login, ds, this.GetObjectID(), new OperationType.Change());
            return true;
        }

        /// <summary>
        /// Same as CanChange but for edit authority; Delete calls it before its own checks.
        /// </summary>
        public bool CanModify(DataSet data)
        {
            IMDataAuthManager.ApplyDataAuth(this.login, data, this.GetObjectID(), new OperationType.Edit());
            return true;
        }

        /// <summary>
        /// The index refers to the default view, not the table. DataRow.Delete drops an Added row
        /// entirely and marks a stored row Deleted so the next persist removes it.
        /// </summary>
        public void RomoveDetail(DataSet data, int index)
        {
            Arrival arrival = data as Arrival;
            arrival.ArrivalDetail.DefaultView[index].Row.Delete();
        }

        /// <summary>
        /// Combines the caller's filter with the user's data authority condition for the operation
        /// before the list query runs.
        /// </summary>
        public System.Data.DataSet GetListData(string filter, OperationType operation)
        {
            filter = MakerFilterString(filter, operation, GetObjectID());
            IQueryDAC qDac = DACFactory.CreateQueryDAC(this.GetObjectID());
            return qDac.GetDataList(filter);
        }

        /// <summary>
        /// Moves to the next voucher within the authority-filtered set. An IndexOutOfRangeException
        /// from the lookup means there is none, and it is reported as the current voucher being the
        /// last.
        /// </summary>
        DataSet IQueryBO.GetNext(int curID, string filter, OperationType operation)
        {
            filter = MakerFilterString(filter, operation, GetObjectID());
            int id;
            IQueryDAC qDac = DACFactory.CreateQueryDAC(this.GetObjectID());
            try
            {
                id = this.GetSequenceID(curID, "ToNext", filter);
                return qDac.GetData(id);
            }
            catch (IndexOutOfRangeException ex)
            {
                UFBizException ufe1 = new UFBizException("", "", "SelsaRo.U8.IM.Common.CurrentIsLast");
                throw ufe1;
            }
        }

        /// <summary>
        /// Mirror of GetNext using "ToPrevious"; running off the start is reported as the current
        /// voucher being the first.
        /// </summary>
        DataSet IQueryBO.GetPrevious(int curID, string filter, OperationType operation)
        {
            filter = MakerFilterString(filter, operation, GetObjectID());
            int ID;
            IQueryDAC qDac = DACFactory.CreateQueryDAC(this.GetObjectID());
            try
            {
                ID = this.GetSequenceID(curID, "ToPrevious", filter);
                return qDac.GetData(ID);
            }
            catch (IndexOutOfRangeException ex)
            {
                UFBizException ufe1 = new UFBizException("", "", "SelsaRo.U8.IM.Common.CurrentIsFirst");
                throw ufe1;
            }
        }

        /// <summary>
        /// No current id exists, so -1 is passed; an empty result set surfaces as the
        /// CurrentIsFirst error.
        /// </summary>
        DataSet IQueryBO.GetFirst(string filter, OperationType operation)
        {
            filter = MakerFilterString(filter, operation, GetObjectID());
            IQueryDAC qDac = DACFactory.CreateQueryDAC(this.GetObjectID());
            int id;
            try
            {
                id = this.GetSequenceID(-1, "ToFirst", filter);
                return qDac.GetData(id);
            }
            catch (IndexOutOfRangeException ex)
            {
                UFBizException ufe1 = new UFBizException("", "", "SelsaRo.U8.IM.Common.CurrentIsFirst");
                throw ufe1;
            }
        }

        /// <summary>
        /// Same as GetFirst with "ToLast"; an empty set is reported as CurrentIsLast.
        /// </summary>
        DataSet IQueryBO.GetLast(string filter, OperationType operation)
        {
            filter = MakerFilterString(filter, operation, GetObjectID());
            int id;
            IQueryDAC qDac = DACFactory.CreateQueryDAC(this.GetObjectID());
            try
            {
                id = this.GetSequenceID(-1, "ToLast", filter);
                return qDac.GetData(id);
            }
            catch (IndexOutOfRangeException ex)
            {
                UFBizException ufe1 = new UFBizException("", "", "SelsaRo.U8.IM.Common.CurrentIsLast");
                throw ufe1;
            }
        }

        /// <summary>
        /// Returns null whatever objectId is passed.
        /// </summary>
        public Hashtable GetVoucherAllVtid(string objectId)
        {
            return null;
        }

        /// <summary>
        /// Builds the source-row query for referencing. The mckey selects extra conditions: order
        /// lines for new arrivals, arrivals for reverse arrivals, or arrivals for rejection. Then
        /// data authority is added for the source voucher type. With showAll false, rows that have
        /// nothing left to take over are left out.
        /// </summary>
        public System.Data.DataSet GetReferSourceData(string mckey, string filterString, bool showAll)
        {
            IReferDAC qdac = DACFactory.CreateIReferDAC(this.GetObjectID());
            if (!showAll)
            {
                if (mckey == "im_ordertoarrival")
                {
                    // Decimal places for quantity and for count come from account settings, with 2
                    // used when a setting is empty. They feed the SQL ROUND calls and the 1/10^n
                    // thresholds below.
                    SysInfo sysInfo = new SysInfo(this.login.Context);
                    string strsDigit = sysInfo.GetAccValue("iStrsQuanDecDgt");
                    string numDigit = sysInfo.GetAccValue("iNumDecDgt");
                    if (strsDigit == "")
                    {
                        strsDigit = "2";
                    }
                    if (numDigit == "")
                    {
                        numDigit = "2";
                    }
                    // Only verified, open, non-service, non-type order lines qualify, and a line
                    // must have no inbound quantity or number, or already have an arrived
                    // quantity.
                    filterString = filterString + " and isnull(iverifystate,0)=2 and clinecloser is null and ";
                    filterString = filterString + " isnull(bservice,0)=0 and isnull(binvtype,0)=0 and ";
                    filterString = filterString + "((isnull(finqty,0)=0 and isnull(finnum,0)=0) or farrqty>0)";
                    filterString = filterString + " and (";
                    // Remaining quantity is the ordered quantity raised by the overflow
                    // percentage, minus the arrived quantity, rounded to strsDigit places, and it
                    // must exceed one unit in the last place. With 2 digits, 0 overflow, ordered
                    // 100 and arrived 99.99, the rest is 0.01, which is not above 0.01, so the
                    // line is left out.
                    filterString = filterString + " (igrouptype in(0,1) and round(fquantity*(1+foverflowrange/100)-isnull(farrqty,0)," + strsDigit + ")>1/POWER(cast(10 as float)," + strsDigit + ")) or ";
                    // Group type 2 lines also need the count side to have more than one unit left,
                    // unless the line has no count (fnum zero or null).
                    filterString = filterString + " (igrouptype=2 and (";
                    filterString = filterString + " (round(fquantity*(1+foverflowrange/100)-isnull(farrqty,0)," + strsDigit + ")>1/POWER(cast(10 as float)," + strsDigit + ") ";
                    filterString = filterString + " and round(isnull(fnum,0)*(1+foverflowrange/100)-isnull(farrnum,0)," + numDigit + ")>1/POWER(cast(10 as float)," + numDigit + " )) ";
                    filterString = filterString + " or (round(fquantity*(1+foverflowrange/100)-isnull(farrqty,0)," + strsDigit + ")>1/POWER(cast(10 as float)," + strsDigit + ") and isnull(fnum,0)=0)";
                    filterString = filterString + ")))";
                }
                if (mckey == "im_arrivaltounarrival")
                {
                    // Reverse arrivals reference IM25 lines whose remaining reverse quantity is
                    // below zero and whose line is not closed.
                    filterString = filterString + " and cvouchtype='IM25' and funarrqty_remain<0 and bclose=0 ";
                }
                if (mckey == "im_arrivaltoreject")
                {
                    // Rejections reference IM25 lines with rejection quantity left and a header
                    // that nobody has closed.
                    filterString = filterString + " and cvouchtype='IM25' and frefusequantity_remain>0 and isnull(ccloser,'')=''";
                }
            }
            else
            {
                // With showAll the remaining-quantity tests are dropped; only the status
                // conditions stay.
                if (mckey == "im_ordertoarrival")
                {
                    filterString = filterString + " and isnull(bservice,0)=0 and isnull(binvtype,0)=0 and isnull(iverifystate,0)=2 and clinecloser is null ";
                }
                if (mckey == "im_arrivaltounarrival")
                {
                    filterString = filterString + " and cvouchtype='IM25' and bclose=0 ";
                }
                if (mckey == "im_arrivaltoreject")
                {
                    filterString = filterString + " and cvouchtype='IM25' and isnull(ccloser,'')=''";
                }
            }
            // Authority is checked against the source voucher type: IM23 for order references,
            // IM25 for the two arrival-based keys.
            string ordertype = "IM23";
            if (mckey != "im_ordertoarrival")
            {
                ordertype = "IM25";
            }
            // Edit authority for the source type is added to the built filter before the refer DAC
            // runs it.
            filterString = this.MakerFilterString(filterString, new OperationType.Edit(), ordertype);
            return qdac.GetSourceData(mckey, filterString);
        }

        /// <summary>
        /// Closes lines of many vouchers in one go. It validates the arguments and groups them by
        /// voucher id. For each group it locks the voucher timestamp, copies its autoids into a
        /// temporary table and buffers and commits stock. Last it closes everything listed in that
        /// table. The first UFBizException stops the run.
        /// </summary>
        public void BatchClose(CloseArgs[] args)
        {
            IBatchCloseDAC bcloseDAC = DACFactory.CreateBatchCloseDAC(this.GetObjectID());
            try
            {
                // Fails the whole batch when any voucher in args already counts as closed.
                this.CloseValidate(args, true);
                new UFBizException();
                // Groups arguments by voucher id, so each voucher is locked and written once even
                // when several of its lines are closed.
                Hashtable sortClose = this.ClassifyCloseArgs(args);
                // Data authority for closing is applied to the grouped vouchers before any lock or
                // write.
                BOService.ApplyCloseDataAuth(sortClose, this.login, this.GetObjectID());
                // The DAC creates a temporary table and returns its name; every group writes into
                // this table and the final BatchClose reads from it.
                string tablename = bcloseDAC.CreateTemplateTableForClose();
                CloseArgs closeArgsTemp = null;
                foreach (object tempo in sortClose.Values)
                {
                    ArrayList list = tempo as ArrayList;
                    closeArgsTemp = list[0] as CloseArgs;
                    try
                    {
                        bcloseDAC.LockUFTS(closeArgsTemp, tablename, "");
                        // GetCloseAutoId with true gives the comma-wrapped form, for example
                        // ",5,7,", that the temporary-table insert receives.
                        this.DoClose(closeArgsTemp, this.GetCloseAutoId(list, true), tablename, bcloseDAC);
                        foreach (CloseArgs arg in list)
                        {
                            arg.bSuccessed = true;
                        }
                        if ((GetObjectID() == "IM25") || (GetObjectID() == "IM26"))
                        {
                            // For stock the same autoids are passed without the leading and
                            // trailing comma, for example "5,7", and each voucher's actions are
                            // committed inside the loop.
                            this.InsertDataToEntryLedgerBuffer_CurrentStock(GetObjectID() == "IM25" ? CurrentStockChangeAction.Arrival_Close : CurrentStockChangeAction.UnArrival_Close, closeArgsTemp.ID, this.GetCloseAutoId(list, false));
                            this.CommitStock_CurrentStock(this.login, true);
                        }
                    }
                    catch (UFBizException ue)
                    {
                        throw ue;
                    }
                }
                // The wrapper is closed once, after every group has committed.
                if ((GetObjectID() == "IM25") || (GetObjectID() == "IM26"))
                {
                    this.CloseStockWrapper_CurrentStock();
                }
                // The last group's first argument supplies the whole-voucher flag and user name,
                // and the close date is the operator date.
                if (closeArgsTemp != null)
                {
                    bool bWhole = closeArgsTemp.IsWhole;
                    DateTime closeDate = DateTime.Parse(this.login.UserInfo.operDate);
                    string userName = closeArgsTemp.UserName;
                    bcloseDAC.BatchClose(tablename, bWhole, userName, closeDate);
                }
            }
            catch (UFBizException ufe)
            {
                throw ufe;
            }
        }

        /// <summary>
        /// Asks the close DAC which of the given lines fail the invoice check. Each returned string
        /// has the form "name,rowNo"; it becomes an inner error at row rowNo - 1 on finvoiceqty,
        /// and all of them are thrown together.
        /// </summary>
        private void CloseCheck(string autoids)
        {
            UFBizException ufe = new UFBizException();
            IBatchCloseDAC bcloseDAC = DACFactory.CreateBatchCloseDAC(this.GetObjectID());
            StringCollection strCol = bcloseDAC.CloseCheck(autoids);
            if (strCol.Count > 0)
            {
                foreach (string str in strCol)
                {
                    string[] strs = str.Split(new char[] { ',' });
                    string invname = strs[0];
                    // The row number must be an integer and counts from 1; subtracting 1 turns it
                    // into the zero-based row index the client uses.
                    int irowno = Convert.ToInt32(strs[1]);
                    ufe.AddInnerUFBizException(new UFBizException("", "", "SELSARO.U8.IM.ORDER.CLOSEINVOICECHECK", new string[] { "n1", invname }, "ArrivalDetail", "finvoiceqty", irowno - 1));
                }
                if ((ufe.Errors.Count > 0) || (ufe.InnerUFBizExceptions.Count > 0))
                {
                    throw ufe;
                }
            }
        }

        /// <summary>
        /// An empty args array does nothing. When showSumType is true, autoids are read from the
        /// database for each voucher id; otherwise each argument's AutoIDs value is used.
        /// </summary>
        public void CloseCheck(CloseArgs[] args, bool showSumType)
        {
            if (args.Length <= 0)
            {
                return;
            }
            string autoids;
            if (showSumType)
            {
                autoids = this.GetAutoIdFromData(args);
            }
            else
            {
                autoids = this.GetAutoIdFromArg(args);
            }
            this.CloseCheck(autoids);
        }

        private string GetAutoIdFromData(CloseArgs[] args)
        {
            IVoucherServiceDAC vsDAC = DACFactory.CreateVoucherServiceDAC();
            string autoids = "(";
            for (int i = 0; i < args.Length; i++)
            {
                CloseArgs arg = args[i];
                System.Data.IDataReader ia = vsDAC.GetAutoidById(this.GetObjectID(), arg.ID, " 1=1 ");
                while (ia.Read())
                {
                    autoids = autoids + ia.GetInt32(0).ToString() + ",";
                }
                // Each reader is closed before the next voucher is read, so only one stays open at
                // a time.
                ia.Close();
            }
            autoids = autoids.TrimEnd(new char[] { ',' }) + ")";
            return autoids;
        }

        /// <summary>
        /// Joins each argument's AutoIDs text in order. Example: values "5" and "7" give "(5,7)".
        /// </summary>
        private string GetAutoIdFromArg(CloseArgs[] args)
        {
            string autoids = "(";
            for (int i = 0; i < args.Length; i++)
            {
                autoids = autoids + args[i].AutoIDs.ToString() + ",";
            }
            autoids = autoids.TrimEnd(new char[] { ',' }) + ")";
            return autoids;
        }

        /// <summary>
        /// Copies the voucher's autoids into the temporary table with the close flag set to true
        /// and marks the argument as done.
        /// </summary>
        private void DoClose(CloseArgs arg, string autoids, string tablename, IBatchCloseDAC dac)
        {
            dac.InsertCloseAutoidToTempTable(arg, tablename, autoids, true);
            try
            {
                arg.bSuccessed = true;
            }
            catch (Exception ex)
            {
                arg.bSuccessed = false;
                dac.DeleteCloseTemplateData(tablename, arg.ID, autoids);
                throw ex;
            }
        }

        /// <summary>
        /// Same as DoClose but inserts with the flag set to false, which BatchOpen later applies as
        /// an open.
        /// </summary>
        private void DoOpen(CloseArgs arg, string autoids, string tablename, IBatchCloseDAC dac)
        {
            dac.InsertCloseAutoidToTempTable(arg, tablename, autoids, false);
            try
            {
                arg.bSuccessed = true;
            }
            catch (Exception ex)
            {
                arg.bSuccessed = false;
                dac.DeleteCloseTemplateData(tablename, arg.ID, autoids);
                throw ex;
            }
        }

        /// <summary>
        /// Reopens closed lines in batch with the same steps as BatchClose, and finishes with a DAC
        /// BatchOpen over the temporary table using the last group's whole-voucher flag.
        /// </summary>
        public void BatchOpen(CloseArgs[] args)
        {
            IBatchCloseDAC bcloseDAC = DACFactory.CreateBatchCloseDAC(this.GetObjectID());
            try
            {
                // With false the check refuses vouchers that are already open.
                this.CloseValidate(args, false);
                new UFBizException();
                Hashtable sortOpen = this.ClassifyCloseArgs(args);
                BOService.ApplyCloseDataAuth(sortOpen, this.login, this.GetObjectID());
                string tablename = bcloseDAC.CreateTemplateTableForClose();
                CloseArgs closeArgsTemp = null;
                foreach (object tempo in sortOpen.Values)
                {
                    ArrayList list = tempo as ArrayList;
                    closeArgsTemp = list[0] as CloseArgs;
                    try
                    {
                        bcloseDAC.LockUFTS(closeArgsTemp, tablename, "");
                        string autoid = this.GetCloseAutoId(list, true);
                        this.DoOpen(closeArgsTemp, autoid, tablename, bcloseDAC);
                        foreach (CloseArgs arg in list)
                        {
                            arg.bSuccessed = true;
                        }
                        if ((GetObjectID() == "IM25") || (GetObjectID() == "IM26"))
                        {
                            this.InsertDataToEntryLedgerBuffer_CurrentStock(GetObjectID() == "IM25" ? CurrentStockChangeAction.Arrival_Open : CurrentStockChangeAction.UnArrival_Open, closeArgsTemp.ID, this.GetCloseAutoId(list, false));
                            this.CommitStock_CurrentStock(this.login, true);
                        }
                    }
                    catch (UFBizException ue)
                    {
                        throw ue;
                    }
                }
                if ((GetObjectID() == "IM25") || (GetObjectID() == "IM26"))
                {
                    this.CloseStockWrapper_CurrentStock();
                }
                if (closeArgsTemp != null)
                {
                    bool lock_ = closeArgsTemp.IsWhole;
                    bcloseDAC.BatchOpen(tablename, lock_);
                }
            }
            catch (UFBizException ufe)
            {
                throw ufe;
            }
        }

        /// <summary>
        /// Joins the AutoIDs of the arguments, putting a comma after each one. Example: 5 and 7
        /// give "5,7,". With bFlag true a leading comma is added (",5,7,"); with false the last
        /// comma is removed ("5,7"). An empty list returns "" in both cases.
        /// </summary>
        protected string GetCloseAutoId(ArrayList list, bool bFlag)
        {
            StringBuilder autoid = new StringBuilder();
            for (int i = 0; i <= (list.Count - 1); i++)
            {
                autoid.Append(((CloseArgs) list[i]).AutoIDs.ToString());
                autoid.Append(",");
            }
            string strAutoid = autoid.ToString();
            if (strAutoid.Length > 0)
            {
                if (bFlag)
                {
                    strAutoid = "," + strAutoid;
                }
                else
                {
                    strAutoid = strAutoid.Substring(0, strAutoid.Length - 1);
                }
            }
            return strAutoid;
        }

        /// <summary>
        /// Groups arguments by voucher ID into lists and keeps input order within each list.
        /// Hashtable enumeration gives no set order between groups, so the order in which vouchers
        /// are processed is not the input order.
        /// </summary>
        protected Hashtable ClassifyCloseArgs(CloseArgs[] args)
        {
            Hashtable sort = new Hashtable();
            for (int i = 0; i < args.Length; i++)
            {
                if (sort.Contains(args[i].ID))
                {
                    (sort[args[i].ID] as ArrayList).Add(args[i]);
                }
                else
                {
                    ArrayList list = new ArrayList();
                    list.Add(args[i]);
                    sort.Add(args[i].ID, list);
                }
            }
            return sort;
        }

        /// <summary>
        /// Collects one error per voucher code whose whole-voucher flag equals bcolse: with bcolse
        /// true those are reported as already closed, with false as already opened. All such errors
        /// are thrown together.
        /// </summary>
        private void CloseValidate(CloseArgs[] args, bool bcolse)
        {
            Hashtable cCodes = new Hashtable();
            UFBizException ufe = new UFBizException();
            foreach (CloseArgs arg in args)
            {
                if (arg.IsWhole == bcolse)
                {
                    // The hashtable keeps track of codes already reported, so a voucher that
                    // appears in several arguments gets one message.
                    if (!cCodes.Contains(arg.cCode))
                    {
                        if (bcolse)
                        {
                            ufe.AddException("", "SELSARO.U8.IM.COMMON.VOUCHERALREADYCLOSED", new string[] { "n1", arg.cCode }, "", "");
                        }
                        else
                        {
                            ufe.AddException("", "SELSARO.U8.IM.COMMON.VOUCHERALREADYOPENED", new string[] { "n1", arg.cCode }, "", "");
                        }
                        cCodes.Add(arg.cCode, arg.cCode);
                    }
                }
            }
            // Only direct Errors are checked, because this method never adds inner exceptions.
            if (ufe.Errors.Count > 0)
            {
                throw ufe;
            }
        }

        /// <summary>
        /// Closes whole vouchers one argument at a time. The closer name comes from the user
        /// archive and stock is committed before each DAC close. A failing voucher is recorded and
        /// the loop goes on, and all failures are thrown together after the stock wrapper has been
        /// closed.
        /// </summary>
        public void BatchCloseVoucher(CloseArgs[] args)
        {
            this.CloseValidate(args, true);
            IOrderBatchCloseDAC bcloseDAC = DACFactory.CreateOrderBarchCloseDAC(this.GetObjectID());
            UFBizException ufe = new UFBizException();
            IMUserRule un = new IMUserRule(login);
            IMUser user = un.GetArchive(login.UserInfo.UserId) as IMUser;
            for (int i = 0; i < args.Length; i++)
            {
                CloseArgs arg = args[i];
                // The user name is written into each argument so that the DAC close records who
                // closed it.
                arg.UserName = user.name;
                try
                {
                    if (GetObjectID() == "IM25")
                    {
                        // The stock action is buffered and committed before the voucher itself is
                        // closed in the database.
                        InsertDataToEntryLedgerBuffer_CurrentStock(CurrentStockChangeAction.Arrival_Close, arg.ID);
                    }
                    else if (GetObjectID() == "IM26")
                    {
                        InsertDataToEntryLedgerBuffer_CurrentStock(CurrentStockChangeAction.UnArrival_Close, arg.ID);
                    }
                    if ((GetObjectID() == "IM25") || (GetObjectID() == "IM26"))
                    {
                        this.CommitStock_CurrentStock(this.login, true);
                    }
                    bcloseDAC.CloseVoucher(arg);
                }
                catch (UFBizException ex)
                {
                    // Only UFBizException is collected; any other exception type leaves the loop
                    // at once, and the stock wrapper is then not closed.
                    ufe.AddInnerUFBizException(ex);
                }
            }
            // The wrapper is closed before the collected errors are thrown, so the vouchers that
            // succeeded keep their stock changes.
            if ((GetObjectID() == "IM25") || (GetObjectID() == "IM26"))
            {
                this.CloseStockWrapper_CurrentStock();
            }
            if ((ufe.Errors.Count > 0) || (ufe.InnerUFBizExceptions.Count > 0))
            {
                throw ufe;
            }
        }

        /// <summary>
        /// Reopens whole vouchers with the same per-argument error collection as BatchCloseVoucher,
        /// but without stamping a user name.
        /// </summary>
        public void BatchOpenVoucher(CloseArgs[] args)
        {
            this.CloseValidate(args, false);
            IOrderBatchCloseDAC bcloseDAC = DACFactory.CreateOrderBarchCloseDAC(this.GetObjectID());
            UFBizException ufe = new UFBizException();
            for (int i = 0; i < args.Length; i++)
            {
                CloseArgs arg = args[i];
                try
                {
                    if (GetObjectID() == "IM25")
                    {
                        InsertDataToEntryLedgerBuffer_CurrentStock(CurrentStockChangeAction.Arrival_Open, arg.ID);
                    }
                    else if (GetObjectID() == "IM26")
                    {
                        InsertDataToEntryLedgerBuffer_CurrentStock(CurrentStockChangeAction.UnArrival_Open, arg.ID);
                    }
                    if ((GetObjectID() == "IM25") || (GetObjectID() == "IM26"))
                    {
                        this.CommitStock_CurrentStock(this.login, true);
                    }
                    bcloseDAC.OpenVoucher(arg);
                }
                catch (UFBizException ex)
                {
                    ufe.AddInnerUFBizException(ex);
                }
            }
            if ((GetObjectID() == "IM25") || (GetObjectID() == "IM26"))
            {
                this.CloseStockWrapper_CurrentStock();
            }
            if ((ufe.Errors.Count > 0) || (ufe.InnerUFBizExceptions.Count > 0))
            {
                throw ufe;
            }
        }

        /// <summary>
        /// Adds the user's data authority condition for the object and operation to a filter.
        /// Example: "a=1" with authority "b=2" gives "(a=1) and (b=2)"; "" with "b=2" gives "b=2";
        /// an empty authority returns the filter unchanged. filter must not be null, since Trim is
        /// called on it.
        /// </summary>
        private string MakerFilterString(string filter, OperationType operation, string objectid)
        {
            string authstring = IMDataAuthManager.GetAuthString(login, objectid, operation);
            if ((filter.Trim().Length > 0) && (authstring.Trim().Length > 0))
            {
                return "(" + filter + ") and (" + authstring + ")";
            }
            if ((filter.Trim().Length == 0) && (authstring.Trim().Length > 0))
            {
                return authstring;
            }
            return filter;
        }

        /// <summary>
        /// Buffers a stock change for a whole voucher by header id, and turns DAC failures into a
        /// UFBizException that carries the DAC message.
        /// </summary>
        private void InsertDataToEntryLedgerBuffer_CurrentStock(CurrentStockChangeAction action, int id)
        {
            try
            {
                this.BO.InsertDataToEntryLedgerBufferById(this.GetObjectID(), action, id);
            }
            catch (DACException ex)
            {
                string resourceId = "";
                string moduleName = "";
                string defineResourceId = "SELSARO.U8.IM.COMMON.DESCFROMOTHER";
                string[] Pararms = new string[] { "n1", ex.Message };
                throw new UFBizException(resourceId, moduleName, defineResourceId, Pararms, "", "");
            }
        }

        /// <summary>
        /// Buffers a stock change for selected lines only; autoids is the plain list such as "5,7"
        /// built by GetCloseAutoId with false.
        /// </summary>
        private void InsertDataToEntryLedgerBuffer_CurrentStock(CurrentStockChangeAction action, int id, string autoids)
        {
            try
            {
                this.BO.InsertDataToEntryLedgerBufferByAutoIds(this.GetObjectID(), action, id, autoids);
            }
            catch (DACException ex)
            {
                string resourceId = "";
                string moduleName = "";
                string defineResourceId = "SELSARO.U8.IM.COMMON.DESCFROMOTHER";
                string[] Pararms = new string[] { "n1", ex.Message };
                throw new UFBizException(resourceId, moduleName, defineResourceId, Pararms, "", "");
            }
        }

        /// <summary>
        /// Commits the buffered stock changes for the current object ID; bcheck is passed through
        /// to CommitStock, and DAC failures are converted like the buffer helpers do.
        /// </summary>
        private void CommitStock_CurrentStock(LoginService login, bool bcheck)
        {
            try
            {
                this.BO.CommitStock(login, this.GetObjectID(), bcheck);
            }
            catch (DACException ex)
            {
                string resourceId = "";
                string moduleName = "";
                string defineResourceId = "SELSARO.U8.IM.COMMON.DESCFROMOTHER";
                string[] Pararms = new string[] { "n1", ex.Message };
                throw new UFBizException(resourceId, moduleName, defineResourceId, Pararms, "", "");
            }
        }

        /// <summary>
        /// Closes the stock wrapper. Any exception, not only DAC ones, is turned into a
        /// UFBizException whose message has a fixed text put before the original one.
        /// </summary>
        private void CloseStockWrapper_CurrentStock()
        {
            try
            {
                this.BO.CloseStockWrapper();
            }
            catch (Exception ex)
            {
                string resourceId = "";
                string moduleName = "";
                string defineResourceId = "SELSARO.U8.IM.COMMON.DESCFROMOTHER";
                string[] Pararms = new string[] { "n1", "可用量修改失败：" + ex.Message };
                throw new UFBizException(resourceId, moduleName, defineResourceId, Pararms, "", "");
            }
        }

        /// <summary>
        /// The voucher being worked on. Create, Save, Delete, Open, Close and AddDetail overwrite
        /// it, and ZeroCheck reads it, so one instance should not serve two vouchers at the same
        /// time.
        /// </summary>
        public Arrival arrival
        {
            get
            {
                return _arrival;
            }
            set
            {
                _arrival = value;
            }
        }

        /// <summary>
        /// Login passed to the constructor and used for user details, the operator date, data
        /// authority and every rule and DAC call.
        /// </summary>
        private SelsaRo.U8.IM.Framework.LoginService.LoginService login;

        private SelsaRo.U8.IM.Framework.DataModle.Arrival _arrival;
    }
}
