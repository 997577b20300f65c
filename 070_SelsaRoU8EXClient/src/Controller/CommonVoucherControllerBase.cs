/*
 * Provides the shared client-side task handlers for template vouchers: adding, copying and
 * removing detail rows, header and detail field edits, splitting a header amount over detail rows,
 * locating a voucher from a list query, profit charge and cost lookup, unified query, filling a
 * voucher or row from a source voucher, face and side mark rows, and ATO/PTO option rows. Each
 * TaskAttribute method reads inputs from the current task, changes the shared _dataSet/_data and
 * reports through TaskResult. On failure it still returns "OK" and puts the error in the task
 * result. Facade calls run with events detached and reattached in finally blocks.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
namespace SelsaRo.U8.EX.Client.Controller
{
    using ADODB;
    using U8Login;
    using SelsaRo.U8.EX.Common;
    using SelsaRo.U8.EX.Common.Args;
    using SelsaRo.U8.EX.Common.ChangedItems;
    using SelsaRo.U8.EX.Framework.DataModel;
    using SelsaRo.U8.EX.Framework.ExceptionProNet;
    using SelsaRo.U8.EX.Framework.Memento;
    using SelsaRo.U8.EX.Framework.Reference;
    using SelsaRo.U8.EX.Framework.Rule;
    using SelsaRo.U8.EX.ServerInterface.BF;
    using SelsaRo.U8.Framework.DataModel;
    using SelsaRo.U8.Framework.UIProcess;
    using SelsaRo.U8.EX.Framework.Auth;
    

    /// <summary>
    /// 所有公共模板单据控制类的抽象基类
    /// </summary>
    public abstract class CommonVoucherControllerBase : SimpleVoucherControllorBase
    {
        /// <summary>
        /// Cache for ReferenceFields, filled on the first read and never reset in this class.
        /// GetReferenceFields therefore runs once per controller instance, unless it returns null,
        /// in which case it is asked again on every read.
        /// </summary>
        private SelsaRo.U8.EX.Common.ChangedItems.FieldInfoList _referenceFields;

        /// <summary>
        /// headerfield参照控制
        /// </summary>
        protected virtual SelsaRo.U8.EX.Common.ChangedItems.FieldInfoList ReferenceFields
        {
            get
            {
                if (_referenceFields == null)
                {
                    _referenceFields = GetReferenceFields();
                }
                return _referenceFields;
            }
        }

        /// <summary>
        /// Cache for NotReferenceCheckFields, built lazily like _referenceFields.
        /// DetailPropertyChanged tests this list before ReferenceFields, so a field in both lists
        /// is written as a plain value and never goes through Reference.
        /// </summary>
        private SelsaRo.U8.EX.Common.ChangedItems.FieldInfoList _notReferenceCheckFields;

        /// <summary>
        /// headerfield非参照回显检查控制
        /// </summary>
        protected virtual SelsaRo.U8.EX.Common.ChangedItems.FieldInfoList NotReferenceCheckFields
        {

            get
            {
                if (_notReferenceCheckFields == null)
                {
                    _notReferenceCheckFields = GetNotReferenceCheckFields();
                }
                return _notReferenceCheckFields;
            }
        }




        /// <summary>
        /// 获取非参照回显检查字段集
        /// </summary>
        /// <returns>(返回)非参照回显检查字段集</returns>
        protected virtual FieldInfoList GetNotReferenceCheckFields()
        {
            // The default empty list routes no detail field to the plain-value branch on its own.
            return new FieldInfoList();
        }

        /// <summary>
        /// 获取参照回显检查字段集
        /// </summary>
        /// <returns>(返回)参照回显检查字段集</returns>
        protected virtual FieldInfoList GetReferenceFields()
        {
            // With this default empty list, HeaderPropertyChanged and DetailPropertyChanged store
            // every value through ConvertItemData.SetValue. SetPTODatas also never calls
            // Reference. Subclasses return the fields that need a reference lookup.
            return new FieldInfoList();
        }
        /// <summary>
        /// 删除某行的动作之后的处理动作，比如，需要做是否存在非0行的判断，分摊的话这种判断，初始化一些值
        /// </summary>
        protected virtual void AfterRemoveDetail()
        {
        }

        /// <summary>
        /// 利润主表名称
        /// </summary>
        protected virtual string GetProfitMainTableName()
        {
            return "ProfitMain";
        }

        /// <summary>
        /// 本币利润表名称
        /// </summary>
        protected virtual string GetLocalProfitTableName()
        {
            return "LocalProfit";
        }

        /// <summary>
        /// 外币利润表名称
        /// </summary>
        protected virtual string GetForeignProfitTableName()
        {
            return "ForeignProfit";
        }

        #region 在此添加用户自定义代码区域
        #region Custom Code
        #region Date
        /// <summary>
        /// Index of the detail row last touched. It is -1 until DetailPropertyChanged, a successful
        /// AddDetail or SetPTODatas sets it, and CurrentRow exposes it read-only.
        /// </summary>
        private int _currentRow = -1;

        /// <summary>
        /// 是否搬移表头参照数据
        /// </summary>
        protected bool m_bFillHeader = true;

        /// <summary>
        /// 得到当前行
        /// </summary>
        public int CurrentRow
        {
            get
            {
                return _currentRow;
            }
        }
        #endregion

        #region Profit

        /// <summary>
        /// 创建利润BF
        /// </summary>
        /// <returns></returns>
        public virtual IProfitBF CreateProfitBF()
        {
            // The base returns null. Charge calls Charge on this result whenever the data has a
            // ProfitMain table, so a subclass whose vouchers carry that table must return a facade
            // here.
            return null;
        }
        #endregion

        #region 标记BF

        /// <summary>
        /// 创建MarkBF
        /// </summary>
        /// <returns></returns>
        public virtual IMarkBF CreateMarkBF()
        {
            // The base returns null. AddFaceMarkDetail, AddSideMarkDetail, RemoveFaceMarkDetail
            // and RemoveSideMarkDetail each call a method on the result without checking it, so a
            // null here ends as a NullReferenceException handled by their generic catch.
            return null;
        }

        #endregion  

        #region Task
        #region RemoveDetail
        ///<summary>
        ///RemoveDetail(删除行)
        ///<para>
        ///输入节点:1:Row;	类型:int;	必须输入。		
        ///输出节点:无
        ///</para>
        ///</summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("RemoveDetail")]
        public virtual string RemoveDetail()
        {
            try
            {
                // ROW is unboxed with a direct (int) cast, so it must arrive as a boxed Int32. A
                // string or long throws InvalidCastException, which is reported with the
                // RemoveDetailFail key.
                int rowpos = (int)((NamedValue)task)["ROW"];

                ICommonVoucherBF bf = GetCommonVoucherBF();

                // Events are detached while the facade edits _dataSet by ref. The finally block
                // reattaches them even if RemoveDetail throws, so the controller's change handlers
                // do not react to each intermediate cell change.
                this.UnBindingEvents();
                try
                {
                    bf.RemoveDetail(ref _dataSet, rowpos);
                }
                finally
                {
                    this.BindingEvents();
                }

                // AfterRemoveDetail runs after events are back on, so values an override sets pass
                // through the normal handlers. NotifyCellChange then covers the whole data, not
                // just the detail table.
                this.AfterRemoveDetail();
                NotifyCellChange(_data);
                // The state is recorded only after a successful removal. Both catch blocks call
                // Undo instead and still return "OK", with the error carried in the task result.
                recorder.Record();
                return "OK";
            }
            catch (UFBizException bizEX)
            {
                Undo();
                SetErrorToTaskResult(bizEX);
                return "OK";
            }

            catch (Exception e)
            {
                Undo();
                WriteFatalLog(e);

                // Non-business exceptions are logged as fatal and wrapped in a UFBizException with
                // a resource key. The caller therefore sees the same error shape as for business
                // failures.
                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.RemoveDetailFail", e));
                return "OK";
            }

        }
        #endregion

        ///<summary>
        ///复制行之后
        ///</summary>
        protected virtual void AfterCopyLine()
        {

        }

        /// <summary>
        /// 创建后       
        /// </summary>
        protected override void AfterCreate()
        {
            // Clearing the field resets the cached numeric-check table, so the next read of
            // numCheckFields calls GetNumCheckFields again for the newly created voucher.
            this.numCheckFields = null;

        }

        /// <summary>
        /// 修改后       
        /// </summary>
        protected virtual void AfterModify()
        {
            // Same reset as AfterCreate, done after a modify so the check table is rebuilt on its
            // next use.
            this.numCheckFields = null;
        }

        #region CopyLine
        ///<summary>
        ///CopyLine(复制行)  
        ///<para>
        ///输入节点:1:row;	类型:int;	必须输入		
        ///输出节点:无
        ///</para>
        ///</summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("CopyLine")]
        public virtual string CopyLine()
        {

            try
            {
                // Unlike RemoveDetail, the index is read under the lower-case key "row" and parsed
                // from its string form. Any value whose ToString is an integer works; non-numeric
                // text throws FormatException.
                int row = int.Parse(task.GetProperty("row").ToString());
                ICommonVoucherBF bf = GetCommonVoucherBF();

                this.UnBindingEvents();

                try
                {
                    bf.CopyLine(ref _dataSet, row);
                }
                finally
                {
                    this.BindingEvents();
                }


                // AfterCopyLine runs with events rebound and before the notification, so cells it
                // changes are included in the NotifyCellChange over the whole data.
                AfterCopyLine();

                NotifyCellChange(_data);
                recorder.Record();
                return "OK";

            }
            catch (UFBizException exc)
            {
                Undo();
                SetErrorToTaskResult(exc);
                return "OK";
            }
            catch (ApplicationException ae)
            {
                Undo();
                WriteErrorLog(ae);
                // ApplicationException gets an error-level log and other exceptions a fatal-level
                // log. Both are wrapped with the AddDetailFail resource key, the same key
                // AddDetail uses.
                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.AddDetailFail", ae));
                return "OK";
            }
            catch (Exception e)
            {
                Undo();
                WriteFatalLog(e);

                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.AddDetailFail", e));
                return "OK";
            }

        }
        #endregion

        #region AddDetail
        ///<summary>
        ///AddDetail(增加新行)
        ///输入节点:无
        ///输出节点:无
        ///</summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("AddDetail")]
        public virtual string AddDetail()
        {
            try
            {
                ICommonVoucherBF bf = GetCommonVoucherBF();

                this.UnBindingEvents();
                // row starts as the previous current row only so that it is definitely assigned.
                // It is overwritten by the index the facade returns.
                int row = this._currentRow;
                try
                {
                    row = bf.AddDetail(ref _dataSet);
                }
                finally
                {
                    this.BindingEvents();
                }
                // Only the detail table is notified, since this task only adds a detail row.
                NotifyCellChange(_data.Tables[this.GetDetailTablename()]);
                recorder.Record();
                // _currentRow moves to the new row only after the record has been taken. If
                // AddDetail throws, it keeps its previous value.
                this._currentRow = row;
                return "OK";

            }
            catch (UFBizException exc)
            {
                Undo();
                SetErrorToTaskResult(exc);
                return "OK";
            }
            catch (ApplicationException ae)
            {
                Undo();
                WriteErrorLog(ae);
                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.AddDetailFail", ae));
                return "OK";
            }
            catch (Exception e)
            {
                Undo();
                WriteFatalLog(e);

                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.AddDetailFail", e));
                return "OK";
            }

        }
        #endregion

        #region HeaderPropertyChanged
        /// <summary>
        /// 获得headerProperty的处理后的业务处理方法
        /// </summary>
        /// <param name="arg">处理事件参数</param>
        protected virtual void HeaderPropertyChanged(HeaderPropertyChangedArgs arg)
        {

        }

        #region private property
        //保存用户设定的不同栏位阻值的设定
        private System.Collections.Hashtable _numCheckFields;

        /// <summary>
        /// 阻值检查栏位
        /// </summary>
        protected virtual System.Collections.Hashtable numCheckFields
        {
            get
            {
                // When GetNumCheckFields returns null, as the base does, the field stays null and
                // the method is asked again on every read. CheckHeaderNegative then calls Contains
                // on null, so a subclass that uses the numeric checks must return a Hashtable
                // here.
                if (this._numCheckFields == null)
                {
                    _numCheckFields = GetNumCheckFields();
                }
                return this._numCheckFields;
            }
            set
            {
                this._numCheckFields = value;
            }
        }



        /// <summary>
        /// 获得数字阻值检查参数（栏位代码和阻值类型）方法
        /// </summary>
        /// <returns></returns>
        protected virtual System.Collections.Hashtable GetNumCheckFields()
        {
            // Expected shape: column-name keys mapped to NumControlType values, as
            // CheckHeaderNegative reads them.
            return null;
        }




        #endregion

        ///<summary>
        ///对栏位阻值进行检查
        ///</summary>
        protected virtual void CheckHeaderNegative(string section, string columnname, object v)
        {
            // Columns missing from the table are not checked at all. A NumControlType value other
            // than the four cases falls through the switch without any check.
            if (this.numCheckFields.Contains(columnname))
            {
                // Each stored value is unboxed as NumControlType. For example, an entry mapping
                // "fquantity" to GreaterZero sends every value of that column to
                // CommonRule.CheckNumRatherThanZero together with the section name.
                switch ((NumControlType)numCheckFields[columnname])
                {
                    case NumControlType.GreaterZero:
                        CommonRule.CheckNumRatherThanZero(section, columnname, v);
                        break;
                    case NumControlType.NoSmallZero:
                        CommonRule.CheckNumNoSmallThanZero(section, columnname, v);
                        break;
                    case NumControlType.NoGreaterZero:
                        CommonRule.CheckNumNoGreaterThanZero(section, columnname, v);
                        break;
                    case NumControlType.SmallZero:
                        CommonRule.CheckNumSmallThanZero(section, columnname, v);
                        break;
                }
            }

        }

        ///<summary>
        ///对栏位阻值进行检查
        ///</summary>
        protected virtual void CheckBodyNegative(string section, string columnname, object v)
        {
            // Detail cells use the same column-to-rule table as header cells. The section argument
            // is passed through unchanged, so the rule helpers receive the detail section name.
            this.CheckHeaderNegative(section, columnname, v);

        }

        #endregion

        #region Apportion

        ///<summary>
        ///分摊(头部金额 分摊到 明细)
        ///<para>
        ///输入节点:1:dividendfield;	类型:string;	必须输入。		
        ///输出节点:无
        ///</para>
        ///</summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("Apportion")]
        public virtual string Apportion()
        {
            try
            {
                // dividendfield names the header column holding the amount, divisorfield the
                // detail weight column and assignedfield the detail column that receives the
                // shares. bservice is unboxed with (bool), so it must arrive as a boxed Boolean.
                string dividendField = (string)task.GetProperty("dividendfield");
                string divisorField = (string)task.GetProperty("divisorfield");
                string assignedField = (string)task.GetProperty("assignedfield");
                bool bservice = (bool)task.GetProperty("bservice");
                // Precision defaults to 2 decimal places unless the task carries a precise entry,
                // which is converted with Convert.ToInt32.
                int precise = 2;
                if (task.Contains("precise"))
                {
                    precise = Convert.ToInt32(task.GetProperty("precise"));
                }

                // For the commission column fcommoney, the plain split is followed by a commission
                // pass. Each detail row in PrimaryView gets ccomcriterion set to the enum value
                // whose id is 4 and is normalised through Commission.NormalizeCommisionApportion.
                // The commission total is then recalculated once after the loop.
                if (assignedField == "fcommoney")
                {
                    this.Apportion(headerTable, dividendField, detailTable, divisorField, assignedField, bservice, precise);
                    Commission derive = new Commission(headerTable, detailTable, LoginProductContext.ProductContext.calledContext);
                    for (int row = 0; row < detailTable.PrimaryView.Count; row++)
                    {
                        detailTable.PrimaryView[row]["ccomcriterion"] = enumdata.GetEnumDataValueFromId("ccomcriterion", 4);
                        derive.NormalizeCommisionApportion(row);
                    }
                    derive.CalculateSumCommission();
                }
                else
                {
                    SelsaRo.U8.EX.Common.LogInfo.Log("Apportion Start");
                    this.Apportion(headerTable, dividendField, detailTable, divisorField, assignedField, bservice, precise);
                    SelsaRo.U8.EX.Common.LogInfo.Log("Apportion End");
                }                

                // Unlike the row tasks, this task does not call recorder.Record on success.
                NotifyCellChange(this.detailTable);
                NotifyCellChange(this.headerTable);
                return "OK";
            }
            catch (UFBizException bizEX)
            {
                // Only UFBizException is caught, so any other exception leaves the task to its
                // caller. If Undo itself fails, that failure is reported through HandleException
                // with the HeaderPropertyChangedFail key and the business error is not added.
                try
                {
                    Undo();
                }
                catch (Exception e)
                {
                    HandleException(e, "SelsaRo.U8.EX.Common.HeaderPropertyChangedFail");
                    return "OK";
                }

                SetErrorToTaskResult(bizEX);
                return "OK";
            }
        }

        /// <summary>
        /// A detail row takes part in the split only when its divisor cell is neither DBNull nor
        /// null and its binvtype flag is false. In addition, either the caller passed bservice =
        /// true or the row's own bservice flag is false. Convert.ToBoolean on a DBNull flag throws
        /// InvalidCastException.
        /// </summary>
        private bool IsAttended(UFDataRow row, string divisorField, bool bservice)
        {
            return row[divisorField] != DBNull.Value && row[divisorField] != null && !Convert.ToBoolean(row["binvtype"]) && (bservice || !Convert.ToBoolean(row["bservice"]));
        }
        /// <summary>
        /// Splits the header amount across the participating detail rows in proportion to their
        /// absolute divisors, rounding each share to precise decimals. The largest row receives
        /// whatever is left. Example: amount 100, divisors 1, 2, 3, precise 2. The sum is 6, row 0
        /// gets 16.67, row 1 gets 33.33 and row 2, the largest, receives the remaining 50. The
        /// method always returns null.
        /// </summary>
        private ChangedItems Apportion(UFDataTable header, string dividendField, UFDataTable detail, string divisorField, string assignedField, bool bservice, int precise)
        {
            object o;

            o = header.Rows[0][dividendField];



            // A DBNull header amount counts as 0. Every share then rounds to 0, and each
            // participating row, including the largest, is written as DBNull.
            Double dividend = Convert.ToDouble(o == DBNull.Value ? 0 : o);
            Double sum = 0;
          
            //处理过滤数据
            int attendRow = -1;
            // Starting at negative infinity guarantees that the first participating row becomes
            // the candidate. The >= test means that among equal largest divisors, the last one
            // gets the remainder.
            double maxValue = double.NegativeInfinity;
            for (int row = 0; row < detail.PrimaryView.Count; row++)
            {
                if (IsAttended(detail.PrimaryView[row].Row, divisorField, bservice) )
                {
                    // Divisors use their absolute value, so -3 weighs the same as 3 and signed
                    // weights never cancel out in the sum.
                    double dblValue =Math.Abs(Convert.ToDouble(detail.PrimaryView[row][divisorField]));
                    sum += dblValue;
                    if (Math.Abs(dblValue) >= maxValue)
                    {
                        maxValue = Math.Abs(dblValue);
                        attendRow = row;
                    }
                }
            } 
            // With no weight at all, because no row takes part or all divisors are 0, every cell
            // and the header sum are left untouched.
            if (sum == 0)
                return null;
            // remainder tracks what is still unassigned. Each share is subtracted as it is
            // written, so the largest row ends with the amount minus all other rounded shares.
            double remainder = dividend;
            for (int row = 0; row < detail.PrimaryView.Count; row++)
            {
                if (row != attendRow)
                {
                    if (IsAttended(detail.PrimaryView[row].Row, divisorField, bservice))
                    {
                        Double value = Math.Abs(Convert.ToDouble(detail.PrimaryView[row][divisorField]));
                       
                        value = Math.Round((dividend * value / sum), precise, MidpointRounding.AwayFromZero);
                        // A share larger in magnitude than what is left is capped to the
                        // remainder. This stops the running total from overshooting the amount
                        // when rounding adds up.
                        if(Math.Abs(value)>Math.Abs(remainder))
                        {
                            value=remainder;
                        }
                        // Zero shares are stored as DBNull rather than 0, so an empty cell means
                        // the row has no share.
                        if (value == 0.0)
                        {
                            detail.PrimaryView[row][assignedField] = System.DBNull.Value;
                        }
                        else
                        {
                            detail.PrimaryView[row][assignedField] = value;
                        }

                        remainder -= value;
                    }
                    else
                    {
                        // Rows that do not take part have any earlier share cleared, so a re-run
                        // leaves no old amount on rows that dropped out.
                        if (detail.PrimaryView[row][assignedField] != DBNull.Value)
                        {
                            detail.PrimaryView[row][assignedField] = System.DBNull.Value;
                        }
                    }
                }
            }
            // attendRow is always set once sum is non-zero, because a non-zero sum needs at least
            // one participating row. The check only guards the -1 start value.
            if (attendRow != -1)
            {
                // A remainder of exactly 0 is stored as DBNull, matching the zero rule applied to
                // the other rows.
                if (remainder == 0.0)
                {
                    detail.PrimaryView[attendRow][assignedField] = System.DBNull.Value;
                }
                else
                {
                    detail.PrimaryView[attendRow][assignedField] = remainder;
                }
            }
            // ReCalculateSum is called with the dividend field name only after every share has
            // been written.
            this.ReCalculateSum(dividendField);
            return null;
        }

        #endregion

        #region HeaderPropertyChanged

        ///<summary>
        ///HeaderPropertyChanged(header字段值改变时)
        ///<para>
        ///异常报给FIELDINFOERROR		
        ///输出节点:无
        ///</para>
        ///</summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("HeaderPropertyChanged")]
        public virtual string HeaderPropertyChanged()
        {
            try
            {
                // State is recorded before anything is changed and again after success. The error
                // paths call Undo.
                this.recorder.Record();
                // FIELDINFO is taken with an as cast, so a missing or differently typed entry
                // makes info null. The next member access then throws and is handled by the
                // general catch with the HeaderPropertyChangedFail key.
                FieldInfo info = ((NamedValue)task)["FIELDINFO"] as FieldInfo;

                // A change of ivtid while the section table has no visible rows ends the task at
                // once. This happens after the first record and before the value is written.
                if (info.FieldName == "ivtid" && this._data.Tables[info.Section].PrimaryView.Count <= 0)
                {
                    return "OK";
                }
                // Reference fields are resolved through base.Reference with the task's login,
                // which is also kept in the login field. Every other header field is written to
                // row 0 of its section table by ConvertItemData.SetValue.
                if (ReferenceFields.Contains(info))
                {
                    login = ((NamedValue)task)["LOGIN"] as clsLogin;

                    base.Reference(this.login, this._data, info, 1);

                }
                else
                {
                    SelsaRo.U8.EX.Common.ConvertItemData.SetValue(_data.Tables[info.Section], 0, info.FieldName, info.FieldValue);
                }
                //加入代码检查
                SetEnumData(_data.Tables[info.Section], 0, info.FieldName);


                // The args are built again from the task's FIELDINFO, so an override of
                // GetHeaderPropertyChangedArgs works from the same task data.
                SelsaRo.U8.EX.Common.Args.HeaderPropertyChangedArgs arg = GetHeaderPropertyChangedArgs();

                HeaderPropertyChanged(arg);
                // CalculateProcessActualDate receives the property name after the subclass hook
                // has run, so it sees any values the hook set.
                CalculateProcessActualDate(arg.PropertyName);
                NotifyCellChange(arg.Data);
                recorder.Record();
                return "OK";
            }
            catch (UFBizException bizEX)
            {
                // If Undo throws while a business error is being handled, the Undo failure is
                // reported instead and the business error is not put in the task result.
                try
                {
                    Undo();
                }
                catch (Exception e)
                {
                    HandleException(e, "SelsaRo.U8.EX.Common.HeaderPropertyChangedFail");
                    return "OK";
                }

                SetErrorToTaskResult(bizEX);
                return "OK";
            }
            catch (ApplicationException appe)
            {
                Undo();
                HandleAppException(appe, "SelsaRo.U8.EX.Common.HeaderPropertyChangedFail");
                return "OK";
            }
            catch (Exception e)
            {
                Undo();
                HandleException(e, "SelsaRo.U8.EX.Common.HeaderPropertyChangedFail");
                return "OK";
            }
        }
        #endregion

        #region DetailPropertyChanged
        ///<summary>
        ///DetailPropertyChanged(表体字段值改变时)
        ///<para>
        ///输入节点:1:row;	类型:整数;	必须输入。		
        ///输入节点:2:column;	类型:字符;	必须输入。		
        ///输入节点:3:newvalue;	类型:字符;	必须输入。		
        ///异常报给FIELDINFOERROR		
        ///输出节点:无
        ///</para>
        ///</summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("DetailPropertyChanged")]
        public virtual string DetailPropertyChanged()
        {
            try
            {
                this.recorder.Record();
                SelsaRo.U8.EX.Common.ChangedItems.FieldInfo info = ((NamedValue)task)["FIELDINFO"] as SelsaRo.U8.EX.Common.ChangedItems.FieldInfo;

                // The current row follows the edited cell before any processing, so it holds the
                // new index even if later processing fails.
                _currentRow = info.Row;

                // Order matters here. NotReferenceCheckFields is tested first, so a field listed
                // there is stored as a plain value even when ReferenceFields also lists it. Both
                // plain branches write the same way; the split only keeps such fields away from
                // Reference.
                if (NotReferenceCheckFields.Contains(info))
                {
                    SelsaRo.U8.EX.Common.ConvertItemData.SetValue(_data.Tables[info.Section], info.Row, info.FieldName, info.FieldValue);
                }
                else if (ReferenceFields.Contains(info))
                {
                    login = ((NamedValue)task)["LOGIN"] as clsLogin;
                    base.Reference(this.login, this._data, info, 1);
                }
                else
                {
                    SelsaRo.U8.EX.Common.ConvertItemData.SetValue(_data.Tables[info.Section], info.Row, info.FieldName, info.FieldValue);
                }

                SetEnumData(_data.Tables[info.Section], info.Row, info.FieldName);

                SelsaRo.U8.EX.Common.Args.DetailPropertyChangedArgs arg = GetDetailPropertyChangedArgs();

                // The args overload of DetailPropertyChanged is the subclass hook.
                // NotifyCellChange then uses the data carried by the args, which is _data as built
                // by GetDetailPropertyChangedArgs.
                DetailPropertyChanged(arg);

                NotifyCellChange(arg.Data);
                recorder.Record();
                return "OK";
            }
            catch (UFBizException bizEX)
            {
                Undo();
                SetErrorToTaskResult(bizEX);
                return "OK";
            }
            catch (ApplicationException appe)
            {
                Undo();
                HandleAppException(appe, "SelsaRo.U8.EX.Common.DetailPropertyChangedFail");
                return "OK";
            }
            catch (Exception e)
            {
                Undo();
                HandleException(e, "SelsaRo.U8.EX.Common.DetailPropertyChangedFail");
                return "OK";
            }
        }

        /// <summary>
        /// 获取表头处理的参数
        /// </summary>
        /// <returns>处理事件特定的参数</returns>
        protected virtual HeaderPropertyChangedArgs GetHeaderPropertyChangedArgs()
        {
            // Reads FIELDINFO from the current task. If it is absent, info is null and the first
            // property access throws.
            SelsaRo.U8.EX.Common.ChangedItems.FieldInfo info = ((NamedValue)task)["FIELDINFO"] as SelsaRo.U8.EX.Common.ChangedItems.FieldInfo;
            string section = info.Section;
            string columnname = info.FieldName;
            object value = info.FieldValue;
            return new HeaderPropertyChangedArgs(section, columnname, value, _data);
        }

        /// <summary>
        /// 获取表体处理的参数
        /// </summary>
        /// <returns>处理事件特定的参数</returns>
        protected virtual DetailPropertyChangedArgs GetDetailPropertyChangedArgs()
        {
            SelsaRo.U8.EX.Common.ChangedItems.FieldInfo info = ((NamedValue)task)["FIELDINFO"] as SelsaRo.U8.EX.Common.ChangedItems.FieldInfo;
            int row = info.Row;
            string value = info.FieldName;
            string section = info.Section;
            object newValue = info.FieldValue;

            // The constructor takes the field name first, then the row, section and value;
            // DetailPropertyCellCheck passes its arguments in the same order.
            return new DetailPropertyChangedArgs(value, row, section, newValue, _data);
        }

        #endregion

        #region GetCommonVoucherBF
        /// <summary>
        /// 获取通用单据BF
        /// </summary>
        /// <returns></returns>
        public ICommonVoucherBF GetCommonVoucherBF()
        {
            // CreateBF's result is cast with as. A facade that does not implement ICommonVoucherBF
            // yields null, and callers fail at their first call on it.
            return this.CreateBF() as ICommonVoucherBF;
        }
        #endregion

        #region GetLocateListData
        /// <summary>
        /// Returns true only when table 0 has both iversion and iverifystate columns, at least one
        /// row, a non-null iversion and a non-blank iverifystate. In addition, iversion must be
        /// above 1 or iverifystate must equal 2. Example: iversion 1 with iverifystate "2" gives
        /// true; iversion 1 with "0" gives false. Non-integer text makes int.Parse throw
        /// FormatException.
        /// </summary>
        private bool _isChangeLocate()
        {
            if (this._data != null
                     && (this._data.InnerDataSet as DataSet).Tables[0].Columns.Contains("iversion")
                     && (this._data.InnerDataSet as DataSet).Tables[0].Columns.Contains("iverifystate"))
            {
                if (this._data.Tables[0].Rows.Count > 0 && this._data.Tables[0].Rows[0]["iversion"] != DBNull.Value)
                {
                    if (this._data.Tables[0].Rows[0]["iverifystate"].ToString().Trim() != "")
                    {
                        if (int.Parse(this._data.Tables[0].Rows[0]["iversion"].ToString()) > 1
                            || int.Parse(this._data.Tables[0].Rows[0]["iverifystate"].ToString()) == 2)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                return false;
            }
            return false;
        }
        ///<summary>
        ///定位
        ///<para>
        ///输入节点:1:sqlString		
        ///输入节点:2:filterstring		
        ///输出节点:1:outListData		
        ///输出节点:2:outdata
        ///</para>
        ///</summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("GetLocateListData")]
        public string GetLocateListData()
        {
            try
            {
                string sqlString = ((NamedValue)task)["sqlString"].ToString();
                string filterString = "";
                bool filtered = false;
                // bizType is SaleOut on every path: both the initial value and the else branch set
                // it.
                UFBizOperationTypeEnum bizType = UFBizOperationTypeEnum.SaleOut;
                if (task.Contains("filterstring"))
                {
                    filterString = ((NamedValue)task)["filterstring"].ToString();
                    // filtered becomes true only for a filter string with non-blank text.
                    // GetListData and GetData receive its negation as their last argument.
                    if (filterString.Trim() != string.Empty)
                    {
                        filtered = true;
                    }
                }
                else
                {
                    bizType = UFBizOperationTypeEnum.SaleOut;
                }

                IQueryBF bf = GetQueryBF();
                string OqlFilter = "";
                int rowOffset = 0;
                // The filter and the query string are joined with AND, each in parentheses.
                // Example: filter "a=1" with query "b=2" gives "(a=1) and (b=2)". An empty query
                // leaves just "a=1".
                if (filterString != "")
                {
                    //过滤传递过来过滤串“and条件”
                    if (sqlString.Trim() != "")
                    {
                        sqlString = "(" + filterString + ") and (" + sqlString + ")";
                    }
                    else
                    {
                        sqlString = filterString;
                    }
                }

                this.UnBindingEvents();
                try
                {
                    this._listdata = bf.GetListData(sqlString, OqlFilter, rowOffset, bizType, !filtered);
                }
                finally
                {
                    this.BindingEvents();
                }

                // An empty list clears _listdata and raises the FilterNothing business error with
                // level 10 before any voucher is loaded.
                if (this._listdata.Tables[0].Rows.Count < 1)
                {
                    this._listdata = null;
                    UFBizException bizEx = new UFBizException();

                    bizEx.AddException("", "SelsaRo.U8.EX.Common.FilterNothing", 10);
                    bizEx.Raise();
                }

                // The first row of the list decides which voucher is loaded. Its id column is
                // unboxed as Int32, so another numeric type throws InvalidCastException.
                int id = (int)_listdata.Tables[0].Rows[0]["id"];
                this.UnBindingEvents();
                try
                {
                    _data = bf.GetData(id, !filtered);
                }
                finally
                {
                    this.BindingEvents();
                }
                // Both this.SetDataToResult and base.SetDataToResult run, so a subclass override
                // and the base implementation each receive the loaded data.
                this.SetDataToResult(_data);
                base.SetDataToResult(_data);
                // bLocated marks that the current data came from a locate. Unlike the editing
                // tasks, none of this method's catch blocks calls Undo.
                bLocated = true;
                this.SetDraftErrToResult();
                return "OK";

            }
            catch (UFBizException bizExc)
            {
                SetErrorToTaskResult(bizExc);
                return "OK";
            }
            catch (ApplicationException appe)
            {
                HandleAppException(appe, "SelsaRo.U8.EX.Common.GetListDataFail");
                return "OK";
            }
            catch (Exception e)
            {
                HandleException(e, "SelsaRo.U8.EX.Common.GetListDataFail");
                return "OK";
            }
        }

        #endregion

        #region Charge

        /// <summary>
        /// 刷新利润对象
        /// </summary>
        protected virtual void UpdateProfit()
        {
        }

        ///<summary>
        ///Charge(提交)
        ///<para>
        ///输入节点:1:addlines	类型:整数	必须输入		
        ///输出节点:无
        ///</para>
        ///</summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("Charge")]
        public string Charge()
        {
            try
            {
                // Charge acts only when the data has a table named literally "ProfitMain".
                // Otherwise it returns "OK" without changing or recording anything.
                if (this._data.Tables.Contains("ProfitMain"))
                {
                    SetChargeDefaultData();
                    int retb = 0;
                    try
                    {
                        this.UnBindingEvents();
                        retb = this.CreateProfitBF().Charge(ref this._dataSet);
                    }
                    finally
                    {
                        this.BindingEvents();
                    }
                    // UpdateProfit runs only when the profit facade returns a positive count. A
                    // zero or negative result still leads to the notification and the record.
                    if (retb > 0)
                    {
                        UpdateProfit();
                    }
                    NotifyCellChange(_data);
                    recorder.Record();
                }



                return "OK";

            }
            catch (UFBizException exc)
            {
                Undo();
                SetErrorToTaskResult(exc);
                return "OK";
            }
            catch (ApplicationException ae)
            {
                Undo();
                HandleAppException(ae, "SelsaRo.U8.EX.Common.ChargeFail");
                return "OK";
            }
            catch (Exception e)
            {
                Undo();
                HandleException(e, "SelsaRo.U8.EX.Common.ChargeFail");
                return "OK";

            }

        }

        #endregion

        #region cost

        ///<summary>
        ///Cost
        ///<para>
        ///输入节点:1:measure	类型:字符	必须输入		
        ///输出节点:无
        ///</para>
        ///</summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("Cost")]
        public string Cost()
        {
            try
            {
                try
                {
                    this.UnBindingEvents();
                    // A ReteriveCostBF is created directly here rather than through CreateBF, and
                    // it is given the login context before use. It fills costs in the detail table
                    // named by GetDetailTablename, using the measure text from the task.
                    SelsaRo.U8.EX.Server.BusinessFacade.ReteriveCostBF bf = new SelsaRo.U8.EX.Server.BusinessFacade.ReteriveCostBF();
                    LoginProductContext.SetContext(bf);
                    bf.SetCost(ref this._dataSet, this.GetDetailTablename(), task.GetProperty("measure").ToString());
                }
                finally
                {
                    this.BindingEvents();
                }
                // The whole data set is returned through SetDataToResult instead of
                // NotifyCellChange. The error paths reuse the ChargeFail resource keys.
                this.SetDataToResult(this._dataSet);
                this.recorder.Record();
                return "OK";

            }
            catch (UFBizException exc)
            {
                Undo();
                SetErrorToTaskResult(exc);
                return "OK";
            }
            catch (ApplicationException ae)
            {
                Undo();
                HandleAppException(ae, "SelsaRo.U8.EX.Common.ChargeFail");
                return "OK";
            }
            catch (Exception e)
            {
                Undo();
                HandleException(e, "SelsaRo.U8.EX.Common.ChargeFail");
                return "OK";

            }

        }

        #endregion

        #region GetCurrentVTID

        ///<summary>
        ///GetCurrentVTID
        ///<para>
        ///输入节点:1:无		
        ///输出节点:1:无
        ///</para>
        ///</summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("GetCurrentVTID")]
        public string GetCurrentVTID()
        {

            try
            {
                LogInfo.Log("GetCurrentVTID Init");
                // With no data loaded, the task succeeds without a VTID entry, so callers must
                // handle its absence.
                if (_data == null)
                {
                    return "OK";
                }

                UFDataTable masterTable = _data.Tables[GetHeaderTableName()];
                // VTID is added only when the header has an ivtid column, at least one row and a
                // non-null value in its first visible row. Otherwise the result carries no VTID.
                if (masterTable.InnerTable.Columns.Contains("ivtid") &&
                    masterTable.Rows.Count > 0 &&
                    masterTable.PrimaryView[0]["ivtid"] != DBNull.Value)
                {
                    LogInfo.Log("GetCurrentVTID 1");
                    string vtid = masterTable.PrimaryView[0]["ivtid"].ToString();

                    LogInfo.Log("GetCurrentVTID 2");
                    TaskResult.Add("VTID", vtid);
                    LogInfo.Log("GetCurrentVTID 3");

                }


                return "OK";
            }
            catch (UFBizException ufe)
            {
                LogInfo.Log("GetCurrentVTID UFBizException ufe");
                Undo();
                LogInfo.Log("GetCurrentVTID UFBizException ufe2");
                SetErrorToTaskResult(ufe);
                LogInfo.Log("GetCurrentVTID UFBizException ufe3");
                return "OK";
            }
            catch (ApplicationException ae)
            {
                LogInfo.Log("GetCurrentVTID ApplicationException ae");
                Undo();
                LogInfo.Log("GetCurrentVTID ApplicationException ae2");
                HandleAppException(ae, "SelsaRo.U8.EX.Common.GetCurrentVTIDError");
                LogInfo.Log("GetCurrentVTID ApplicationException ae3");
                return "OK";
            }
            catch (Exception e)
            {
                LogInfo.Log("GetCurrentVTID Exception  e");
                Undo();
                LogInfo.Log("GetCurrentVTID Exception  e2");
                HandleException(e, "SelsaRo.U8.EX.Common.GetCurrentVTIDError");
                LogInfo.Log("GetCurrentVTID Exception  e3");
                return "OK";
            }
        }
        #endregion

        #region UniQuery
        ///<summary>
        ///UniQuery动作
        ///<para>
        ///输入节点:		
        ///输出节点:1:outID		
        ///输出节点:2:outType		
        ///输出节点:3:outListData
        ///</para>
        ///</summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("UniQuery")]
        public virtual string UniQuery()
        {
            // objectId is echoed into the result before the query. This step and the table copy
            // run outside the try, so a missing detail table or null data throws out of the task
            // unhandled.
            if (task.Contains("objectId"))
            {
                string objectId = Convert.ToString(task.GetProperty("objectId"));
                TaskResult.Add("objectId", objectId);
            }
            string uniQueryType = Convert.ToString(task.GetProperty("UniQueryType"));
            // Only the detail table goes to the query. The result of Copy() is placed in a new
            // UFDataSet built around an empty DataSet.
            UFDataTable newTable = _data.Tables[this.GetDetailTablename()].Copy();
            UFDataSet dmDataSet = new UFDataSet(new System.Data.DataSet());
            dmDataSet.Tables.Add(newTable);

            IUniQueryBF bf = GetEXCommonUniQueryBF();

            try
            {
                UFDataSet uniQuerydata = bf.UniQuery(this.GetObjectID(), dmDataSet, uniQueryType);
                //uniquery查单据
                if (uniQuerydata.Tables[0].Rows.Count == 1)
                {
                    // Exactly one match returns "VOUCHER" together with its ID, the type
                    // "uniquery" and a Recordset built from table "Table". Zero or several matches
                    // return the raw UFDataSet as ListData with "OK".
                    TaskResult.Add("ID", uniQuerydata.Tables[0].Rows[0]["ID"]);
                    TaskResult.Add("Type", "uniquery");
                    Recordset uniQuery = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(uniQuerydata, "Table");
                    TaskResult.Add("ListData", uniQuery);
                    return "VOUCHER";
                }
                else
                {
                    TaskResult.Add("ListData", uniQuerydata);  
                }                
            }
            catch (Exception e)
            {
                HandleException(e, "SelsaRo.U8.EX.Common.UniQueryFail");
                return "OK";
            }
            return "OK";
        }

        /// <summary>
        /// 获取产品UniQuery的BF
        /// </summary>
        /// <returns></returns>
        protected virtual IUniQueryBF GetEXCommonUniQueryBF()
        {
            // Builds the shared EX unified-query facade and gives it the login context before
            // returning it.
            SelsaRo.U8.EX.Server.BusinessFacade.UniQuery.EXCommonUniQueryBF bf = new SelsaRo.U8.EX.Server.BusinessFacade.UniQuery.EXCommonUniQueryBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }
        #endregion



        /// <summary>
        /// 设置单据的默认
        /// </summary>
        protected virtual void SetChargeDefaultData()
        {

        }

        #region refer
        /// <summary>
        /// 引用新增某单据体行处理
        /// </summary>
        /// <param name="row">to row</param>
        /// <param name="arg">参照参数</param>
        protected virtual void ReferAddDetail(object sender, ref int row, ReferVoucherArgs arg)
        {
            // Adds one detail row through the facade, returns its index through row, and points
            // the args at the current detail and header tables. Events are detached here and
            // remain detached when the method returns; nothing in it reattaches them.
            LogInfo.Log("ReferAddDetail Event");

            ICommonVoucherBF bf = GetCommonVoucherBF();
            this.UnBindingEvents();
            _data.UnBindInnerEvents();

            row = bf.AddDetail(ref _dataSet);
            arg.DestDetailData = _dataSet.Tables[GetDetailTablename()];
            arg.DestHeaderData = _dataSet.Tables[GetHeaderTableName()];
            this.UnBindingEvents();
            _data.UnBindInnerEvents();
        }

        /// <summary>
        /// 引用新增折叠行
        /// </summary>
        /// <param name="rowCount">行数</param>
        /// <param name="arg">参照参数</param>
        protected virtual void ReferAddDAlletail(object sender, int rowCount, ReferVoucherArgs arg)
        {
            // Handler for ReferAddAllRow, subscribed in FillVoucherFromRefer. It makes rowCount
            // detail rows by adding one through the facade and cloning it rowCount - 1 times.
            // Example: rowCount 3 on ex23 with template irowno 5 yields rows numbered 5, 6 and 7.
            // A rowCount of 0 or 1 still leaves the single facade row.
            LogInfo.Log("ReferAddDAlletail Event begin");
            ICommonVoucherBF bf = GetCommonVoucherBF();
            this.UnBindingEvents();
            _data.UnBindInnerEvents();
            try
            {
                LogInfo.Log("bf.AddDetail Event being");
                int lRows = bf.AddDetail(ref _dataSet);

                _data.Tables[this.GetDetailTablename()].PrimaryView[lRows].AcceptChangedCells();

                LogInfo.Log("bf.AddDetail Event end");

                this.UnBindingEvents();
                _dataSet.UnBindInnerEvents();

                DataRow drTemplate = (_dataSet.Tables[this.GetDetailTablename()].PrimaryView[lRows].Row.InnerRow) as DataRow;

                // Each clone gets a fresh GUID in guids. Every other column, including any key
                // columns, keeps the template's value.
                string guidColumnName = "guids";
                //特殊处理 行号
                string rownoColumn = string.Empty;
                int lastRowNo = 1;
                // Only ex23 (irowno) and ex24/ex25 (iconsignmentrowno) get consecutive row numbers
                // here. Any other object ID, ex22 included, keeps the template's number in every
                // clone. The ID is lower-cased first, so "EX23" matches too.
                switch (this.GetObjectID().ToLower())
                {
                    case "ex23":
                        rownoColumn = "irowno";
                        break;
                    case "ex24":
                    case "ex25":
                        rownoColumn = "iconsignmentrowno";
                        break;
                }
                if (rownoColumn != string.Empty)
                {
                    // DBNull's text is empty, so int.Parse throws FormatException if the facade
                    // left the template's row number unset.
                    lastRowNo = int.Parse(drTemplate[rownoColumn].ToString());
                }

                DataTable detailTable = _dataSet.Tables[this.GetDetailTablename()].InnerTable as DataTable;
                for (int i = 0; i < rowCount - 1; ++i)
                {
                    // Clones are added directly to the inner DataTable, bypassing the facade,
                    // while events are detached.
                    DataRow dr = detailTable.NewRow();
                    dr.ItemArray = drTemplate.ItemArray;
                    dr[guidColumnName] = Guid.NewGuid().ToString();
                    if (rownoColumn != string.Empty)
                    {
                        dr[rownoColumn] = ++lastRowNo;
                    }
                    detailTable.Rows.Add(dr);
                }


                // The args are pointed at the detail and header tables after cloning, so the refer
                // service works on the table that now holds the new rows.
                arg.DestDetailData = _dataSet.Tables[this.GetDetailTablename()];
                arg.DestHeaderData = _dataSet.Tables[this.GetHeaderTableName()];


                this.UnBindingEvents();
                _data.UnBindInnerEvents();
            }
            finally
            {
                LogInfo.Log("ReferAddDAlletail Event end");
            }
        }

        /// <summary>
        /// 批量新增记录
        /// </summary>
        /// <param name="addlines">要求的批量行数记录</param>
        protected override void BatchAddLines(int addlines)
        {
            // Adds addlines detail rows: one through the facade and addlines - 1 copies of it.
            // Numbers continue from the template for ex22 (iquotationrowno), ex23 (irowno) and
            // ex24/ex25 (iconsignmentrowno). Example: addlines 4 with template iquotationrowno 2
            // gives 2, 3, 4, 5. Events are detached at the start and remain detached when the
            // method returns.
            ICommonVoucherBF bf = GetCommonVoucherBF();
            this.UnBindingEvents();
            _data.UnBindInnerEvents();
            //批量新增行不调用新增行，而是复制一行数据
            int lRows = bf.AddDetail(ref _dataSet);

            _data.Tables[this.GetDetailTablename()].PrimaryView[lRows].AcceptChangedCells();
                      
            this.UnBindingEvents();
            _dataSet.UnBindInnerEvents();
            
            DataRow drTemplate = (_dataSet.Tables[this.GetDetailTablename()].PrimaryView[lRows].Row.InnerRow) as DataRow;

            string guidColumnName = "guids";
            //特殊处理 行号
            string rownoColumn = string.Empty;
            int lastRowNo=1;
            switch (this.GetObjectID().ToLower())
            {
                case "ex22":
                    rownoColumn = "iquotationrowno";
                    break;
                case "ex23":
                    rownoColumn = "irowno";
                    break;
                case "ex24":
                case "ex25":
                    rownoColumn = "iconsignmentrowno";
                    break;
            }
            if (rownoColumn != string.Empty)
            {
                lastRowNo = int.Parse(drTemplate[rownoColumn].ToString());
            }

            DataTable detailTable = _dataSet.Tables[this.GetDetailTablename()].InnerTable as DataTable;
            for (int i = 0; i < addlines - 1; ++i)
            {
                DataRow dr = detailTable.NewRow();
                dr.ItemArray = drTemplate.ItemArray;
                dr[guidColumnName] = Guid.NewGuid().ToString();
                if (rownoColumn != string.Empty)
                {
                    dr[rownoColumn] = ++lastRowNo;
                }
                detailTable.Rows.Add(dr);
            }

            this.UnBindingEvents();
            _data.UnBindInnerEvents();
        }

        /// <summary>
        /// 引用单据生成后，需要更改ctodetailtablepk以及identcolsqlname对应的值，服务器端不写，在客户端写入
        /// </summary>
        /// <param name="SourceObjectID">参照来源</param>
        /// <param name="DestObjectID">参照去向</param>
        protected virtual string GetVoucherCodeField(string SourceObjectID, string DestObjectID)
        {
            // An empty name means FillVoucherFromRefer writes no voucher code into the header.
            return string.Empty;
        }

        /// <summary>
        /// Lets the facade adjust _dataSet after a whole-voucher refer, given the source and
        /// destination IDs and the source id. Events are reattached in finally, so inside
        /// FillVoucherFromRefer they are already on again when this returns, before the outer
        /// finally.
        /// </summary>
        protected virtual void AfterRefer(string SourceObjectID, string DestObjectID, int sourceId)
        {
            LogInfo.Log("CommonVoucherControllerBase afterRefer begin");
            ICommonVoucherBF bf = GetCommonVoucherBF();
            this.UnBindingEvents();
            try
            {
                bf.AfterRefer(ref _dataSet, SourceObjectID, DestObjectID, sourceId);
            }
            finally
            {
                this.BindingEvents();
            }
            LogInfo.Log("CommonVoucherControllerBase afterRefer end");
        }

        ///<summary>
        ///重新计算参照单据价格,进入价格计导引擎
        ///</summary>
        protected virtual void ReCaculatePrice(Task task, UFDataView sourceData)
        {
        }

        ///<summary>
        ///引用单据行后，需要更改ctodetailtablepk以及identcolsqlname对应的值，服务器端不写，在客户端写入
        ///</summary>
        protected virtual void AfterRowRefer(string SourceObjectID, string DestObjectID, int sourceId)
        {
            // Same facade call as AfterRefer, made after a single-row refer in FillRowFromRefer.
            ICommonVoucherBF bf = GetCommonVoucherBF();
            this.UnBindingEvents();
            try
            {
                bf.AfterRefer(ref _dataSet, SourceObjectID, DestObjectID, sourceId);
            }
            finally
            {
                this.BindingEvents();
            }
        }

        /// <summary>
        /// 修改或者替换对应
        /// </summary>
        /// <param name="SourceObjectID"></param>
        /// <param name="DestObjectID"></param>
        protected virtual void BeforeRefer(string SourceObjectID, string DestObjectID)
        {

        }

        /// <summary>
        /// 修改或者替换对应
        /// </summary>
        /// <param name="SourceObjectID"></param>
        /// <param name="DestObjectID"></param>
        protected virtual void BeforeRowRefer(string SourceObjectID, string DestObjectID)
        {

        }

        /// <summary>
        /// Gets the rate for the named currency from a ForeignCurrency rule built on table 0, dated
        /// by ddate in its first row. A DBNull ddate makes Convert.ToDateTime throw.
        /// </summary>
        private decimal GetExchRate(string strExchName)
        {
            decimal dec = new Decimal(0);

            SelsaRo.U8.EX.Framework.Rule.ForeignCurrency fc = new ForeignCurrency(_data.Tables[0], LoginProductContext.ProductContext.calledContext, GetForeignCurrencyIBF());
            dec = fc.GetExchRate(strExchName, Convert.ToDateTime(this._data.Tables[0].Rows[0]["ddate"]));

            return dec;


        }

        #region FillVoucherFromRefer
        /// <summary>
        /// 从参照中得到数据
        /// </summary>
        /// <returns>任务执行是否成功</returns> 
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("FillVoucherFromRefer")]
        public virtual string FillVoucherFromRefer()
        {
            try
            {
                //对主表搬移不进行擦除，针对参照订单
                if (task.Contains("FillHeader"))
                {
                    // FillHeader is tested only for presence, whatever its value. It makes
                    // GetReferVoucherArgs use an empty header mapping. The effect lasts for this
                    // call only, because the final finally sets m_bFillHeader back to true.
                    m_bFillHeader = false;
                }

                string SourceObjectID = task.GetProperty("SourceObjectID").ToString();
                string DestObjectID = task.GetProperty("DestObjectID").ToString();

                bool bcalParamenter = false;
                // The calculation flag passed to ReferVoucher is true only for ex23 to ex25 and
                // ex24 to ex25, compared case-insensitively.
                if (((SourceObjectID.ToLower() == "ex23" && DestObjectID.ToLower() == "ex25")
                       || (SourceObjectID.ToLower() == "ex24" && DestObjectID.ToLower() == "ex25")))
                {
                    bcalParamenter = true;
                }

                // Building the args already deletes destination detail rows and, for the ex25
                // pairs, face and side mark rows. This happens while events are still attached.
                ReferVoucherArgs arg = GetReferVoucherArgs(SourceObjectID, DestObjectID, this.task);

                ReferVoucherService refer = new ReferVoucherService(arg);
                decimal exchRate = new decimal(1); //汇率
                bool bcal = false;  //是否制单

                // Subscribing ReferAddDAlletail lets the service request several detail rows at
                // once while ReferVoucher runs.
                refer.ReferAddAllRow += new ReferAddAllRowEventHandler(ReferAddDAlletail);
                this.BeforeRefer(SourceObjectID, DestObjectID);

                this.UnBindingEvents();
                this._data.UnBindInnerEvents();
                try
                {    
                    SelsaRo.U8.EX.Common.LogInfo.Log("ReferVoucher:Client.GetExchRateStart" + DateTime.Now);                    
                    if (DestObjectID.ToLower() != "ex28")
                    {
                        // Every destination except ex28 clears the header's cell edit state before
                        // the refer.
                        this.headerTable.ClearCellEditState();
                    }                    
                    // The rate stays 1 and bcal false when the header has no fexchrate column. If
                    // the source row's currency matches the header's, the header's current rate is
                    // kept when set; two blanks count as a match. Otherwise the header takes the
                    // source currency, SetExchItemsToReferVoucher fills the currency items, and
                    // the new fexchrate is parsed.
                    if (this._data.Tables[0].InnerTable.Columns.Contains("fexchrate"))
                    {
                        string exchname = "";
                        string srcExchname = "";
                        if (this._data.Tables[0].Rows[0]["cexch_name"] != DBNull.Value)
                        {
                            exchname = this._data.Tables[0].Rows[0]["cexch_name"].ToString();
                        }

                        // The source currency is read from the row chosen by SelectRow, which is 0
                        // when no code was given or none matched.
                        if (arg.SourceData[arg.SelectRow]["cexch_name"] != DBNull.Value)
                        {
                            srcExchname = arg.SourceData[arg.SelectRow]["cexch_name"].ToString();
                        }

                        if (exchname == srcExchname)
                        {
                            if (this._data.Tables[0].Rows[0]["fexchrate"] != DBNull.Value &&
                              this._data.Tables[0].Rows[0]["fexchrate"].ToString() != string.Empty)
                            {
                                exchRate = Convert.ToDecimal(this._data.Tables[0].Rows[0]["fexchrate"]);
                            }
                        }
                        else
                        {
                            this._data.Tables[0].Rows[0]["cexch_name"] = srcExchname;
                            this.SetExchItemsToReferVoucher(this._data.Tables[0], srcExchname);
                            // decimal.Parse throws FormatException if fexchrate is still empty
                            // after the currency items are set. That error is handled by the
                            // general catch with the GeneralFail key.
                            exchRate = decimal.Parse(_data.Tables[0].Rows[0]["fexchrate"].ToString());
                        }
                        if (this._data.Tables[0].Rows[0]["bcal"] != DBNull.Value &&
                           this._data.Tables[0].Rows[0]["bcal"].ToString() != string.Empty)
                        {
                            bcal = Convert.ToBoolean(this._data.Tables[0].Rows[0]["bcal"]);
                        }
                    }
                    SelsaRo.U8.EX.Common.LogInfo.Log("ReferVoucher:Client.GetExchRateEnd" + DateTime.Now);
                    refer.ReferVoucher(exchRate, bcal, bcalParamenter);

                    // GetVoucherCodeField is called twice. The refer's voucher code goes into the
                    // header only when it returns a non-blank column name.
                    if (this.GetVoucherCodeField(SourceObjectID, DestObjectID).Trim() != string.Empty)
                    {
                        this._data.Tables[GetHeaderTableName()].Rows[0][this.GetVoucherCodeField(SourceObjectID, DestObjectID)] = refer.GetVoucherCode();
                    }

                    SelsaRo.U8.EX.Common.LogInfo.Log("ReferVoucher:Client.AfterReferStart" + DateTime.Now);

                    this.AfterRefer(SourceObjectID, DestObjectID, arg.sourceId);

                    SelsaRo.U8.EX.Common.LogInfo.Log("ReferVoucher:Client.AfterReferEnd" + DateTime.Now);
                }
                finally
                {
                    // Inner events and controller events are reattached in finally, so a failing
                    // refer does not leave them detached.
                    _data.BindInnerEvents();
                    this.BindingEvents();
                }
            
                // Price recalculation and the statistic totals run after events are back.
                // AcceptChangeCells comes after both, so it also covers the values they set.
                ReCaculatePrice(this.task, arg.SourceData);
                this.CalculateStatisticMoney();
                this._data.AcceptChangeCells();

                SetDataToResult(_data);

                TaskResult.Add("VOUCHERCODE", refer.GetVoucherCode());

                recorder.Record();
                return "OK";
            }

            catch (UFBizException bizExc)
            {
                Undo();
                SetErrorToTaskResult(bizExc);
                return "OK";
            }
            catch (ApplicationException appe)
            {
                Undo();
                HandleAppException(appe, "SelsaRo.U8.EX.Invoice.GeneralFail");
                return "OK";
            }
            catch (Exception e)
            {
                Undo();
                HandleException(e, "SelsaRo.U8.EX.Invoice.GeneralFail");
                return "OK";
            }
            finally
            {
                // Restoring the flag here means a FillHeader request never carries over into later
                // refers, whether this task succeeded or failed.
                m_bFillHeader = true;
            }
        }
        #endregion

        #region FillRowFromRefer

        ///<summary>
        ///FillRowFromRefer(从参照得到单行数据)
        ///<para>
        ///输入节点:1:SourceObjectID;	类型:string;	必须输入。		
        ///输入节点:2:DestObjectID;	类型:string;	必须输入。		
        ///输入节点:3:RowIndex;	类型:int;	必须输入。		
        ///输出节点:无
        ///</para>
        ///</summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("FillRowFromRefer")]
        public virtual string FillRowFromRefer()
        {
            try
            {
                string SourceObjectID = task.GetProperty("SourceObjectID").ToString();
                string DestObjectID = task.GetProperty("DestObjectID").ToString();
                // RowIndex selects the destination row by position in the detail table's Rows
                // collection, through GetReferRowArgs.
                int rowIndex = Convert.ToInt32(task.GetProperty("RowIndex"));


                ReferRowArgs arg = GetReferRowArgs(SourceObjectID, DestObjectID, rowIndex, this.task);

                ReferVoucherService refer = new ReferVoucherService(arg);

                this.BeforeRowRefer(SourceObjectID, DestObjectID);

                // The row refer runs with events attached, unlike FillVoucherFromRefer, and none
                // of this method's catch blocks calls Undo.
                refer.ReferRow();
                this.AfterRowRefer(SourceObjectID, DestObjectID, arg.sourceId);


                SetDataToResult(_data);

                _data.AcceptChangeCells();

                recorder.Record();

                return "OK";
            }
            catch (UFBizException bizExc)
            {
                SetErrorToTaskResult(bizExc);
                return "OK";
            }
            catch (ApplicationException appe)
            {
                HandleAppException(appe, "SelsaRo.U8.EX.Invoice.GeneralFail");
                return "OK";
            }
            catch (Exception e)
            {
                HandleException(e, "SelsaRo.U8.EX.Invoice.GeneralFail");
                return "OK";
            }

        }

        #endregion

        #region 标记ReferenceMark

        ///<summary>
        ///ReferenceMark 标记参照生成
        ///<para>
        ///输入节点:无		
        ///输出节点:1:无
        ///</para>
        ///</summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("ReferenceMark")]
        public virtual string ReferenceMark()
        {


            try
            {
                // The task's login and field info drive an EXReferenceWrapper over the current
                // data. ExMultiReturnReference takes info by ref, so the Section used afterwards
                // is the one the wrapper leaves in it.
                clsLogin login = task.GetProperty("LOGIN")as clsLogin;
                FieldInfo info = task.GetProperty("FIELDINFO") as FieldInfo;


                Refer = new EXReferenceWrapper(login, _data);
                Refer.ExMultiReturnReference(ref info);


                // Added rows are stamped first. Every row in the section is then renumbered in
                // view order and accepted, and the view is sorted by irowno before conversion.
                this.AfterMarkReferOperation(_data.Tables[info.Section]);

                //输出之前需要重新排序
                this.ReCalucateMarkRowNum(_data.Tables[info.Section]);
                _data.Tables[info.Section].AcceptChangedCells();
                _data.Tables[info.Section].PrimaryView.Sort = "irowno";
                string XMLDS = ConvertDataForDisplay(_data.Tables[info.Section]);

                XmlDocument xdoc = new XmlDocument();
                // The XML is loaded only as a check. A malformed string throws XmlException and is
                // reported with the ReferFail key instead of being returned as MARKXML.
                xdoc.LoadXml(XMLDS);                                
                this.TaskResult.Add("MARKXML", XMLDS);

                return "OK";
            }
            catch (ApplicationException appae)
            {
                // This task has no UFBizException branch of its own and never calls Undo. Errors
                // are logged and wrapped with the ReferFail key.
                WriteErrorLog(appae);
                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Mark.ReferFail", appae));
                return "OK";
            }
            catch (Exception e)
            {
                WriteFatalLog(e);

                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Mark.ReferFail", e));
                return "OK";
    }
        }

        #region AddFaceMarkDetail
        ///<summary>
        ///AddFaceMarkDetail(表头唛头/包装信息_增加新行)
        ///输入节点:无
        ///输出节点:无
        ///</summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("AddFaceMarkDetail")]
        public string AddFaceMarkDetail()
        {


            try
            {
                if (task.Contains("nRow"))
                {
                    int nRow = Convert.ToInt32(((NamedValue)task)["nRow"]);
                }
                IMarkBF bf = CreateMarkBF();

                // The facade adds the row through _dataSet while events stay attached. Only the
                // FaceMark table is notified.
                bf.AddFaceMarkDetail(ref _dataSet);

                NotifyCellChange(_data.Tables["FaceMark"]);

                recorder.Record();
                return "OK";

            }
            catch (UFBizException exc)
            {
                Undo();
                SetErrorToTaskResult(exc);
                return "OK";
            }
            catch (ApplicationException ae)
            {
                Undo();
                WriteErrorLog(ae);
                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.FaceMark.AddDetailFail", ae));
                return "OK";
            }
            catch (Exception e)
            {
                Undo();
                WriteFatalLog(e);

                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.FaceMark.AddDetailFail", e));
                return "OK";
            }

        }
        #endregion

        #region AddSideMarkDetail
        ///<summary>
        ///AddSideMarkDetail(侧唛_增加新行)
        ///输入节点:无
        ///输出节点:无
        ///</summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("AddSideMarkDetail")]
        public string AddSideMarkDetail()
        {


            try
            {
                IMarkBF bf = CreateMarkBF();

                // Same pattern as AddFaceMarkDetail, applied to the SideMark table.
                bf.AddSideMarkDetail(ref _dataSet);

                NotifyCellChange(_data.Tables["SideMark"]);

                recorder.Record();
                return "OK";

            }
            catch (UFBizException exc)
            {
                Undo();
                SetErrorToTaskResult(exc);
                return "OK";
            }
            catch (ApplicationException ae)
            {
                Undo();
                WriteErrorLog(ae);
                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.SideMark.AddDetailFail", ae));
                return "OK";
            }
            catch (Exception e)
            {
                Undo();
                WriteFatalLog(e);

                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.SideMark.AddDetailFail", e));
                return "OK";
            }

        }
        #endregion

        #region FaceMarkPropertyChanged

        ///<summary>
        ///FaceMarkPropertyChanged
        ///<para>
        ///输入节点:1:column;	类型:字符;	必须输入。		
        ///输入节点:2:newvalue;	类型:字符;	必须输入。		
        ///异常报给FIELDINFOERROR		
        ///输出节点:无
        ///</para>
        ///</summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("FaceMarkPropertyChanged")]
        public virtual string FaceMarkPropertyChanged()
        {


            try
            {
                FieldInfo info = ((NamedValue)task)["FIELDINFO"] as FieldInfo;

                // The value goes to the section and row named in FIELDINFO. The notification then
                // covers the FaceMark table.
                SelsaRo.U8.EX.Common.ConvertItemData.SetValue(_data.Tables[info.Section], info.Row, info.FieldName, info.FieldValue);

                NotifyCellChange(_data.Tables["FaceMark"]);

                recorder.Record();
                return "OK";
            }
            catch (ApplicationException appe)
            {
                Undo();
                HandleAppException(appe, "SelsaRo.U8.EX.FaceMark.PropertyChangedFail");
                return "OK";
            }
            catch (Exception e)
            {
                Undo();
                HandleException(e, "SelsaRo.U8.EX.FaceMark.PropertyChangedFail");
                return "OK";
            }
        }
        #endregion

        #region SideMarkPropertyChanged
        ///<summary>
        ///SideMarkPropertyChanged
        ///<para>
        ///输入节点:1:column;	类型:字符;	必须输入。		
        ///输入节点:2:newvalue;	类型:字符;	必须输入。		
        ///异常报给FIELDINFOERROR		
        ///输出节点:无
        ///</para>
        ///</summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("SideMarkPropertyChanged")]
        public virtual string SideMarkPropertyChanged()
        {


            try
            {
                FieldInfo info = ((NamedValue)task)["FIELDINFO"] as FieldInfo;

                SelsaRo.U8.EX.Common.ConvertItemData.SetValue(_data.Tables[info.Section], info.Row, info.FieldName, info.FieldValue);

                NotifyCellChange(_data.Tables["SideMark"]);

                recorder.Record();
                return "OK";
            }
            catch (ApplicationException appe)
            {
                Undo();
                HandleAppException(appe, "SelsaRo.U8.EX.SideMark.PropertyChangedFail");
                return "OK";
            }
            catch (Exception e)
            {
                Undo();
                HandleException(e, "SelsaRo.U8.EX.SideMark.PropertyChangedFail");
                return "OK";
            }
        }
        #endregion

        #region RemoveFaceMarkDetail
        ///<summary>
        ///RemoveFaceMarkDetail(删除行)
        ///<para>
        ///输入节点:1:Row;	类型:int;	必须输入。		
        ///输出节点:无
        ///</para>
        ///</summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("RemoveFaceMarkDetail")]
        public string RemoveFaceMarkDetail()
        {


            try
            {
                // ROW is unboxed with (int), so it must arrive as a boxed Int32. Anything else
                // throws InvalidCastException, reported with the FaceMark RemoveDetailFail key.
                int rowpos = (int)this.task.GetProperty("ROW");

                IMarkBF bf = CreateMarkBF();

                bf.RemoveFaceMarkDetail(ref _dataSet, rowpos);

                NotifyCellChange(_data.Tables["FaceMark"]);

                recorder.Record();
                return "OK";
            }
            catch (UFBizException bizEX)
            {
                Undo();
                SetErrorToTaskResult(bizEX);
                return "OK";
            }
            catch (ApplicationException appe)
            {
                Undo();
                WriteErrorLog(appe);
                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.FaceMark.RemoveDetailFail", appe));
                return "OK";
            }
            catch (Exception e)
            {
                Undo();
                WriteFatalLog(e);

                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.FaceMark.RemoveDetailFail", e));
                return "OK";
            }

        }
        #endregion

        #region RemoveSideMarkDetail
        ///<summary>
        ///RemoveSideMarkDetail(删除唛头)
        ///<para>
        ///输入节点:1:Row;	类型:int;	必须输入。		
        ///输出节点:无
        ///</para>
        ///</summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("RemoveSideMarkDetail")]
        public string RemoveSideMarkDetail()
        {


            try
            {
                // Same Int32 requirement for ROW as in RemoveFaceMarkDetail, here with the
                // SideMark error key.
                int rowpos = (int)this.task.GetProperty("ROW");

                IMarkBF bf = CreateMarkBF();

                bf.RemoveSideMarkDetail(ref _dataSet, rowpos);

                NotifyCellChange(_data.Tables["SideMark"]);

                recorder.Record();
                return "OK";
            }
            catch (UFBizException bizEX)
            {
                Undo();
                SetErrorToTaskResult(bizEX);
                return "OK";
            }
            catch (ApplicationException appe)
            {
                Undo();
                WriteErrorLog(appe);
                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.SideMark.RemoveDetailFail", appe));
                return "OK";
            }
            catch (Exception e)
            {
                Undo();
                WriteFatalLog(e);

                SetErrorToTaskResult(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.SideMark.RemoveDetailFail", e));
                return "OK";
            }
        }



        #endregion

        /// <summary>
        /// 进行标记单据参照后的操作
        /// </summary>
        /// <param name="table">对应的物理表信息</param>
        protected virtual void AfterMarkReferOperation(UFDataTable table)
        {
            // Only rows in the Added state are changed. Each gets autoid -1, a new guid, the
            // voucher's object ID as cvouchtype, version 1 and the header id when one is set.
            // bface is true when the table is named FaceMark and false otherwise.
            foreach (UFDataRow row in table.Rows)
            {
                if (row.RowState != UFDataRowState.Unchanged && row.RowState != UFDataRowState.Deleted
                    && row.RowState == UFDataRowState.Added)
                {
                    row["autoid"] = -1;
                    row["guid"] = System.Guid.NewGuid().ToString();
                    row["cvouchtype"] = GetObjectID();
                    row["iversion"] = 1;
                    if (_data.Tables[GetHeaderTableName()].Rows[0]["id"] != DBNull.Value)
                    {
                        // The header id is unboxed as Int32, so it must be stored as that type.
                        row["id"] = (int)_data.Tables[GetHeaderTableName()].Rows[0]["id"];
                    }
                    //设置前台相对应的bface值
                    row["bface"] = table.TableName == "FaceMark" ? true : false;
                }
            }
        }


        /// <summary>
        ///重新计算行号
        /// </summary>
        /// <param name="table">对应的物理表信息</param>
        protected void ReCalucateMarkRowNum(UFDataTable table)
        {
            //重新设置行号，与次序统一
            for (int rowNo = 0; rowNo < table.PrimaryView.Count; ++rowNo)
            {
                // Numbers follow the PrimaryView order starting at 1. For example, three visible
                // rows get 1, 2 and 3 whatever their old irowno was.
                UFDataRowView dvRow = table.PrimaryView[rowNo];
                dvRow["irowno"] = rowNo + 1;
            }
        }



        protected void DeleteAllTableRow(UFDataTable dt)
        {
            if (dt != null)
            {
                // The loop always deletes index 0 and relies on each Delete removing the row from
                // PrimaryView, since the count must drop for the loop to end. A null table is
                // skipped.
                while (dt.PrimaryView.Count > 0)
                {
                    dt.PrimaryView[0].Delete();
                }
            }
        }

        /// <summary>
        /// 获得参照的参数获得
        /// </summary>
        /// <param name="task">任务</param>
        /// <param name="SourceObjectID">参照来源</param>
        /// <param name="DestObjectID">参照去向</param>      
        /// <returns>引用单据参照参数</returns>
        protected virtual ReferVoucherArgs GetReferVoucherArgs(string SourceObjectID, string DestObjectID, Task task)
        {
            // Building the args also clears destination rows in _data, so calling this method
            // changes the voucher, not just the returned object.
            ReferVoucherArgs arg = new ReferVoucherArgs();

            //参照的数据源
            arg.SourceData = GetSourceData();

            arg.DestDetailData = _data.Tables[this.GetDetailTablename()];

            //目的体表信息
            if (!((SourceObjectID.Trim().ToLower() == "ex22" || SourceObjectID.Trim().ToLower() == "ex23")
                       && (DestObjectID.Trim().ToLower() == "ex28detail" || DestObjectID.Trim().ToLower() == "ex24" || DestObjectID.Trim().ToLower() == "ex23")))
            {
                // Detail rows are kept only when the source is ex22 or ex23 and the destination is
                // ex28detail, ex24 or ex23, after trimming and lower-casing. Every other pair
                // starts from an empty detail table. Example: ex22 to ex24 keeps existing rows,
                // while ex25 to ex24 deletes them.
                DeleteAllTableRow(this._data.Tables[this.GetDetailTablename()]);
            }

            if (SourceObjectID.ToLower() == "ex23" && DestObjectID.ToLower() == "ex25" 
                ||  SourceObjectID.ToLower() == "ex24" && DestObjectID.ToLower() == "ex25")
            {
                // Face and side mark rows are cleared for ex23 or ex24 into ex25; && binds tighter
                // than ||, so each pair is tested as a whole.
                DeleteAllTableRow(this._data.Tables["FaceMark"]);
                DeleteAllTableRow(this._data.Tables["SideMark"]);
            }
            //目的头信息
            arg.DestHeaderData = this._data.Tables[this.GetHeaderTableName()];

            //如果是手工指定表体参照列，则从task中得到参照列信息
            arg.DetailFields = GetDetailReferFields(SourceObjectID, DestObjectID, task);

            //如果不是手工指定表体参照列，则直接去生成映射
            if (arg.DetailFields == null || arg.DetailFields.OuterXml == string.Empty)
            {
                // A non-empty detail field XML takes priority over the mapping. The base
                // GetDetailReferFields returns a new XmlDocument whose OuterXml is empty, so by
                // default the generated mapping is used.
                arg.DetailFieldMapping = GetDetailGenerateFields(SourceObjectID, DestObjectID, task);
            }
            //如果是手工指定表头参照列，则从task中得到参照列信息
            arg.HeaderFields = GetHeaderReferFields(SourceObjectID, DestObjectID);
            //如果不是手工指定表头参照列，则直接去生成映射
            if (arg.HeaderFields == null || arg.HeaderFields.OuterXml == string.Empty)
            {
                // When FillVoucherFromRefer saw a FillHeader entry, an empty mapping is used, so
                // no header field is copied from the source.
                if (m_bFillHeader == false)
                {
                    arg.HeaderFieldsMapping = new System.Collections.Hashtable();
                }
                else
                {
                    arg.HeaderFieldsMapping = GetHeaderGenerateFields(SourceObjectID, DestObjectID);
                }
            }
            //如果task中 有code这个字段，则做VoucherCode的匹配，否则，选中grid中的缺省行
            if (this.task.Contains("Code"))
            {
                // With a Code entry, the selected source row is the first one whose code column
                // matches. Without one, GetSelectRowNumber returns 0.
                arg.SelectRow = GetSelectRowNumber(arg.SourceData, SourceObjectID, this.task.GetProperty("Code").ToString());
            }
            else
            {
                arg.SelectRow = GetSelectRowNumber(arg.SourceData, SourceObjectID, string.Empty);
            }
            arg.Seperator = GetSeperator();

            // VoucherCode receives the name of the source's code column, not a code value.
            arg.VoucherCode = GetSourceCodeField(SourceObjectID);

            return arg;
        }

        /// <summary>
        /// 参照取单行数据
        /// </summary>
        /// <param name="SourceObjectID">参照来源</param>
        /// <param name="DestObjectID">参照去向</param>
        /// <returns>引用单据参照参数</returns>
        protected virtual ReferRowArgs GetReferRowArgs(string SourceObjectID, string DestObjectID, int index, Task task)
        {
            // Always takes the first row of the source view. index addresses the detail table's
            // Rows collection and is 0-based.
            ReferRowArgs arg = new ReferRowArgs();

            //参照的数据源
            arg.SourceRow = GetSourceData()[0];
            //目的体表信息
            arg.DestRow = _data.Tables[this.GetDetailTablename()].Rows[index];

            arg.DetailFieldMapping = GetDetailGenerateFields(SourceObjectID, DestObjectID, task);

            return arg;
        }


        /// <summary>
        /// 根据来源单据，获得单据编号栏位
        /// </summary>
        /// <param name="SourceObjectID">引用来源单据</param>
        protected virtual string GetSourceCodeField(string SourceObjectID)
        {
            // The comparison ignores case. Only EX25 uses cunconsignmentcode; every other source
            // uses ccode.
            if (SourceObjectID.ToUpper() == "EX25")
            {
                return "cunconsignmentcode";
            }
            else
            {
                return "ccode";

            }
        }

        /// <summary>
        /// 得到表体的映射，不引用xml文件的情况下,和GetRerferFields二选一的执行
        /// </summary>
        /// <param name="SourceObjectID">参照来源</param>
        /// <param name="DestObjectID">参照去向</param>
        /// <returns>产品系统指定参照映射字符串</returns> 
        protected virtual Hashtable GetDetailGenerateFields(string SourceObjectID, string DestObjectID, Task task)
        {
            // Default empty mapping, used whenever the detail field XML is empty.
            return new Hashtable();
        }

        /// <summary>
        /// 得到表体的参照列，客户端手工指定的参照列，和GetReferFieldMapping二选一执行
        /// </summary>
        /// <param name="SourceObjectID">参照来源</param>
        /// <param name="DestObjectID">参照去向</param>
        /// <returns>是系统指定参照列XML字符串</returns> 
        protected virtual System.Xml.XmlDocument GetDetailReferFields(string SourceObjectID, string DestObjectID, Task task)
        {
            return new System.Xml.XmlDocument();
        }

        /// <summary>
        /// 得到表头的映射，不引用xml文件的情况下,和GetRerferFields二选一的执行
        /// </summary>
        /// <param name="SourceObjectID">参照来源</param>
        /// <param name="DestObjectID">参照去向</param>
        /// <returns>产品系统指定参照映射</returns> 
        protected virtual System.Collections.Hashtable GetHeaderGenerateFields(string SourceObjectID, string DestObjectID)
        {
            return new System.Collections.Hashtable();
        }

        /// <summary>
        /// 得到表头的参照列，客户端手工指定的参照列，和GetReferFieldMapping二选一执行
        /// </summary>
        /// <param name="SourceObjectID">参照来源</param>
        /// <param name="DestObjectID">参照去向</param>
        /// <returns>自定义的参照列</returns> 
        protected virtual System.Xml.XmlDocument GetHeaderReferFields(string SourceObjectID, string DestObjectID)
        {
            return new System.Xml.XmlDocument();
        }

        /// <summary>
        /// 得到默认的利润计算器
        /// </summary>
        /// <returns></returns>
        protected virtual ProfitHandler GetProfitHandler()
        {
            return null;
        }



        /// <summary>
        /// 从数据集中查找符折指定单号的选中的数据行号
        /// </summary>
        /// <param name="dv">意见与当前数据集合视图</param>
        ///<param name="sourceobjectid">引用来源代码</param>
        /// <param name="Code">指定的单号</param>
        /// <returns>指定单号在grid中的第几行</returns>
        protected virtual int GetSelectRowNumber(UFDataView dv, string sourceobjectid, string Code)
        {
            // Returns the index of the first source row whose code equals Code exactly. The code
            // column is cunconsignmentcode for EX25, ccreditcode for EX28 and ccode otherwise.
            // Example: Code "A2" over rows "A1", "A2" gives 1. An empty Code or no match gives 0,
            // so the first row is chosen.
            if (Code != string.Empty)
            {
                string strCode = string.Empty;
                if (sourceobjectid.ToUpper() == "EX25")
                {
                    strCode = "cunconsignmentcode";
                }
                else if (sourceobjectid.ToUpper() == "EX28")
                {
                    strCode = "ccreditcode";
                }
                else
                {
                    strCode = "ccode";
                }
                for (int i = 0; i < dv.Count; ++i)
                {
                    if (Code == dv[i][strCode].ToString())
                    {
                        return i;
                    }
                }
            }
            return 0;
        }


        /// <summary>
        /// 得到分隔符
        /// </summary>
        protected virtual string GetSeperator()
        {

            // The separator comes from the system options of the current login context.
            return SelsaRo.U8.EX.Framework.SystemInfo.SystemOption.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).cSeparator;
        }

        /// <summary>
        /// 获得的数据源
        /// </summary>
        protected virtual UFDataView GetSourceData()
        {

            if (task.Contains("SOURCEDATA"))
            {
                // The as cast gives null if SOURCEDATA holds another type. Only a missing entry
                // raises the GeneralFail business error.
                return task.GetProperty("SOURCEDATA") as UFDataView;
            }
            else
            {
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Invoice.GeneralFail");
            }
        }

        protected void SetHeaderData(FieldInfo field)
        {
            // Writes to row 0 of the table named literally QuotationHeader, whatever
            // GetHeaderTableName returns.
            _data.Tables["QuotationHeader"].Rows[0][field.FieldName] = field.FieldValue;
        }

        protected void SetDetailData(FieldInfo field)
        {
            // field.Row is 1-based here, so Row 1 writes Rows[0].
            _data.Tables[this.GetDetailTablename()].Rows[field.Row - 1][field.FieldName] = field.FieldValue;
        }
        #endregion


        /// <summary>
        /// 做指定单据指定单据体栏位的回显，触发对数字栏位阻值的检查
        /// </summary>
        private void DetailPropertyCellCheck(string strFieldName, int row, string strSection, object newValue)
        {
                     
            // Builds detail-change args from explicit values and runs the DetailPropertyChanged
            // hook. This lets SetPTODatas reach the subclass's detail handling without a task.
            SelsaRo.U8.EX.Common.Args.DetailPropertyChangedArgs info1  = new SelsaRo.U8.EX.Common.Args.DetailPropertyChangedArgs(strFieldName, row, strSection, newValue, this._data);
            DetailPropertyChanged(info1);

        }

        ///<summary>
        ///获得ATOConfig数据
        ///<para>
        ///输入节点:1:row   当前行号		
        ///输入节点:2:无			
        ///输出节点:无			
        ///输出节点:3:obj  当前的零售单的数据
        ///</para>
        ///</summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("GetATOConfig")]
        public string GetATOConfig()
        {

            try
            {
                // The incoming row is 1-based and is decremented before indexing PrimaryView, so
                // row 3 reads PrimaryView[2]. An out-of-range row throws and is reported with the
                // UnknownErr key.
                int rowno = System.Convert.ToInt32(task.GetProperty("row").ToString());
                rowno--;

                // With no data loaded, or a DBNull catoconfig_state_ cell, the result is an empty
                // string.
                if (_data != null && this._data.Tables[this.GetDetailTablename()].PrimaryView[rowno]["catoconfig_state_"] != DBNull.Value)
                {
                    TaskResult.Add("atoconfigxml", this._data.Tables[this.GetDetailTablename()].PrimaryView[rowno]["catoconfig_state_"].ToString());
                }
                else
                {
                    TaskResult.Add("atoconfigxml", "");
                }
                return "OK";
            }
            catch (UFBizException bizExc)
            {

                SetErrorToTaskResult(bizExc);
                return "OK";
            }
            catch (ApplicationException appe)
            {

                HandleAppException(appe, "SelsaRo.U8.EX.Common.UnknownErr");
                return "OK";
            }
            catch (Exception e)
            {

                HandleException(e, "SelsaRo.U8.EX.Common.UnknownErr");
                return "OK";
            }
        }

        /// <summary>
        /// ATO生产指令参照新增某多行处理
        /// </summary>
        /// <param name="rowCount">行数</param>
        protected void ReferAddDAlletail(int rowCount)
        {
            // Called by SetPTODatas. It uses the same add-and-clone scheme as the handler overload
            // but does not call AcceptChangedCells on the template.
            SelsaRo.U8.EX.Common.LogInfo.Log("ReferAddDetail Event");
            ICommonVoucherBF bf = this.CreateBF() as ICommonVoucherBF;
            this.UnBindingEvents();
            _data.UnBindInnerEvents();

            int lRows = bf.AddDetail(ref _dataSet);

            DataRow drTemplate = (_dataSet.Tables[this.GetDetailTablename()].PrimaryView[lRows].Row.InnerRow) as DataRow;

            string guidColumnName = "guids";
            //特殊处理 行号
            string rownoColumn = string.Empty;
            int lastRowNo = 1;
            // irowno is the default, so numbering continues for every object ID. The switch only
            // swaps the column for ex22, ex24 and ex25.
            rownoColumn = "irowno";
            switch (this.GetObjectID().ToLower())
            {
                case "ex22":
                    rownoColumn = "iquotationrowno";
                    break;
                case "ex23":
                    rownoColumn = "irowno";
                    break;
                case "ex24":
                case "ex25":
                    rownoColumn = "iconsignmentrowno";
                    break;
            }
            if (rownoColumn != string.Empty)
            {
                // The template must carry an integer row number; a DBNull value makes int.Parse
                // throw.
                lastRowNo = int.Parse(drTemplate[rownoColumn].ToString());
            }

            DataTable detailTable = _dataSet.Tables[this.GetDetailTablename()].InnerTable as DataTable;
            for (int i = 0; i < rowCount - 1; ++i)
            {
                DataRow dr = detailTable.NewRow();
                dr.ItemArray = drTemplate.ItemArray;
                dr[guidColumnName] = Guid.NewGuid().ToString();
                if (rownoColumn != string.Empty)
                {
                    dr[rownoColumn] = ++lastRowNo;
                }
                detailTable.Rows.Add(dr);
            }

            // Events are left detached here; SetPTODatas reattaches them right after the call.
            this.UnBindingEvents();
            _data.UnBindInnerEvents();
        }

        ///<summary>
        ///设置ATOConfig数据，ATO属性框选完毕后点确认调用此任务
        ///<para>
        ///输入节点:1:row   当前行号		
        ///输入节点:2:datas	当前的xml数据	
        ///输入节点:3:bptomodel 是否显示生产配置单 	
        ///输入节点:4:ipartid  套件类别ID
        ///输入节点:5:detailsection 表体对应的名称	
        ///输出节点:6:无			
        ///</para>
        ///</summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("SetPTODatas")]
        public string SetPTODatas()
        {

            try
            {
                SelsaRo.U8.EX.Common.LogInfo.Log("SetPTODatasStart" + DateTime.Now.ToString());
                string nppartseqid = task.GetProperty("nppartseqid").ToString();
                string ipartid = task.GetProperty("ipartid").ToString();
                string xmlString = task.GetProperty("datas").ToString();
                int rowno = System.Convert.ToInt32(task.GetProperty("row").ToString());
                string tablename = task.GetProperty("detailsection").ToString();
                // Boolean.Parse accepts only "true" or "false" text, in any case; any other text
                // throws FormatException.
                bool bptomodel = Boolean.Parse(task.GetProperty("bptomodel").ToString());

                //产生XML
                XmlDocument xmldoc = new XmlDocument();
                // The whole XML is lower-cased before loading, so attribute names and the
                // inventory codes read from them are lower-case as well.
                xmldoc.LoadXml(xmlString.ToLower());

                bool bInvControl = SelsaRo.U8.EX.Framework.SystemInfo.SystemOption.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).authControlOpt.bInventoryControl;
                // With inventory data authorisation on, nodes whose code fails the write check on
                // Inventory are removed. The loop runs from the last child backwards so that
                // removing a node does not shift the ones not yet visited.
                if (bInvControl)
                {
                    SelsaRo.U8.EX.Common.LoginService lg = new SelsaRo.U8.EX.Common.LoginService(LoginProductContext.ProductContext.calledContext);
                    for (int i = xmldoc.DocumentElement.ChildNodes.Count - 1; i >= 0; i--)
                    {
                        XmlNode node = xmldoc.DocumentElement.ChildNodes[i];

                        string strwhere = string.Empty;
                        if (bptomodel)
                        {
                            // The code attribute is cinvcode when bptomodel is true and invcode
                            // otherwise. A node missing it throws NullReferenceException here,
                            // which is reported with the GeneralFail key.
                            strwhere = node.Attributes.GetNamedItem("cinvcode").Value;
                        }
                        else
                        {
                            strwhere = node.Attributes.GetNamedItem("invcode").Value;
                        }
                        if (!SelsaRo.U8.EX.Framework.Auth.DataAuthManager.ApplyDataAuth(lg, "Inventory", strwhere, "w"))
                        {
                            xmldoc.DocumentElement.RemoveChild(node);
                        }
                    }
                }

                //料件为空的当前行删除
                if (rowno < this.detailTable.PrimaryView.Count)
                {
                    // The row at the incoming 0-based index is deleted only when its inventory
                    // code is empty, so a blank row is replaced rather than kept.
                    if (this.detailTable.PrimaryView[rowno]["cinvcode"] == DBNull.Value || this.detailTable.PrimaryView[rowno]["cinvcode"].ToString().Trim() == "")
                    {
                        this.detailTable.PrimaryView[rowno].Delete();
                    }
                }


                // rowno now points at the last existing row, and the loop increments it before
                // each node, so the first node fills the first added row. Example: 4 rows and 2
                // nodes fill rows 4 and 5. This relies on the added rows landing at the end of
                // PrimaryView.
                rowno = this.detailTable.PrimaryView.Count - 1;
                // One row is added per remaining node. With no nodes, the facade still adds one
                // row.
                ReferAddDAlletail(xmldoc.DocumentElement.ChildNodes.Count);
                // Events are reattached before any value is written, so the assignments below pass
                // through the normal change handlers.
                _dataSet.BindInnerEvents();
                this.BindingEvents();
                //开始添加或更新节点信息
                UFBizException ex = new UFBizException();

                bool bRefer = true;

                foreach (XmlNode node in xmldoc.DocumentElement.ChildNodes)
                {
                    rowno++;

                    string invcode = string.Empty;
                    if (bptomodel)
                    {
                        invcode = node.Attributes.GetNamedItem("cinvcode").Value;
                    }
                    else
                    {
                        invcode = node.Attributes.GetNamedItem("invcode").Value;
                    }
                    bool bDetailRefer = true;
                    // An empty code skips the inventory assignment, but the quantities and free
                    // items are still written to that row.
                    if (invcode.ToString() != string.Empty)
                    {


                        SelsaRo.U8.EX.Common.ChangedItems.FieldInfo fieldinfo = new SelsaRo.U8.EX.Common.ChangedItems.FieldInfo(tablename, "cinvcode", rowno, invcode);
                        this._currentRow = fieldinfo.Row;

                        // Codes in ReferenceFields go through Reference and then the detail hook.
                        // A business error there marks the row as failed and skips its remaining
                        // fields via continue.
                        if (ReferenceFields.Contains(fieldinfo))
                        {
                            login = ((NamedValue)task)["LOGIN"] as clsLogin;

                            try
                            {
                                base.Reference(this.login, this._data, fieldinfo, 1);
                                this.detailTable.PrimaryView[rowno]["cinvcode"] = invcode;

                                //自动执行回显检查，目前适合用在非表头检查
                                DetailPropertyCellCheck("cinvcode", rowno, tablename, invcode);
                            }
                            catch (UFBizException ufe)
                            {
                                bDetailRefer = false;
                                bRefer = false;
                                continue;
                            }
                        }
                        else
                        {
                            this.detailTable.PrimaryView[rowno]["cinvcode"] = invcode;
                        }
                    }
                    //参照、回显检查失败，其他栏位不用执行
                    if (bDetailRefer)
                    {
                        SelsaRo.U8.EX.Common.LogInfo.Log("PTOConfig:OneRowStart" + DateTime.Now.ToString());
                        //固定与前台一致
                        this.detailTable.PrimaryView[rowno]["ippartseqid"] = nppartseqid;
                        this.detailTable.PrimaryView[rowno]["icusbomid"] = ipartid;

                        if (node.Attributes.GetNamedItem("cqty") != null)
                        {
                            this.detailTable.PrimaryView[rowno]["fquantity"] = node.Attributes.GetNamedItem("cqty").Value;
                        }
                        //这处的修改必须注意，因为更改为BOM的值就是原来套件配置的取值，所以存储的时候为其他模式，想要显示正确，需要在对应模块的MODEL中对于实际取得的是换算的变换 record
                        if (bptomodel)
                        {
                            // fppartqty comes from pqty for PTO models and is fixed at 1
                            // otherwise.
                            if (node.Attributes.GetNamedItem("pqty") != null)
                            {
                                this.detailTable.PrimaryView[rowno]["fppartqty"] = node.Attributes.GetNamedItem("pqty").Value;
                            }
                        }
                        else
                        {
                            this.detailTable.PrimaryView[rowno]["fppartqty"] = 1;
                        }
                        //需对套件的件数进行计算 record
                        try
                        {
                            // The auxiliary quantity, unit and conversion rate are copied only
                            // when the quantity attribute exists. Any exception in this block,
                            // such as a missing auxunitcode attribute, is swallowed, and the
                            // fields set before it stay.
                            if (bptomodel)
                            {
                                if (node.Attributes.GetNamedItem("auxqty") != null)
                                {
                                    this.detailTable.PrimaryView[rowno]["fnum"] = node.Attributes.GetNamedItem("auxqty").Value;
                                    this.detailTable.PrimaryView[rowno]["csacomunitcode"] = node.Attributes.GetNamedItem("auxunitcode").Value;
                                    this.detailTable.PrimaryView[rowno]["csacomunitname"] = node.Attributes.GetNamedItem("auxunitname").Value;
                                    //增加转换率信息
                                    this.detailTable.PrimaryView[rowno]["changerate"] = node.Attributes.GetNamedItem("changerate").Value;
                                }
                            }
                            else
                            {
                                if (node.Attributes.GetNamedItem("auxcqty") != null)
                                {
                                    this.detailTable.PrimaryView[rowno]["fnum"] = node.Attributes.GetNamedItem("auxcqty").Value;
                                    this.detailTable.PrimaryView[rowno]["csacomunitcode"] = node.Attributes.GetNamedItem("auxunitcode").Value;
                                    if (node.Attributes.GetNamedItem("auxunitname") != null)
                                    {
                                        this.detailTable.PrimaryView[rowno]["csacomunitname"] = node.Attributes.GetNamedItem("auxunitname").Value;
                                    }
                                    //增加转换率信息
                                    this.detailTable.PrimaryView[rowno]["changerate"] = node.Attributes.GetNamedItem("changerate").Value;
                                }
                            }
                        }
                        catch { }

                        #region 回写自由项
                        // Free items 1 to 10 are read from cfreeN for PTO models or freeN
                        // otherwise, and are always written to cfreeN.
                        for (int j = 1; j < 11; j++)
                        {
                            if (node.Attributes.GetNamedItem((bptomodel ? "cfree" : "free") + j.ToString()) != null)
                            {
                                if (bptomodel)
                                {
                                    this.detailTable.PrimaryView[rowno]["cfree" + j.ToString()] = node.Attributes.GetNamedItem("cfree" + j.ToString()).Value;
                                }
                                else
                                {
                                    this.detailTable.PrimaryView[rowno]["cfree" + j.ToString()] = node.Attributes.GetNamedItem("free" + j.ToString()).Value;
                                }
                            }
                        }
                        #endregion

                        //指令ATO配置与料件约束自由项不一致处理
                        if (node.Attributes.GetNamedItem("cqty") != null)
                        {
                            // The quantity also goes through the detail hook, after the free items
                            // are in place.
                            this.DetailPropertyCellCheck("fquantity", rowno, tablename, node.Attributes.GetNamedItem("cqty").Value);
                        }
                        SelsaRo.U8.EX.Common.LogInfo.Log("PTOConfig:OneRowEnd" + DateTime.Now.ToString());
                    }                   
                }
                // All failed references collapse into one PTONoExist entry. The data is returned
                // before the error, so the caller receives both.
                if (!bRefer)
                {
                    ex.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.PTONoExist.Detail"));
                }
                this.SetDataToResult(_data);
                if (ex.InnerUFBizExceptions.Count > 0)
                {
                    this.SetErrorToTaskResult(ex);
                }
                return "OK";
            }
            catch (UFBizException bizExc)
            {
                SetErrorToTaskResult(bizExc);
                return "OK";
            }
            catch (ApplicationException appe)
            {
                HandleAppException(appe, "SelsaRo.U8.EX.Invoice.GeneralFail");
                return "OK";
            }
            catch (Exception e)
            {
                HandleException(e, "SelsaRo.U8.EX.Invoice.GeneralFail");
                return "OK";
            }
        }

        ///<summary>
        ///新增指定料件
        ///</summary>
        private int AddOneDetail()
        {
            // Returns the index of a detail row added through the facade while events are
            // detached, or -1 when the facade raises a business error. Other exceptions propagate
            // to the caller.
            try
            {
                ICommonVoucherBF bf = GetCommonVoucherBF();                
                this.UnBindingEvents();
                int row = this._currentRow;
                try
                {
                    row = bf.AddDetail(ref _dataSet);
                }
                finally
                {
                    this.BindingEvents();
                }
                return row;
            }
            catch (UFBizException bizEx1)
            {
                return -1;
            }

        }
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
