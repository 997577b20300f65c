/*
 * Two query data providers for a shop-floor module. FC01007 collects routing filter values from
 * string setters into fixed-size arrays and packs them into a Hashtable when `_LoadData` runs. It
 * then retrieves a routing list and records, per row, the `PRoutingId` of each selected row in
 * `__SelectedRouting`. `Delete` and `BatchChangeStatus` send that array to batch operations,
 * attach a text description to each returned id, and push the outcome as a message. FC03007 builds
 * a Hashtable of item-attribute flags and an item code range, then loads parts with no routing. In
 * FC01007, `_LoadData` must run with a non-null result before row selection or batch calls, since
 * the selection arrays are sized there.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using DisplayEnum = SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.WELNOREN.Exceptions;


namespace SelsaRo.U8.SF.UIP {
    #region UIP FC01007
    public class FC01007 : DPQuery, IBatchLinkedDP
    {
        /// <summary>
        /// Result of the last `_LoadData`. Its rows share indexes with `__select`, `__sucess` and
        /// `__SelectedRouting`, and `__GetRoutingItemDesc` looks rows up in it by `PRoutingId`.
        /// </summary>
        DataSet __ds;
        /// <summary>
        /// 选择的bool集合
        /// </summary>
        bool[] __select;
        /// <summary>
        /// 成功的bool集合
        /// </summary>
        bool[] __sucess;
        /// <summary>
        /// Handed out by the `DataSet` overload of `GetCheckError` and reset to null there and in
        /// `_LoadData`, so it can be read only once per load.
        /// </summary>
        DataSet __errDs;
        /// <summary>
        /// Created on the first `__getcondition` call. It stores references to the filter arrays
        /// below, so element changes made by setters are seen without rebuilding it.
        /// </summary>
        Hashtable __condition;
        /// <summary>
        /// Rows here are counted by the `object[]` overload of `GetCheckError`, which uses the
        /// table name as a resource key. It is cleared on each load and after each report.
        /// </summary>
        DataTable __data = new DataTable();
        /// <summary>
        /// One slot per row: the row's `PRoutingId` when the row is selected, 0 when not. The batch
        /// calls receive the whole array, zeros included. It is null until a load returns data.
        /// </summary>
        int[] __SelectedRouting;
        /// <summary>
        /// Slot 0 is the start bound and slot 1 the end bound; both start as empty strings.
        /// </summary>
        string[] __invCode = new string[2];
        /// <summary>
        /// Ten start free-item values, indexed 0 to 9, written by `SPartFree_1`..`SPartFree_10` and
        /// by the 1-based `SetSInvFreeProperty`.
        /// </summary>
        string[] __sinvFree ={ "", "", "", "", "", "", "", "", "", ""};
        string[] __einvFree = { "", "", "", "", "", "", "", "", "", "" };
        /// <summary>
        /// Routing type pair sent as "RType", defaulting to {1, 2}. `RountingSelect` sets one slot
        /// to 0 to leave that type out.
        /// </summary>
        int[] __rType = new int[2];
        /// <summary>
        /// A value of -1 marks a missing version bound. It is set by the constructor and when
        /// `SVersion` or `EVersion` receives an empty string.
        /// </summary>
        int[] __version = new int[2];
        /// <summary>
        /// Defaults to the range 1900-01-01 through 2099-12-31, so an unset date bound spans that
        /// whole period.
        /// </summary>
        DateTime[] __effDate = new DateTime[2];
        string[] __identCode = new string[2];
        /// <summary>
        /// Three state slots filled by `StatusNA`, `StatusOP` and `StatusCL`. Each holds its enum
        /// value when its flag is on, or 0 when off.
        /// </summary>
        int[] __status = new int[3];

        /// <summary>
        /// Becomes 0 when `RountingSelect` receives an empty string.
        /// </summary>
        U8.WELNOREN.Common.EnumRoutingRange __rountingSelect;
        /// <summary>
        /// Only the OP flag starts true, matching the non-zero default that the constructor puts in
        /// `__status[1]`.
        /// </summary>
        bool __statusNA = false,__statusOP = true,__statusCL = false;
        bool __selectAll;

        /// <summary>
        /// Sets the defaults that a query uses when no setter is called: empty codes, version -1,
        /// both routing types, the widest date range, and only the status slot at index 1 non-zero.
        /// </summary>
        public FC01007():base("SFC")
        {
            // 初始化
            for (int i = 0; i < 2; i++)
            {
                __invCode[i] = string.Empty;
                __identCode[i] = string.Empty;
                __version[i] = -1;
            }
            __rType[0] = 1;
            __rType[1] = 2;
            // The fixed literal gives the lower date bound; the empty-string branch of
            // `SVersionEffDate` restores the same value.
            __effDate[0] = Convert.ToDateTime("1900-01-01");
            __effDate[1] = Convert.ToDateTime("2099-12-31");
            __status[0] = 0;
            __status[1] = 3;
            __status[2] = 0;
        }

        /// <summary>
        /// set方法: 起始物料编码
        /// </summary>
        public string SPartCode
        {
            set { __invCode[0] = value; }
        }

        /// <summary>
        /// set方法: 结束物料编码
        /// </summary>
        public string EPartCode
        {
            set { __invCode[1] = value; }
        }

        /// <summary>
        /// set方法: 起始自定义项
        /// </summary>
        public string SPartFree_1
        {
            set { __sinvFree[0] = (value); }
        }
        public string SPartFree_2
        {
            set { __sinvFree[1] = (value); }
        }
        public string SPartFree_3
        {
            set { __sinvFree[2] = (value); }
        }
        public string SPartFree_4
        {
            set { __sinvFree[3] = (value); }
        }
        public string SPartFree_5
        {
            set { __sinvFree[4] = (value); }
        }
        public string SPartFree_6
        {
            set { __sinvFree[5] = (value); }
        }
        public string SPartFree_7
        {
            set { __sinvFree[6] = (value); }
        }
        public string SPartFree_8
        {
            set { __sinvFree[7] = (value); }
        }
        public string SPartFree_9
        {
            set { __sinvFree[8] = (value); }
        }
        public string SPartFree_10
        {
            set { __sinvFree[9] = (value); }
        }

        /// <summary>
        /// set方法: 结束自定义项
        /// </summary>
        public string EPartFree_1
        {
            set { __einvFree[0] = (value); }
        }
        public string EPartFree_2
        {
            set { __einvFree[1] = (value); }
        }
        public string EPartFree_3
        {
            set { __einvFree[2] = (value); }
        }
        public string EPartFree_4
        {
            set { __einvFree[3] = (value); }
        }
        public string EPartFree_5
        {
            set { __einvFree[4] = (value); }
        }
        public string EPartFree_6
        {
            set { __einvFree[5] = (value); }
        }
        public string EPartFree_7
        {
            set { __einvFree[6] = (value); }
        }
        public string EPartFree_8
        {
            set { __einvFree[7] = (value); }
        }
        public string EPartFree_9
        {
            set { __einvFree[8] = (value); }
        }
        public string EPartFree_10
        {
            set { __einvFree[9] = (value); }
        }

        /// <summary>
        /// Replaces the whole array instead of copying into it, so later `SPartFree_n` setters
        /// write into the caller's array. `__getcondition` picks up the new reference on the next
        /// load.
        /// </summary>
        [Obsolete]
        public void SetSPartId(string invCode, string[] freeItem)
        {
            __sinvFree = freeItem;
            __invCode[0] = invCode;
        }

        [Obsolete]
        public void SetEPartId(string invCode, string[] freeItem)
        {
            // Same as `SetSPartId`, but for the end bound: the array reference itself is replaced.
            __einvFree = freeItem;
            __invCode[1] = invCode;
        }

        /// <summary>
        /// set方法: 工序工艺状态筛选
        /// </summary>
        public string RountingSelect
        {
            get
            {
                // Converts the stored enum back to its display text for the form.
                return _GetDisplayValue(__rountingSelect);
            }
            set
            {
                // `__rType` changes only when the enum matches `All`, `Process` or `Tech`. Any
                // other value, including the 0 used for an empty string if it matches none of
                // them, leaves the previous pair.
                if (value == "")
                {
                    __rountingSelect = 0;
                }
                else
                {
                    __rountingSelect = (EnumRoutingRange)_GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.EnumRoutingRange, value);
                }

                // For example, selecting `Process` gives {1, 0} and selecting `Tech` gives {0, 2};
                // `All` restores {1, 2}.
                if (__rountingSelect == EnumRoutingRange.All)
                {
                    __rType[0] = 1;
                    __rType[1] = 2;
                }
                if (__rountingSelect == EnumRoutingRange.Process)
                {
                    __rType[0] = 1;
                    __rType[1] = 0;
                }
                if (__rountingSelect == EnumRoutingRange.Tech)
                {
                    __rType[0] = 0;
                    __rType[1] = 2;
                }
            }
        }

        /// <summary>
        /// set方法: 起始版本号
        /// </summary>
        public string SVersion
        {
            set
            {
                // A non-numeric string makes `Convert.ToInt32` throw a `FormatException`. An empty
                // string clears the bound back to -1 instead.
                if (value != "")
                {
                    __version[0] = Convert.ToInt32(value);
                }
                else
                {
                    __version[0] = -1;
                }
            }
        }

        /// <summary>
        /// set方法: 结束版本号
        /// </summary>
        public string EVersion
        {
            set
            {
                if (value != "")
                {
                    __version[1] = Convert.ToInt32(value);
                }
                else
                {
                    __version[1] = -1;
                }
            }
        }

        /// <summary>
        /// set方法: 起始生效日期
        /// </summary>
        public string SVersionEffDate
        {
            set
            {
                // An empty string restores the default lower bound. A string that fails the date
                // check returns early and keeps the previous date.
                if (value == "")
                {
                    __effDate[0] = Convert.ToDateTime("1900-01-01");
                }
                else
                {
                    if (!Utils.IsDateTimeString(value, false))
                    {
                        return;
                    }
                    __effDate[0] = Convert.ToDateTime(value);
                }
            }
        }

        /// <summary>
        /// set方法: 结束生效日期
        /// </summary>
        public string EVersionEffDate
        {
            set
            {
                // An empty string restores the 2099-12-31 upper bound; an invalid date string
                // leaves the old value unchanged.
                if (value == "")
                {
                    __effDate[1] = Convert.ToDateTime("2099-12-31");
                }
                else
                {
                    if (!Utils.IsDateTimeString(value, false))
                    {
                        return;
                    }
                    __effDate[1] = Convert.ToDateTime(value);
                }
            }
        }

        /// <summary>
        /// set方法: 起始版本标识
        /// </summary>
        public string SIdentCode
        {
            set { __identCode[0] = value; }
        }

        /// <summary>
        /// set方法: 结束版本标识
        /// </summary>
        public string EIdentCode
        {
            set { __identCode[1] = value; }
        }

        /// <summary>
        /// set方法: 不启用
        /// </summary>
        public string StatusNA
        {
            get
            {
                return _GetDisplayValue(__statusNA);
            }
            set
            {
                // The flag is true only when the bool-type display lookup returns 1; any other
                // result clears it and zeroes the slot.
                int returnValue = _GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.Enum_BoolType, value);
                __statusNA = DataConvertor.ToBoolean(returnValue == 1);
                if (__statusNA)
                    __status[0] = (int)EnumRoutingState.NotActive;
                else
                    __status[0] = 0;
            }
        }

        /// <summary>
        /// set方法:发布
        /// </summary>
        public string StatusOP
        {
            get
            {
                return _GetDisplayValue(__statusOP);
            }
            set
            {
                int returnValue = _GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.Enum_BoolType, value);
                // Same pattern as `StatusNA`, applied to slot 1 of `__status`.
                __statusOP = DataConvertor.ToBoolean(returnValue == 1);

                if (__statusOP)
                    __status[1] = (int)EnumRoutingState.ChangeComplete;
                else
                    __status[1] = 0;
            }
        }

        /// <summary>
        /// set方法:关闭
        /// </summary>
        public string StatusCL
        {
            get
            {
                return _GetDisplayValue(__statusCL);
            }
            set
            {
                int returnValue = _GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.Enum_BoolType, value);
                // Same pattern, applied to slot 2 of `__status`.
                __statusCL = DataConvertor.ToBoolean(returnValue == 1);
                if (__statusCL)
                    __status[2] = (int)EnumRoutingState.Close;
                else
                    __status[2] = 0;

            }
        }

        /// <summary>
        /// set方法: 选择全部
        /// </summary>
        public string SelectAll
        {
            get
            {
                return _GetDisplayValue(__selectAll);
            }
            set
            {
                if (value == string.Empty)
                {
                    __selectAll = false;
                }
                // The final value always comes from `_GetBoolValue`, for empty input too.
                __selectAll = _GetBoolValue(value);

                //for non-init DataSet
                if (__SelectedRouting == null)
                {
                    return;
                }

                for (int i = 0; i < __SelectedRouting.Length; i++)
                {
                    // `__SetSelect` fills every slot with its row's `PRoutingId` when true, or 0
                    // when false. `__select`, which backs the per-row checkbox getter, is not
                    // changed here.
                    __SetSelect(__selectAll);
                }
            }
        }

        /// <summary>
        /// 起始条件自定义项
        /// </summary>
        /// <param name="index">序号</param>
        /// <param name="val">要赋的值</param>
        public void SetSInvFreeProperty(int index, string val)
        {
            // The index is 1-based: index 1 writes slot 0 and index 10 writes slot 9. An index of
            // 0 or above 10 throws `IndexOutOfRangeException`.
            __sinvFree[index - 1] = val;
        }

        /// <summary>
        /// 结束条件自定义项
        /// </summary>
        /// <param name="index">序号</param>
        /// <param name="val">要赋的值</param>
        public void SetEInvFreeProperty(int index, string val)
        {
            __einvFree[index - 1] = val;
        }
        /// <summary>
        /// Per-row accessor for the grid's selection column; `_CurrentDetailPropertyRow` picks the
        /// row. It needs the arrays created by a load that returned data.
        /// </summary>
        string __detailselcol
        {
            set
            {
                __select[_CurrentDetailPropertyRow] = _GetBoolValue(value);
                // Keeps `__SelectedRouting` in step with the checkbox, so the batch calls see the
                // same selection the grid shows.
                __SelectRouting(_CurrentDetailPropertyRow, __select[_CurrentDetailPropertyRow]);
            }
            get
            {
                return _GetDisplayValue(__select[_CurrentDetailPropertyRow]);
            }
        }

        /// <summary>
        /// 记录被选择行的工艺ID
        /// </summary>
        /// <param name="row">被选择的行号</param>
        private void __SelectRouting(int row, bool select)
        {
            if (select)
            {
                // For example, selecting row 2 whose `PRoutingId` is 57 stores 57 at index 2;
                // deselecting it stores 0, which `CheckIsProcess` treats as not selected.
                __SelectedRouting[row] = Convert.ToInt32(__ds.Tables[0].Rows[row]["PRoutingId"]);

            }
            else
                __SelectedRouting[row] = 0;
        }

        protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataXml)
        {
            // Supplies only a schema name; the data XML stays empty.
            schemaName = "SF01007Head";
            dataXml = ""; 
            return true;
        }
        /// <summary>
        /// The first call adds all eight keys. Later calls assign through the indexer, because
        /// `Hashtable.Add` throws on an existing key. Reassigning also picks up arrays swapped in
        /// by `SetSPartId` or `SetEPartId`.
        /// </summary>
        private void __getcondition()
        {
            if (__condition == null)
            {
                __condition = new Hashtable();
                __condition.Add("InvCode", __invCode);
                __condition.Add("sInvFree", __sinvFree);
                __condition.Add("eInvFree", __einvFree);
                __condition.Add("RType", __rType);
                __condition.Add("Version", __version);
                __condition.Add("EffDate", __effDate);
                __condition.Add("IdentCode", __identCode);
                __condition.Add("Status", __status);
                return;
            }
            __condition["InvCode"] = __invCode;
            __condition["sInvFree"] = __sinvFree;
            __condition["eInvFree"] = __einvFree;
            __condition["RType"] = __rType;
            __condition["Version"] = __version;
            __condition["EffDate"] = __effDate;
            __condition["IdentCode"] = __identCode;
            __condition["Status"] = __status;            
        }
        /// <summary>
        /// Runs the routing query and rebuilds all selection state, so every earlier row selection
        /// is discarded on each load.
        /// </summary>
        protected override DataSet _LoadData()
        {
            //clear the error data
            __data.Clear();
            // Clears error data from any previous batch before querying again.
            __errDs = null;

            //init and clear the select
            __selectAll = false;

            //获取查询条件
            __getcondition();
            // Sends the condition Hashtable, which holds the current filter arrays, to the routing
            // batch query.
            __ds = SFExecutor.BFRoutingBatch_RetrieveRoutingList(__condition, this);

            // On a null result, an empty one-table `DataSet` with only `selcol` keeps the grid
            // bindable. The null selection arrays make `CheckIsProcess` throw and make `SelectAll`
            // store only its flag.
            if (object.Equals(__ds, null))
            {
                __ds = new DataSet();
                __ds.Tables.Add();
                __ds.Tables[0].Columns.Add("selcol", typeof(string));
                __SelectedRouting = null;
                __select = null;
                __sucess = null;

            }
            else
            {
                int aCount = __ds.Tables[0].Rows.Count;

                // All three arrays are sized to the row count and start as false or 0, so no row
                // is selected after a reload.
                __select = new bool[aCount];
                __sucess = new bool[aCount];
                __SelectedRouting = new int[aCount];

                foreach (DataRow row in __ds.Tables[0].Rows)
                {
                    // Replaces the numeric `Status` and `RountingType` codes with display text in
                    // place. Later reads of these columns, such as in `__GetRoutingItemDesc`,
                    // therefore get text.
                    row["Status"] = _GetDisplayValue((EnumRoutingState)DataConvertor.ToInt16(row["Status"]));
                    row["RountingType"] = _GetDisplayValue((EnumRoutingRange)DataConvertor.ToInt16(row["RountingType"]));
                }
            }

            return __ds;
        }
        /// <summary>
        /// Row deletion is a no-op for this query provider.
        /// </summary>
        protected override void _Delete(int row)
        {
            #region 不用实现的接口
            #endregion
        }
        /// <summary>
        /// Reports success as 1 without saving anything.
        /// </summary>
        protected override int _Save()
        {
            #region 不用实现的接口
            #endregion
            return 1;
        }
        protected override void _UnDo()
        {
            #region 不用实现的接口
            #endregion
        }

        /// <summary>
        /// Returns a new FC01006 whatever `linkUIPType` holds.
        /// </summary>
        public DPObject GetLinkedBillDP(string linkUIPType)
        {
            return new SelsaRo.U8.SF.UIP.FC01006();
        }

        private void __SetSelect(bool flag)
        {
            // Reads `PRoutingId` from the row with the same index. This relies on the array length
            // equalling the row count of `__ds`, which `_LoadData` sets up.
            int aCount = __SelectedRouting.Length;
            
            for (int i = 0; i < aCount; i++)
            {
                if (flag)
                {
                    __SelectedRouting[i] = Convert.ToInt32(__ds.Tables[0].Rows[i]["PRoutingId"]);
                }
                else 
                {
                    __SelectedRouting[i] = 0;
                }

            }
        }

        #region 批量修改工艺操作

        #region public Method
        /// <summary>
        /// 指定工艺路劲批量删除
        /// </summary>
        public void Delete()
        {
            // Throws before any call is made when nothing is selected. Otherwise the full array,
            // zeros included, goes to the batch delete.
            CheckIsProcess();
            //操作结果
            BatchProcessResult pResult = SFExecutor.BFRoutingBatch_BatchDeleteRouting(__SelectedRouting, this);
            //反馈处理结果
            PushProcessResult(pResult, CResource.CreateResource("U8.SFC.1014107"));
        }

        /// <summary>
        /// 批量修改状态操作
        /// </summary>
        public void BatchChangeStatus(int newstatus)
        {
            // The same selection check and result handling as `Delete`, with the requested status
            // passed through to the batch status change.
            CheckIsProcess();
            //操作结果
            BatchProcessResult pResult = SFExecutor.BFRoutingBatch_BatchChangeRoutingStatus(__SelectedRouting, newstatus, this);
            //反馈处理结果
            PushProcessResult(pResult, CResource.CreateResource("U8.SFC.1014109"));
        }
        #endregion

        #region private Method
        /// <summary>
        /// 判断是否选择工艺进行批量处理
        /// </summary>
        private void CheckIsProcess()
        {
            //如果没有选择任何工序，抛出异常
            for (int i = 0; __SelectedRouting != null && i < __SelectedRouting.Length; i++)
            {
                // Returns at the first non-zero id; for {0, 0, 57} it returns at index 2. A null
                // array or an all-zero array falls through to the exception.
                if (__SelectedRouting[i] != Convert.ToInt32(0))
                {
                    return;
                }
            }

            throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(U8.Framework.Resource.CResource.CreateResource("U8.SFC.1014114"));  //首先选择工序。
        }
        /// <summary>
        /// 统一处理批处理结果
        /// </summary>
        private void PushProcessResult(BatchProcessResult aResult, CResource aProcessDesc)
        {
            // Each result category that is present gets descriptions attached to its ids. The
            // combined output is then pushed as one message, with the process description as its
            // caption.
            if (aResult.HasSuccessResult)
            {
                __AddProcessResultKeyFlag(aResult.SuccessResult);
            }
            if (aResult.HasWarningResult)
            {
                __AddProcessResultKeyFlag(aResult.WarningResult);
            }
            if (aResult.HasErrorResult)
            {
                __AddProcessResultKeyFlag(aResult.ErrorResult);
            }
            if (aResult.HasInfoResult)
            {
                __AddProcessResultKeyFlag(aResult.InfoResult);
            }

            _PushMessInfos(new object[] { aResult.Output() }, new CResource[] { aProcessDesc });
        }

        /// <summary>
        /// 增加处理结果项键值标识
        /// </summary>
        /// <param name="aResultItem">某种类型结果处理Item</param>
        private void __AddProcessResultKeyFlag(BatchProcessResult.ProcessResult aResultItem)
        {
            // Each key is cast to `int`, so every id in a result item must be a boxed `int` or the
            // cast throws `InvalidCastException`.
            object[] keys = aResultItem.Keys;
            foreach (object id in keys)
            {
                aResultItem.AddFlags(id, __GetRoutingItemDesc((int)id));
            }
        }

        /// <summary>
        /// 从FC01007页面取相关的属性标识
        /// </summary>
        private string __GetRoutingItemDesc(int aRoutingID)
        {
            // The filter is built from an `int`, so no quoting is needed; id 57 gives "PRoutingId
            // = 57". Only the first matching row is used.
            DataRow[] rows = __ds.Tables[0].Select("PRoutingId = " + aRoutingID);
            if (rows == null || rows.Length == 0)
            {
                // An id not present in the loaded rows gets an empty description instead of an
                // error.
                return string.Empty;
            }

            DataRow rowInfo = rows[0];
            // With a non-empty `Version`, the text is "InvCode,RountingType,Version"; for example
            // "P100,X,2". Otherwise the identifier code replaces the version.
            if (rowInfo["Version"].ToString() != "")  //如果 Version 值为null 说明工序元素描述，否则为工艺描述
            {
                return rowInfo["InvCode"].ToString() + "," + rowInfo["RountingType"].ToString() + "," + rowInfo["Version"].ToString();
            }
            else
            {
                return rowInfo["InvCode"].ToString() + "," + rowInfo["RountingType"].ToString() + "," + rowInfo["IdentCode"].ToString();
            }
        }
        #endregion

        #endregion

        #region Implementation of OldCheck
        public override void GetCheckError(out DataSet errorDataSet, out CResource errorDesc)
        {
            // Returns the stored error data and clears it, so a second call yields null.
            errorDataSet = __errDs;
            errorDesc = CResource.CreateResource("U8.WELNOREN.CheckLogic.BOMLogic.Error");
            __errDs = null;
        }

        public override void GetCheckError(out object[] error, out CResource errorDesc)
        {
            ArrayList al = new ArrayList();
            CResource cr = null;
            int sucess = 0;
            int fail = 0;
            // A message is built only when `__data` has rows. Otherwise the returned array is
            // empty.
            if (__data.Rows.Count > 0)
            {
                __GetProcessInfo(out sucess, out fail);
                cr = CResource.CreateResource(__data.TableName, sucess, fail);
                al.Add(cr);
            }
            error = al.ToArray();
            errorDesc = null;
            // Clearing after reporting makes each batch's counts appear only once.
            __data.Clear();
        }

        private void __GetProcessInfo(out int sucess, out int fail)
        {
            int all = __data.Rows.Count;
            // Rows with `Type` 1 count as successes and all others as failures; 5 rows with 3 of
            // `Type` 1 give 3 successes and 2 failures.
            sucess = __data.Select("Type = 1").Length;
            fail = all - sucess;
        }
        #endregion
    } 
    #endregion

    #region UIP FC03007
    /// <summary>
    /// Query provider for parts with no routing, filtered by four item-attribute flags and an item
    /// code range that are kept directly in a Hashtable.
    /// </summary>
    public class FC03007 : DPQuery
    {
        DataSet __ds;
        Hashtable __condition;

        bool __selectAll;

        public FC03007()
            : base("SFC")
        {
            // All six keys exist from construction, so the query always receives a complete
            // condition even if no setter is called.
            __condition = new Hashtable();
            __condition["Pur"] = 0;
            __condition["Self"] = 0;
            __condition["Sub"] = 0;
            __condition["Plan"] = 0;
            __condition["SInvCode"] = "";
            __condition["EInvCode"] = "";
        }

        /// <summary>
        /// set方法: 订货件
        /// </summary>
        public string InvAttrPur
        {
            set
            {
                // Both "" and "0" store 0. Any other text stores the result of the bool-type
                // display lookup.
                if ((value == "") || (value == "0"))
                {
                    __condition["Pur"] = 0;
                }
                else
                {
                    __condition["Pur"] = _GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.Enum_BoolType, value);
                }
            }
        }

        /// <summary>
        /// set方法: 自制件
        /// </summary>
        public string InvAttrMo
        {
            set
            {
                if ((value == "") || (value == "0"))
                {
                    __condition["Self"] = 0;
                }
                else
                {
                    __condition["Self"] = _GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.Enum_BoolType, value);
                }
            }
        }

        /// <summary>
        /// set方法: 委外件
        /// </summary>
        public string InvAttrSub
        {
            set
            {
                if ((value == "") || (value == "0"))
                {
                    __condition["Sub"] = 0;
                }
                else
                {
                    __condition["Sub"] = _GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.Enum_BoolType, value);
                }
            }
        }

        /// <summary>
        /// set方法: 计划件
        /// </summary>
        public string InvAttrPlan
        {
            set
            {
                if ((value == "") || (value == "0"))
                {
                    __condition["Plan"] = 0;
                }
                else
                {
                    __condition["Plan"] = _GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.Enum_BoolType, value);
                }
            }
        }

        /// <summary>
        /// set方法: 起始物料编码
        /// </summary>
        public string SPartCode
        {
            set
            {
                __condition["SInvCode"] = value;
            }
        }

        /// <summary>
        /// set方法: 结束物料编码
        /// </summary>
        public string EPartCode
        {
            set
            {
                __condition["EInvCode"] = value;
            }
        }

        /// <summary>
        /// set方法: 选择全部
        /// </summary>
        public string SelectAll
        {
            get
            {
                return _GetDisplayValue(__selectAll);
            }
            set
            {
                if (value == string.Empty)
                {
                    __selectAll = false;
                }
                // Only the flag is stored; this provider keeps no per-row selection state.
                __selectAll = _GetBoolValue(value);
            }
        }

        /// <summary>
        /// The selection column always reads as empty, and writes to it are discarded.
        /// </summary>
        string __detailselcol
        {
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        protected override bool  _ApplyQueryXmlSchema(out string schemaName, out string dataXml)
        {
            // A fixed schema name and empty data XML.
            schemaName = "Null";
            dataXml = "";
            return true;
        }

        protected override DataSet _LoadData()
        {
            // Resets the select-all flag on each load, then queries with the current condition
            // values.
            __selectAll = false;
            __ds = SFExecutor.BFSfc_GetPartsWithNoRouting(__condition, this);
            // Adds the `selcol` column to the returned table so the grid has a selection column,
            // which `__detailselcol` always reports as empty.
            __ds.Tables[0].Columns.Add("selcol", typeof(string));

            return __ds;
        }


        /// <summary>
        /// Row deletion is a no-op here.
        /// </summary>
        protected override void _Delete(int row)
        {
            #region 不用实现的接口
            #endregion
        }
        /// <summary>
        /// Returns 1 without saving anything.
        /// </summary>
        protected override int _Save()
        {
            #region 不用实现的接口
            #endregion
            return 1;
        }
        /// <summary>
        /// Undo is a no-op here.
        /// </summary>
        protected override void _UnDo()
        {
            #region 不用实现的接口
            #endregion
        }
    }
    #endregion


}
