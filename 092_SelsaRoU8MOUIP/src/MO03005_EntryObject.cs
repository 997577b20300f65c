/*
 * Shows one production-order line picked from a list result, together with the material allocation
 * rows for that line, and turns both into XML rows for the bill form. MO03005_EntryObject receives
 * a Hashtable holding the list dataset and a row index, keeps the selected list row, and exposes
 * its columns as strings, mostly mapping null columns to an empty string. LoadFirst, LoadLast,
 * LoadNext and LoadPrev move that index, reselect the row and call the abstract LoadById.
 * MO03005_MoAllocates implements LoadById by querying allocations keyed on the selected line's
 * MoDId, and writes each allocation row into the detail XML. InitEntryData must run before any
 * property, XML builder or move method is used, because the list dataset and row stay null until
 * then.
 */
using System.Collections;
using System.Data;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
namespace SelsaRo.U8.MO.UIP 
{
    /// <summary>
    /// 入口对象
    /// </summary>
    public abstract class MO03005_EntryObject : DPBill, IPageUpDown, IDataLoad
    {
        /// <summary>
        /// Index into __listDs.QueryResult of the row being shown; -1 until InitEntryData sets it,
        /// and read and written through CurrentId and IDataLoad.CurrentId.
        /// </summary>
        int __currentId = -1;
        /// <summary>
        /// List dataset handed in through the entry data; the four move methods index its
        /// QueryResult table, so it must be set before any of them is called.
        /// </summary>
        MO03005ListDs __listDs = null;
        /// <summary>
        /// Row at __currentId that every head property reads; while it is null, those getters throw
        /// NullReferenceException, and the head XML builder returns empty data instead.
        /// </summary>
        MO03005ListDs.QueryResultRow __listRow = null;

        /// <summary>
        /// Passes the fixed string "MOM" to the DPBill constructor, as MO04012 also does.
        /// </summary>
        public MO03005_EntryObject() : base("MOM") { }

        /// <summary>
        /// Gives code in the same assembly the raw typed row, so columns without a string property
        /// here can still be read.
        /// </summary>
        internal MO03005ListDs.QueryResultRow HeadRow
        {
            get { return __listRow; }
        }

        ///<summary>
        ///生产订单主键
        ///</summary>
        public string MoId
        {
            // Read without a null check, unlike most properties below, so a null in this column is
            // not turned into an empty string.
            get { return __listRow.MoId.ToString(); }
        }
        ///<summary>
        ///生产订单行主键
        ///</summary>
        public string MoDId
        {
            get { return __listRow.MoDId.ToString(); }
        }
        ///<summary>
        ///产品主键
        ///</summary>
        public string PartId
        {
            get { return __listRow.PartId.ToString(); }
        }
        ///<summary>
        ///生产订单号
        ///</summary>
        public string MoCode
        {
            // Returned as stored with no null check; the same holds for InvCode, InvName and
            // UnitCode.
            get { return __listRow.MoCode; }
        }
        ///<summary>
        ///行号
        ///</summary>
        public string SortSeq
        {
            get { return __listRow.SortSeq.ToString(); }
        }
        ///<summary>
        ///生产订单类型
        ///0-正常单,1-返修单,2-返工单,3-合并单,4-试制单

        ///</summary>
        public string MoClass
        {
            // The numeric class code is returned as its digits, for example 1 becomes "1", and a
            // null column becomes an empty string.
            get { return __listRow.IsMoClassNull() ? string.Empty : __listRow.MoClass.ToString(); }
        }
        ///<summary>
        ///存货编码
        ///</summary>
        public string InvCode
        {
            get { return __listRow.InvCode; }
        }
        ///<summary>
        ///存货代码
        ///</summary>
        public string InvAddCode
        {
            get { return __listRow.IsInvAddCodeNull() ? string.Empty : __listRow.InvAddCode; }
        }
        ///<summary>
        ///存货名称
        ///</summary>
        public string InvName
        {
            get { return __listRow.InvName; }
        }
        ///<summary>
        ///规格型号
        ///</summary>
        public string InvStd
        {
            get { return __listRow.IsInvStdNull() ? string.Empty : __listRow.InvStd; }
        }
        /// <summary>
        /// 存货自由项
        /// </summary>
        public string GetInvFreeProperty(int index){ return __listRow.IsNull("InvFree_" + index) ? string.Empty : __listRow["InvFree_" + index].ToString();}
        /// <summary>
        /// 存货自定义项
        /// </summary>
        public string GetInvDefinedItemProperty(int index){ return __listRow.IsNull("InvDefine_" + index) ? string.Empty : __listRow["InvDefine_" + index].ToString();}
        ///<summary>
        ///图号
        ///</summary>
        public string BasEngineerFigNo
        {
            get { return __listRow.IsBasEngineerFigNoNull() ? string.Empty : __listRow.BasEngineerFigNo.ToString(); }
        }
        ///<summary>
        ///生产类型编码
        ///</summary>
        public string MoTypeCode
        {
            get { return __listRow.IsMotypeCodeNull() ? string.Empty : __listRow.MotypeCode; }
        }
        ///<summary>
        ///生产类型名称
        ///</summary>
        public string MoTypeDesc
        {
            get { return __listRow.IsMotypeDescNull() ? string.Empty : __listRow.MotypeDesc; }
        }
        ///<summary>
        ///工作中心编码
        ///</summary>
        public string WcCode
        {
            get { return __listRow.IsWcCodeNull() ? string.Empty : __listRow.WcCode; }
        }
        ///<summary>
        ///工作中心名称
        ///</summary>
        public string WcDesc
        {
            get { return __listRow.IsWcDescNull() ? string.Empty : __listRow.WcDesc; }
        }
        ///<summary>
        ///要求开工日期
        ///</summary>
        public string StartDate
        {
            // No null check here; the text comes from the column value's own ToString, so its
            // format follows that type's defaults, and DueDate does the same.
            get { return __listRow.StartDate.ToString(); }
        }
        ///<summary>
        ///要求完工日期
        ///</summary>
        public string DueDate
        {
            get { return __listRow.DueDate.ToString(); }
        }
        ///<summary>
        ///计量单位
        ///</summary>
        public string UnitCode
        {
            get { return __listRow.UnitCode; }
        }
        ///<summary>
        ///计量单位名称
        ///</summary>
        public string UnitName
        {
            get { return __listRow.IsUnitNameNull() ? string.Empty : __listRow.UnitName; }
        }
        ///<summary>
        ///生产量
        ///</summary>
        public string Qty
        {
            // Quantities are turned into text with ToString, so a stored 12.5 becomes "12.5" and a
            // null becomes an empty string; the other quantity properties follow the same pattern.
            get { return __listRow.IsQtyNull() ? string.Empty : __listRow.Qty.ToString(); }
        }
        ///<summary>
        ///建议投产量
        ///</summary>
        public string MrpQty
        {
            get { return __listRow.IsMrpQtyNull() ? string.Empty : __listRow.MrpQty.ToString(); }
        }
        ///<summary>
        ///比尺换算率计量单位
        ///</summary>
        public string AuxUnitCode
        {
            get { return __listRow.IsAuxUnitCodeNull() ? string.Empty : __listRow.AuxUnitCode; }
        }
        ///<summary>
        ///比尺换算率计量单位名称
        ///</summary>
        public string AuxUnitName
        {
            get { return __listRow.IsAuxUnitNameNull() ? string.Empty : __listRow.AuxUnitName; }
        }
        ///<summary>
        ///比尺换算率
        ///</summary>
        public string ChangeRate
        {
            get { return __listRow.IsChangeRateNull() ? string.Empty : __listRow.ChangeRate.ToString(); }
        }
        ///<summary>
        ///比尺换算生产量
        ///</summary>
        public string AuxQty
        {
            get { return __listRow.IsAuxQtyNull() ? string.Empty : __listRow.AuxQty.ToString(); }
        }
        ///<summary>
        ///申报数量
        ///</summary>
        public string DeclaredQty
        {
            get { return __listRow.IsDeclaredQtyNull() ? string.Empty : __listRow.DeclaredQty.ToString(); }
        }
        ///<summary>
        ///合格品入库数量
        ///</summary>
        public string QualifiedInQty
        {
            get { return __listRow.IsQualifiedInQtyNull() ? string.Empty : __listRow.QualifiedInQty.ToString(); }
        }
        ///<summary>
        ///不合格品入库数量
        ///</summary>
        public string UnQualifiedInQty
        {
            get { return __listRow.IsUnQualifiedInQtyNull() ? string.Empty : __listRow.UnQualifiedInQty.ToString(); }
        }
        ///<summary>
        ///选配入库数量
        ///</summary>
        public string DisposeQty
        {
            get { return __listRow.IsDisposeQtyNull() ? string.Empty : __listRow.DisposeQty.ToString(); }
        }
        ///<summary>
        ///报废数量
        ///</summary>
        public string ScrapQty
        {
            get { return __listRow.IsScrapQtyNull() ? string.Empty : __listRow.ScrapQty.ToString(); }
        }
        ///<summary>
        ///最大入库数量
        ///</summary>
        public string MaxQty
        {
            get { return __listRow.IsMaxQtyNull() ? string.Empty : __listRow.MaxQty.ToString(); }
        }
        ///<summary>
        ///最小入库数量
        ///</summary>
        public string MinQty
        {
            get { return __listRow.IsMinQtyNull() ? string.Empty : __listRow.MinQty.ToString(); }
        }
        ///<summary>
        ///制单部门
        ///</summary>
        public string MDeptCode
        {
            get { return __listRow.IsMDeptCodeNull() ? string.Empty : __listRow.MDeptCode.ToString(); }
        }
        ///<summary>
        ///部门名称
        ///</summary>
        public string DeptName
        {
            get { return __listRow.IsDeptNameNull() ? string.Empty : __listRow.DeptName.ToString(); }
        }
        ///<summary>
        ///销售订单号
        ///</summary>
        public string SoCode
        {
            get { return __listRow.IsSoCodeNull() ? string.Empty : __listRow.SoCode.ToString(); }
        }
        ///<summary>
        ///销售订单行号
        ///</summary>
        public string SoSeq
        {
            get { return __listRow.IsSoSeqNull() ? string.Empty : __listRow.SoSeq.ToString(); }
        }
        ///<summary>
        ///销售订单类型
        ///</summary>
        public string SoType
        {
            get { return __listRow.IsSoTypeNull() ? string.Empty : __listRow.SoType.ToString(); }
        }
        ///<summary>
        ///销售订单行标识
        ///</summary>
        public string SoDId
        {
            get { return __listRow.IsSoDIdNull() ? string.Empty : __listRow.SoDId.ToString(); }
        }
        ///<summary>
        ///客户编码
        ///</summary>
        public string CustomCode
        {
            get { return __listRow.IsCustomCodeNull() ? string.Empty : __listRow.CustomCode.ToString(); }
        }
        ///<summary>
        ///客户名称
        ///</summary>
        public string CustomName
        {
            get { return __listRow.IsCustomNameNull() ? string.Empty : __listRow.CustomName.ToString(); }
        }
        ///<summary>
        ///业务类型编码
        ///</summary>
        public string ReasonCode
        {
            get { return __listRow.IsReasonCodeNull() ? string.Empty : __listRow.ReasonCode.ToString(); }
        }
        ///<summary>
        ///业务类型名称
        ///</summary>
        public string ReasonDesc
        {
            get { return __listRow.IsReasonDescNull() ? string.Empty : __listRow.ReasonDesc.ToString(); }
        }
        ///<summary>
        ///备注
        ///</summary>
        public string Remark
        {
            get { return __listRow.IsRemarkNull() ? string.Empty : __listRow.Remark.ToString(); }
        }
        ///<summary>
        ///状态
        ///0-未提交,1-已提交,2-已审核,4-关闭
        ///</summary>
        public string Status
        {
            get { return __listRow.IsStatusNull() ? string.Empty : __listRow.Status.ToString(); }
        }
        ///<summary>
        ///物料清单的类型
        ///0标准,1虚拟

        ///</summary>
        public string BomType
        {
            get { return __listRow.IsBomTypeNull() ? string.Empty : __listRow.BomType.ToString(); }
        }
        ///<summary>
        ///物料清单的版本
        ///</summary>
        public string BomVersion
        {
            get { return __listRow.IsBomVersionNull() ? string.Empty : __listRow.BomVersion.ToString(); }
        }
        ///<summary>
        ///BOM版本描述
        ///</summary>
        public string BomVersionDesc
        {
            get { return __listRow.IsBomVersionDescNull() ? string.Empty : __listRow.BomVersionDesc.ToString(); }
        }
        ///<summary>
        ///BOM版本生效日期
        ///</summary>
        public string BomVersionDate
        {
            get { return __listRow.IsBomVersionDateNull() ? string.Empty : __listRow.BomVersionDate.ToString(); }
        }
        ///<summary>
        ///BOM识别号
        ///</summary>
        public string BomIdentCode
        {
            get { return __listRow.IsBomIdentCodeNull() ? string.Empty : __listRow.BomIdentCode.ToString(); }
        }
        ///<summary>
        ///BOM识别号描述
        ///</summary>
        public string BomIdentDesc
        {
            get { return __listRow.IsBomIdentDescNull() ? string.Empty : __listRow.BomIdentDesc.ToString(); }
        }
        ///<summary>
        ///工艺路线类型
        ///0标准,1委外
        ///</summary>
        public string RoutingType
        {
            get { return __listRow.IsRoutingTypeNull() ? string.Empty : __listRow.RoutingType.ToString(); }
        }
        ///<summary>
        ///工艺路线版本
        ///</summary>
        public string RoutingVersion
        {
            get { return __listRow.IsRoutingVersionNull() ? string.Empty : __listRow.RoutingVersion.ToString(); }
        }
        ///<summary>
        ///工艺路线版本描述
        ///</summary>
        public string RoutingVersionDesc
        {
            get { return __listRow.IsRoutingVersionDescNull() ? string.Empty : __listRow.RoutingVersionDesc.ToString(); }
        }
        ///<summary>
        ///工艺路线版本生效日期
        ///</summary>
        public string RoutingVersionDate
        {
            get { return __listRow.IsRoutingVersionDateNull() ? string.Empty : __listRow.RoutingVersionDate.ToString(); }
        }
        ///<summary>
        ///工艺路线识别号
        ///</summary>
        public string RoutingIdentCode
        {
            get { return __listRow.IsRoutingIdentCodeNull() ? string.Empty : __listRow.RoutingIdentCode.ToString(); }
        }
        ///<summary>
        ///工艺路线描述
        ///</summary>
        public string RoutingIdentDesc
        {
            get { return __listRow.IsRoutingIdentDescNull() ? string.Empty : __listRow.RoutingIdentDesc.ToString(); }
        }
        ///<summary>
        ///生产批号
        ///</summary>
        public string MoLotCode
        {
            get { return __listRow.IsMoLotCodeNull() ? string.Empty : __listRow.MoLotCode.ToString(); }
        }
        ///<summary>
        ///汇报仓库代码
        ///</summary>
        public string WhCode
        {
            get { return __listRow.IsWhCodeNull() ? string.Empty : __listRow.WhCode.ToString(); }
        }
        ///<summary>
        ///仓库名称
        ///</summary>
        public string WhName
        {
            get { return __listRow.IsWhNameNull() ? string.Empty : __listRow.WhName.ToString(); }
        }
        ///<summary>
        ///检验标记
        ///</summary>
        public string QcFlag
        {
            get { return __listRow.IsQcFlagNull() ? string.Empty : __listRow.QcFlag.ToString(); }
        }
        ///<summary>
        ///关闭日期
        ///</summary>
        public string CloseDate
        {
            get { return __listRow.IsCloseDateNull() ? string.Empty : __listRow.CloseDate.ToString(); }
        }
        ///<summary>
        ///开始最小日期
        ///</summary>
        public string mindate
        {
            // The lowercase names mindate and maxdate match both the typed row's members and the
            // XML keys written for them, so renaming one side would break the link.
            get { return __listRow.IsmindateNull() ? string.Empty : __listRow.mindate.ToString(); }
        }
        ///<summary>
        ///开始最大日期
        ///</summary>
        public string maxdate
        {
            get { return __listRow.IsmaxdateNull() ? string.Empty : __listRow.maxdate.ToString(); }
        }
        ///<summary>
        ///执行状态
        ///0-未执行,1-配料执行,2-投产执行,3-检验执行,4-入库执行,5-安排执行完成
        ///</summary>
        public string ExeStatus
        {
            get { return __listRow.IsExeStatusNull() ? string.Empty : __listRow.ExeStatus.ToString(); }
        }
        /// <summary>
        /// 单据自定义项
        /// </summary>
        public string GetDDefineProperty(int index){ return __listRow.IsNull("DDefine_" + index) ? string.Empty : __listRow["DDefine_" + index].ToString();}
        ///<summary>
        ///创建日期
        ///</summary>
        public string CreateDate
        {
            get { return __listRow.IsCreateDateNull() ? string.Empty : __listRow.CreateDate.ToString(); }
        }
        ///<summary>
        ///创建人
        ///</summary>
        public string CreateUser
        {
            get { return __listRow.IsCreateUserNull() ? string.Empty : __listRow.CreateUser.ToString(); }
        }
        ///<summary>
        ///创建时间
        ///</summary>
        public string CreateTime
        {
            get { return __listRow.IsCreateTimeNull() ? string.Empty : __listRow.CreateTime.ToString(); }
        }
        ///<summary>
        ///修改日期
        ///</summary>
        public string ModifyDate
        {
            get { return __listRow.IsModifyDateNull() ? string.Empty : __listRow.ModifyDate.ToString(); }
        }
        ///<summary>
        ///修改人
        ///</summary>
        public string ModifyUser
        {
            get { return __listRow.IsModifyUserNull() ? string.Empty : __listRow.ModifyUser.ToString(); }
        }
        ///<summary>
        ///修改时间
        ///</summary>
        public string ModifyTime
        {
            get { return __listRow.IsModifyTimeNull() ? string.Empty : __listRow.ModifyTime.ToString(); }
        }
        ///<summary>
        ///审核人
        ///</summary>
        public string RelsUser
        {
            get { return __listRow.IsRelsUserNull() ? string.Empty : __listRow.RelsUser.ToString(); }
        }
        ///<summary>
        ///审核日期
        ///</summary>
        public string RelsDate
        {
            get { return __listRow.IsRelsDateNull() ? string.Empty : __listRow.RelsDate.ToString(); }
        }
        ///<summary>
        ///审核时间
        ///</summary>
        public string RelsTime
        {
            get { return __listRow.IsRelsTimeNull() ? string.Empty : __listRow.RelsTime.ToString(); }
        }
        ///<summary>
        ///关闭人
        ///</summary>
        public string CloseUser
        {
            get { return __listRow.IsCloseUserNull() ? string.Empty : __listRow.CloseUser.ToString(); }
        }
        ///<summary>
        ///关闭时间
        ///</summary>
        public string CloseTime
        {
            get { return __listRow.IsCloseTimeNull() ? string.Empty : __listRow.CloseTime.ToString(); }
        }
		/// <summary>
		/// Reads the detail row the subclass currently points at through _CurrentDetailRow, so it
		/// only gives the right value while that pointer is set, as inside the detail XML loop.
		/// </summary>
		protected string __detailDMoId
        {
			get { return _CurrentDetailRow.MoId.ToString(); }
		}
		protected string __detailDMoDId
        {
			get { return _CurrentDetailRow.MoDId.ToString(); }
		}
		/// <summary>
		/// Public while the two MoId getters above are protected; all of them read the same current
		/// detail row.
		/// </summary>
		public string __detailDSortSeq
        {
			get { return _CurrentDetailRow.DSortSeq.ToString(); }
		}
		public string __detailDOpSeq
        {
			// Operation sequence and description may be null on a detail row and are then written
			// as empty strings.
			get { return _CurrentDetailRow.IsDOpSeqNull() ? string.Empty : _CurrentDetailRow.DOpSeq; }
		}
		public string __detailDOpDesc
        {
			get { return _CurrentDetailRow.IsDOpDescNull() ? string.Empty : _CurrentDetailRow.DOpDesc; }
		}

		#region Load流程提供的方法和属性
		/// <summary>
		/// Calls the base first, then takes the list and index from the Hashtable; if data is null
		/// or not a Hashtable, it returns and leaves the list, index and row unset.
		/// </summary>
		public override void InitEntryData(object data)
		{
			base.InitEntryData(data);
			Hashtable ht = data as Hashtable;
			if (ht == null) return;
			// The caller must put the dataset under "ListDs" and a boxed int under "CurrentId"; a
			// missing "CurrentId" makes the unboxing cast throw NullReferenceException, and
			// another boxed type makes it throw InvalidCastException.
			__listDs = (MO03005ListDs)ht["ListDs"];
			__currentId = (int)ht["CurrentId"];
			// The row is selected before LoadById because the subclass's LoadById reads the MoDId
			// key from this row; an index outside the table makes the indexer throw.
			__listRow = __listDs.QueryResult[__currentId];
			this.LoadById(__currentId);
		}

		/// <summary>
		/// Builds a single XML data row from the selected list row under the schema name the
		/// subclass supplies; with no row selected, it returns true with empty data rather than
		/// failing.
		/// </summary>
		protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
		{
			schemaName = _HeadXmlSchemaName;
			if (__listRow == null)
			{
				dataXml = string.Empty;
				return true;
			}
			// Keys are added in a fixed order, and each key names one column of the head schema; a
			// key spelled differently from the schema would not match any column.
			XmlDataCreator xmlData = new XmlDataCreator();            
			xmlData.NewDataRow();
			xmlData.AddData("MoId", this.MoId);
			xmlData.AddData("MoDId", this.MoDId);
			xmlData.AddData("MoCode", this.MoCode);
			xmlData.AddData("SortSeq", this.SortSeq);
			xmlData.AddData("MoClass", this.MoClass);
			xmlData.AddData("PartId", this.PartId);
			xmlData.AddData("InvCode", this.InvCode);
			xmlData.AddData("InvAddCode", this.InvAddCode);
			xmlData.AddData("InvName", this.InvName);
			xmlData.AddData("InvStd", this.InvStd);
			xmlData.AddData("BasEngineerFigNo", this.BasEngineerFigNo);
			// Adds free items InvFree_1 through InvFree_10; DataRow.IsNull with a column name
			// throws ArgumentException if the list table lacks any of these columns.
			for(int i = 1;i <= 10;i++)
			{
				xmlData.AddData("InvFree_" + i, this.GetInvFreeProperty(i));
			}
			// Adds the sixteen inventory defined items InvDefine_1 through InvDefine_16, each read
			// by name from the list row.
			for(int i = 1;i <= 16;i++)
			{
				xmlData.AddData("InvDefine_" + i, this.GetInvDefinedItemProperty(i));
			}
			xmlData.AddData("MoTypeCode", this.MoTypeCode);
			xmlData.AddData("MoTypeDesc", this.MoTypeDesc);
			xmlData.AddData("WcCode", this.WcCode);
			xmlData.AddData("WcDesc", this.WcDesc);
			xmlData.AddData("StartDate", this.StartDate);
			xmlData.AddData("DueDate", this.DueDate);
			xmlData.AddData("UnitCode", this.UnitCode);
			xmlData.AddData("UnitName", this.UnitName);
			xmlData.AddData("Qty", this.Qty);
			xmlData.AddData("MrpQty", this.MrpQty);
			xmlData.AddData("AuxUnitCode", this.AuxUnitCode);
			xmlData.AddData("AuxUnitName", this.AuxUnitName);
			xmlData.AddData("AuxQty", this.AuxQty);
			xmlData.AddData("ChangeRate", this.ChangeRate);
			xmlData.AddData("DeclaredQty", this.DeclaredQty);
			xmlData.AddData("QualifiedInQty", this.QualifiedInQty);
			xmlData.AddData("UnQualifiedInQty", this.UnQualifiedInQty);
			xmlData.AddData("DisposeQty", this.DisposeQty);
			xmlData.AddData("ScrapQty", this.ScrapQty);
			xmlData.AddData("MaxQty", this.MaxQty);
			xmlData.AddData("MinQty", this.MinQty);
			xmlData.AddData("MDeptCode", this.MDeptCode);
			xmlData.AddData("DeptName", this.DeptName);
			xmlData.AddData("SoCode", this.SoCode);
			xmlData.AddData("SoSeq", this.SoSeq);
			xmlData.AddData("SoType", this.SoType);
			xmlData.AddData("SoDId", this.SoDId);
			xmlData.AddData("CustomCode", this.CustomCode);
			xmlData.AddData("CustomName", this.CustomName);
			xmlData.AddData("ReasonCode", this.ReasonCode);
			xmlData.AddData("ReasonDesc", this.ReasonDesc);
			xmlData.AddData("Remark", this.Remark);
			xmlData.AddData("Status", this.Status);
			xmlData.AddData("BomType", this.BomType);
			xmlData.AddData("BomVersion", this.BomVersion);
			xmlData.AddData("BomVersionDesc", this.BomVersionDesc);
			xmlData.AddData("BomVersionDate", this.BomVersionDate);
			xmlData.AddData("BomIdentCode", this.BomIdentCode);
			xmlData.AddData("BomIdentDesc", this.BomIdentDesc);
			xmlData.AddData("RoutingType", this.RoutingType);
			xmlData.AddData("RoutingVersion", this.RoutingVersion);
			xmlData.AddData("RoutingVersionDesc", this.RoutingVersionDesc);
			xmlData.AddData("RoutingVersionDate", this.RoutingVersionDate);
			xmlData.AddData("RoutingIdentCode", this.RoutingIdentCode);
			xmlData.AddData("RoutingIdentDesc", this.RoutingIdentDesc);
			xmlData.AddData("MoLotCode", this.MoLotCode);
			xmlData.AddData("WhCode", this.WhCode);
			xmlData.AddData("WhName", this.WhName);
			xmlData.AddData("QcFlag", this.QcFlag);
			xmlData.AddData("CloseDate", this.CloseDate);
			xmlData.AddData("mindate", this.mindate);
			xmlData.AddData("maxdate", this.maxdate);
			xmlData.AddData("ExeStatus", this.ExeStatus);
			// Defined items here are numbered 22 to 37, sixteen in all, and the detail loop uses
			// the same 22 to 37 range for DDefine.
			for(int i = 22;i <= 37;i++)
			{
				xmlData.AddData("DDefine_" + i, this.GetDDefineProperty(i));
			}
			xmlData.AddData("CreateDate", this.CreateDate);
			xmlData.AddData("CreateUser", this.CreateUser);
			xmlData.AddData("CreateTime", this.CreateTime);
			xmlData.AddData("ModifyDate", this.ModifyDate);
			xmlData.AddData("ModifyUser", this.ModifyUser);
			xmlData.AddData("ModifyTime", this.ModifyTime);
			xmlData.AddData("RelsUser", this.RelsUser);
			xmlData.AddData("RelsDate", this.RelsDate);
			xmlData.AddData("RelsTime", this.RelsTime);
			xmlData.AddData("CloseUser", this.CloseUser);
			xmlData.AddData("CloseTime", this.CloseTime);
			// An empty editprop column closes every row, both here and in the detail rows.
			xmlData.AddData("editprop", string.Empty);
			xmlData.EndDataRow();
			// PushData returns the collected rows as one XML string, which goes back through
			// dataXml.
			dataXml = xmlData.PushData();
			return true;
		}

		/// <summary>
		/// 表体加载入口对象的显示
		/// </summary>
		public void LoadFirst()
		{
			// Moving to the row already shown counts as no data: UFNoDataException is thrown and
			// nothing is reloaded.
			if (this.CurrentId == 0)
				throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
			// The index changes first, then the row, then LoadById, because LoadById takes its key
			// from the row just selected.
			this.CurrentId = 0;
			__listRow = __listDs.QueryResult[CurrentId];
			this.LoadById(CurrentId);
		}

		/// <summary>
		/// 表体加载入口对象的显示
		/// </summary>
		public void LoadLast()
		{
			// With 5 rows the last index is 4; at index 4 this throws, and from index 2 it jumps
			// to 4.
			if (this.CurrentId == __listDs.QueryResult.Count - 1)
				throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
			// If LoadById throws after this point, the index and row have already moved to the new
			// position.
			this.CurrentId = __listDs.QueryResult.Count - 1;
			__listRow = __listDs.QueryResult[CurrentId];
			this.LoadById(CurrentId);
		}

		/// <summary>
		/// 表体加载入口对象的显示
		/// </summary>
		public void LoadNext()
		{
			// Uses >= so an index already at or beyond the end throws; with 5 rows, index 3 moves
			// to 4 and index 4 throws.
			if (this.CurrentId >= __listDs.QueryResult.Count - 1)
				throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
			this.CurrentId += 1;
			__listRow = __listDs.QueryResult[CurrentId];
			this.LoadById(CurrentId);
		}

		/// <summary>
		/// 表体加载入口对象的显示
		/// </summary>
		public void LoadPrev()
		{
			// Uses <= so index 0 or the unset -1 throws instead of reading a row before the start.
			if (this.CurrentId <= 0)
				throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
			this.CurrentId -= 1;
			__listRow = __listDs.QueryResult[CurrentId];
			// The previous row's allocations are replaced by those of the newly selected line.
			this.LoadById(CurrentId);
		}

		/// <summary>
		/// 装载主表对象
		/// </summary>
		public int CurrentId
		{
			// Setting this only changes the index; __listRow and the loaded details stay as they
			// were until InitEntryData or a move method reselects the row.
			get { return __currentId; }
			set { __currentId = value; }
		}

		/// <summary>
		/// Explicit IDataLoad view of the same index, boxed as object; the setter casts back to
		/// int, so it must be given a boxed int.
		/// </summary>
		object IDataLoad.CurrentId
		{
			get { return __currentId; }
			set { __currentId = (int)value; }
		}

		#endregion

		/// <summary>
		/// 加载指定Id的可维护数据
		/// </summary>
		/// <param name="Id">列表行索引</param>
		public abstract void LoadById(object Id);

		/// <summary>
		/// The detail row the shared __detail properties read, chosen by the subclass's current
		/// detail pointer.
		/// </summary>
		protected abstract IMO03005DetailRow _CurrentDetailRow { get; }
		/// <summary>
		/// Schema name written out with the head XML data.
		/// </summary>
		protected abstract string _HeadXmlSchemaName { get; }
		/// <summary>
		/// MoDId of the selected list row as an int, used by the subclass as the key for its
		/// allocation query.
		/// </summary>
		protected int _CurrentMoDId
        {
			get { return __listRow.MoDId; }
		}
	}

	/// <summary>
	/// Fills the detail part with material allocations of the selected production-order line and
	/// names the head schema.
	/// </summary>
	public class MO03005_MoAllocates : MO03005_EntryObject
	{
		/// <summary>
		/// Returns the allocation row at _CurrentDetailPropertyRow through the shared interface, so
		/// the base class's __detail properties read the same row the loop selects.
		/// </summary>
		protected override IMO03005DetailRow _CurrentDetailRow
		{
			get { return __ds.QueryResult[_CurrentDetailPropertyRow]; }
		}

        /// <summary>
        /// The same row as _CurrentDetailRow but typed as the allocation row, giving access to
        /// columns the interface does not expose; both getters throw NullReferenceException while
        /// __ds is null.
        /// </summary>
        protected MO03005MoAllocatesDs.QueryResultRow __CurrentDetailRow
        {
            get { return __ds.QueryResult[_CurrentDetailPropertyRow]; }
        }
        private string __detailDAllocateId
        {
            // Allocation key read without a null check, so a null value is not replaced by an
            // empty string.
            get { return __CurrentDetailRow.AllocateId.ToString(); }
        }
        private string __detailDInvCode
        {
            get { return __CurrentDetailRow.IsDInvCodeNull() ? string.Empty : __CurrentDetailRow.DInvCode.ToString(); }
        }
        private string __detailDComponentId
        {
            get { return __CurrentDetailRow.IsComponentIdNull() ? string.Empty : __CurrentDetailRow.ComponentId.ToString(); }
        }
        private string __detailDInvAddCode
        {
            get { return __CurrentDetailRow.IsDInvAddCodeNull() ? string.Empty : __CurrentDetailRow.DInvAddCode.ToString(); }
        }
        private string __detailDInvName
        {
            // Component name returned as stored, with no null check.
            get { return __CurrentDetailRow.DInvName; }
        }
        private string __detailDInvStd
        {
            get { return __CurrentDetailRow.IsDInvStdNull() ? string.Empty : __CurrentDetailRow.DInvStd.ToString(); }
        }
        /// <summary>
        /// Free items, document defined items and inventory defined items of the detail row are
        /// read by column name, and a null value becomes an empty string.
        /// </summary>
        protected string __GetDetailDInvFreeProperty(int index){ return __CurrentDetailRow.IsNull("DInvFree_" + index) ? string.Empty : __CurrentDetailRow["DInvFree_" + index].ToString();}
        protected string __GetDetailDDefineProperty(int index){ return __CurrentDetailRow.IsNull("DDefine_" + index) ? string.Empty : __CurrentDetailRow["DDefine_" + index].ToString();}
        protected string __GetDetailDInvDefineProperty(int index){ return __CurrentDetailRow.IsNull("DInvDefine_" + index) ? string.Empty : __CurrentDetailRow["DInvDefine_" + index].ToString();}
        private string __detailDUnitCode
        {
            get { return __CurrentDetailRow.IsDUnitCodeNull() ? string.Empty : __CurrentDetailRow.DUnitCode.ToString(); }
        }
        private string __detailDUnitName
        {
            get { return __CurrentDetailRow.IsDUnitNameNull() ? string.Empty : __CurrentDetailRow.DUnitName.ToString(); }
        }
        private string __detailDBasEngineerFigNo
        {
            get { return __CurrentDetailRow.IsDBasEngineerFigNoNull() ? string.Empty : __CurrentDetailRow.DBasEngineerFigNo.ToString(); }
        }
        private string __detailDByproductFlag
        {
            get { return __CurrentDetailRow.IsDByproductFlagNull() ? string.Empty : __CurrentDetailRow.DByproductFlag.ToString(); }
        }
        private string __detailDQty
        {
            get { return __CurrentDetailRow.IsDQtyNull() ? string.Empty : __CurrentDetailRow.DQty.ToString(); }
        }
        private string __detailDIssQty
        {
            get { return __CurrentDetailRow.IsDIssQtyNull() ? string.Empty : __CurrentDetailRow.DIssQty.ToString(); }
        }
        private string __detailDEndQty
        {
            get { return __CurrentDetailRow.IsDEndQtyNull() ? string.Empty : __CurrentDetailRow.DEndQty.ToString(); }
        }
        private string __detailDDiffQty
        {
            get { return __CurrentDetailRow.IsDDiffQtyNull() ? string.Empty : __CurrentDetailRow.DDiffQty.ToString(); }
        }
        private string __detailDRemark
        {
            get { return __CurrentDetailRow.IsDRemarkNull() ? string.Empty : __CurrentDetailRow.DRemark.ToString(); }
        }
        private string __detailDProductType
        {
            get { return __CurrentDetailRow.IsDProductTypeNull() ? string.Empty : __CurrentDetailRow.DProductType.ToString(); }
        }

        /// <summary>
        /// Allocation dataset for the selected line; null before the first load and after a load
        /// that found no data.
        /// </summary>
        MO03005MoAllocatesDs __ds = null;  
		protected override string _HeadXmlSchemaName
		{
			get { return "MO03005_EntryObjectHead"; }
		}
       
		/// <summary>
		/// Queries allocations for _CurrentMoDId, the MoDId of the list row already selected, and
		/// passes this object along with it.
		/// </summary>
		public override void LoadById(object Id)
		{
            try
            {
                MO03005MoAllocatesDs ds = MOMExecutor.BFMomQuery_GetMO03005MoAllocatesData(this._CurrentMoDId, this);
                __ds = ds;
            }
            catch (SelsaRo.U8.Framework.Exceptions.UFNoDataException)
            {
                // On no data, the old allocations are dropped before rethrowing, so _DetailCount
                // becomes 0 and the detail XML comes out empty rather than showing the previous
                // line; any other exception keeps the previous dataset.
                __ds = null;
                throw;
            }            
			// Reached only after a successful query, and points the detail pointer back at the
			// first allocation row.
			_CurrentDetailPropertyRow = 0;			
		}

        /// <summary>
        /// Writes one XML data row per allocation row; with no dataset loaded, it returns true with
        /// empty data.
        /// </summary>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
		{
			schemaName = "MO03005_MoAllocatesDetail";
            if (__ds == null)
            {
                dataXml = string.Empty;
                return true;
            }
			XmlDataCreator xmlData = new XmlDataCreator();
			for(int i=0,loopTo=_DetailCount; i<loopTo; i++)
			{
				// Every __detail property reads the row at _CurrentDetailPropertyRow, so the
				// pointer must move before that row's values are added; after a 3-row loop it
				// stays at 2.
				_CurrentDetailPropertyRow = i;
				xmlData.NewDataRow();
				xmlData.AddData("DMoId", this.__detailDMoId);
				xmlData.AddData("DMoDId", this.__detailDMoDId);
				xmlData.AddData("DAllocateId", this.__detailDAllocateId);
				xmlData.AddData("DSortSeq", this.__detailDSortSeq);
				xmlData.AddData("DOpSeq", this.__detailDOpSeq);
				xmlData.AddData("DOpDesc", this.__detailDOpDesc);
				xmlData.AddData("DInvCode", this.__detailDInvCode);
				xmlData.AddData("DComponentId", this.__detailDComponentId);
                xmlData.AddData("DInvAddCode", this.__detailDInvAddCode);
				xmlData.AddData("DInvName", this.__detailDInvName);
				xmlData.AddData("DInvStd", this.__detailDInvStd);
				for(int j = 1;j <= 10;j++)
				{
					xmlData.AddData("DInvFree_" + j, this.__GetDetailDInvFreeProperty(j));
				}
				// Detail defined items use the same 22 to 37 numbering as the head; the inventory
				// defined items that follow run from 1 to 16.
				for(int j = 22;j <= 37;j++)
				{
					xmlData.AddData("DDefine_" + j, this.__GetDetailDDefineProperty(j));
				}
				for(int j = 1;j <= 16;j++)
				{
					xmlData.AddData("DInvDefine_" + j, this.__GetDetailDInvDefineProperty(j));
				}
				xmlData.AddData("DUnitCode", this.__detailDUnitCode);
				xmlData.AddData("DUnitName", this.__detailDUnitName);
				xmlData.AddData("DBasEngineerFigNo", this.__detailDBasEngineerFigNo);
				xmlData.AddData("DByproductFlag", this.__detailDByproductFlag);
				xmlData.AddData("DQty", this.__detailDQty);
				xmlData.AddData("DIssQty", this.__detailDIssQty);
				xmlData.AddData("DEndQty", this.__detailDEndQty);
				xmlData.AddData("DDiffQty", this.__detailDDiffQty);
				xmlData.AddData("DRemark", this.__detailDRemark);
				xmlData.AddData("DProductType", this.__detailDProductType);
				xmlData.AddData("editprop", string.Empty);
				xmlData.EndDataRow();
			}
			dataXml = xmlData.PushData();
			return true;
		}

		protected override int _DetailCount
		{
            // Returns 0 while no allocation dataset is loaded, so the detail loop adds no rows.
            get { if (__ds != null) return __ds.QueryResult.Count; else return 0; }
		}
	}
    /// <summary>
    /// 批量指定入库确认
    /// </summary>
    public class MO04012 : DPSingleData 
    {
        public MO04012()
            : base("MOM")
        {
        }
        protected override System.Data.DataSet _LoadData()
        {
            return new System.Data.DataSet();
        }
        protected override int _Save()
        {
            return 1;
        }
        protected override void _UnDo()
        {
        }
    }
}
