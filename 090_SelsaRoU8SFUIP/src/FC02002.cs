/*
 * Backs a production-order operation routing bill. It holds one MoRouting entity and a DataSet of
 * order data fetched by the entity's MoDId, and turns both into string properties that the DPBill
 * base class writes into head and detail XML. Header values are read from the first row of the
 * order DataSet. Detail values are read from the routing detail at _CurrentDetailPropertyRow,
 * which the detail XML builder moves through row by row. The load methods, Undo and Save replace
 * the entity through SFExecutor, copy the routing quantity into the first shift of each detail,
 * and set CurrentId and the editing mode. Entry dialogs get the entity from GetEntryData and
 * return an edited DataSet through GetEntryReturnData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DOSchema;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNORENCommon.GSetup;
using SelsaRo.U8.MO.BE;

namespace SelsaRo.U8.SF.UIP
{
    /// <summary>
    /// 工序开工单
    /// </summary>
    public class FC02002 : DPBill, IPageUpDown, IDataLoad, IBillCommand
    {
        /// <summary>
        /// The routing entity being shown or edited. Each load, New, Undo and GetEntryReturnData
        /// replace it, and a load that raises UFNoDataException sets it to null. Most members
        /// dereference it without a null check, so one of those calls must run first.
        /// </summary>
        private MoRouting __moRouting;

        /// <summary>
        /// Order data for the entity's MoDId. Every header getter reads Tables[0].Rows[0]. It stays
        /// null until SetMoId or the head XML builder fetches it, and while it is null the getters
        /// return empty strings (MoQty returns "0").
        /// </summary>
        private DataSet __orderdata;

        /// <summary>
        /// Per-operation delete information, fetched by MoRoutingId at the start of each detail XML
        /// build. _getdeleteflag reads column 0 as the operation sequence and column 1 as a number.
        /// </summary>
        private DataSet __deleteflag;

        public FC02002()
            : base("SFC")
        {
        }

        #region 工序开工单

        #region 单头

        /// <summary>
        /// Empty while no order data is held. Otherwise the first order row's MoCode, converted
        /// with Convert.ToString, so a DBNull value also gives an empty string.
        /// </summary>
        public string MoCode
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["MoCode"]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Points the entity at an order line by code and sequence, then pulls that line's order
        /// data. aMoSeq must parse as an Int32, or Convert.ToInt32 throws FormatException before
        /// anything changes.
        /// </summary>
        public void SetMoId(string aMoCode, string aMoSeq)
        {
            __moRouting.SetMoId(aMoCode, Convert.ToInt32(aMoSeq));

            // Cleared before the lookup, so an order line that does not resolve to a MoDId leaves
            // no data from the previous order behind, and the header getters fall back to empty
            // values.
            __orderdata = null;

            if (!__moRouting.IsPropertyNull("MoDId"))
            {
                // The fetch has to come first: Part and MoQty on the next two lines read the
                // __orderdata just assigned.
                __orderdata = SFExecutor.BFSfcProcess_GetOrderDataByMoDId(__moRouting.MoDId, this);
                __moRouting.Part = Part;
                __moRouting.Qty = Convert.ToDecimal(MoQty);
                //默认批量
                for (int i = 0; i < __moRouting.MoRoutingDetails.Count; i++)
                {
                    // Only the first shift of each detail gets the routing quantity. Details with
                    // no shifts are skipped, and any later shifts keep their values.
                    if (__moRouting.MoRoutingDetails[i].MoRoutingDShifts.Count > 0)
                    {
                        __moRouting.MoRoutingDetails[i].MoRoutingDShifts[0].MoQty = __moRouting.MoQty;
                    }
                }
            }

        }

        /// <summary>
        /// The stored sort sequence goes through Int32 before ToString, so a stored 10.0 displays
        /// as "10". Empty while no order data is held.
        /// </summary>
        public string MoSeq
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToInt32(__orderdata.Tables[0].Rows[0]["SortSeq"]).ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 建单时的参照
        /// </summary>
        public string MoDId
        {
            // Empty when there is no entity or its MoDId is null. Otherwise the id as a string.
            // The head XML writes this value under MoDId.
            get
            {
                string sMoDId = "";
                if (__moRouting != null)
                {
                    if (!__moRouting.IsPropertyNull("MoDId"))
                    {
                        sMoDId = __moRouting.MoDId.ToString();
                    }

                }

                return sMoDId;
            }
        }

        /// <summary>
        /// The order row's PartId as a string. Part looks this value up, and an empty value makes
        /// Part return null.
        /// </summary>
        public string PartId
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["PartId"]);
                }
                else
                {
                    return "";
                }
            }
        }

        public string SoCode
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["SoCode"]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// A stored sequence of 0 counts as no sales-order line and returns an empty string. For
        /// example, SoSeq 3 gives "3" and SoSeq 0 gives "".
        /// </summary>
        public string SoSeq
        {
            get
            {
                int intSoSeq = 0;

                if (__orderdata != null)
                {
                    intSoSeq = Convert.ToInt32(__orderdata.Tables[0].Rows[0]["SoSeq"]);

                    if (intSoSeq != 0)
                    {
                        return intSoSeq.ToString();
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// The stored integer is cast to EnumSoType and passed through _GetDisplayValue, so the
        /// caller gets display text, not the number.
        /// </summary>
        public string SoType
        {
            get
            {
                if (__orderdata != null)
                {
                    return _GetDisplayValue((EnumSoType)(Convert.ToInt32(__orderdata.Tables[0].Rows[0]["SoType"])));
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Resolves the order's PartId through the PartRef cache by integer key. Null while PartId
        /// is empty, which is the case whenever no order data is held.
        /// </summary>
        public PartRefItem Part
        {
            get
            {
                if (PartId == "")
                {
                    return null;
                }
                else
                {
                    return PartRef.Instance[Convert.ToInt32(PartId)];
                }
            }
        }

        /// <summary>
        /// Formatted with ToShortDateString, so the text follows the current culture's short date
        /// pattern. DueDate works the same way.
        /// </summary>
        public string StartDate
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToDateTime(__orderdata.Tables[0].Rows[0]["StartDate"]).ToShortDateString();
                }
                else
                {
                    return "";
                }
            }
        }

        public string DueDate
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToDateTime(__orderdata.Tables[0].Rows[0]["DueDate"]).ToShortDateString();
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// Returns "0" rather than "" while no order data is held, so callers that run
        /// Convert.ToDecimal(MoQty) get 0 instead of a FormatException.
        /// </summary>
        public string MoQty
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["Qty"]);
                }
                else
                {
                    return "0";
                }
            }
        }

        /// <summary>
        /// Auxiliary-unit code, name and quantity, plus the change rate, come straight from the
        /// order row as strings. Each one is empty while no order data is held.
        /// </summary>
        public string AuxUnitCode
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["AuxUnitCode"]);
                }
                else
                {
                    return "";
                }
            }
        }

        public string AuxUnitName
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["AuxUnitName"]);
                }
                else
                {
                    return "";
                }
            }
        }


        public string AuxQty
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["AuxQty"]);
                }
                else
                {
                    return "";
                }
            }
        }

        public string ChangeRate
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["ChangeRate"]);
                }
                else
                {
                    return "";
                }
            }
        }

        public string MoLotCode
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["MoLotCode"]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// Inventory code from the resolved Part, or an empty string when Part.IsValidPart()
        /// reports the part as invalid.
        /// </summary>
        public string InvCode
        {
            get
            {
                string strRtn = "";

                if (Part.IsValidPart())
                {
                    strRtn = Part.InvCode;
                }

                return strRtn;
            }
        }

        /// <summary>
        /// Builds the column name by appending the index to "Free", so index 3 reads column
        /// "Free3". A name the order table does not contain makes the DataRow indexer throw
        /// ArgumentException. The head XML builder asks for 1 to 10.
        /// </summary>
        public string GetInvFreeProperty(int index)
        {
            string strRtn = "";

            if (__orderdata != null)
            {
                //order from 1...10
                strRtn = Convert.ToString(__orderdata.Tables[0].Rows[0]["Free" + index]);
            }

            return strRtn;
        }

        /// <summary>
        /// The index goes straight to the inventory's InvDefined collection. The head XML builder
        /// asks for 1 to 16.
        /// </summary>
        public string GetInvDefineProperty(int index)
        {
            string strRtn = "";

            if (Part.IsValidPart())
            {
                strRtn = Part.Inventory.InvDefined[index].ToString();
            }

            return strRtn;
        }


        /// <summary>
        /// Name, specification, additional code and unit name all come from the resolved Part's
        /// Inventory, and each is empty when the part is invalid.
        /// </summary>
        public string InvName
        {
            get
            {
                string strRtn = "";

                if (Part.IsValidPart())
                {
                    strRtn = Part.Inventory.InvName;
                }

                return strRtn;
            }
        }


        public string InvStd
        {
            get
            {
                string strRtn = "";

                if (Part.IsValidPart())
                {
                    strRtn = Part.Inventory.InvStd;
                }

                return strRtn;
            }
        }


        public string InvAddCode
        {
            get
            {
                string strRtn = "";

                if (Part.IsValidPart())
                {
                    strRtn = Part.Inventory.InvAddCode;
                }

                return strRtn;
            }
        }


        public string InvUnit
        {
            get
            {
                string strRtn = "";

                if (Part.IsValidPart())
                {
                    strRtn = Part.Inventory.ComMetricUnit.UnitName;
                }

                return strRtn;
            }
        }


        /// <summary>
        /// An empty string maps to a null VTid in both directions. Any other value set here must
        /// parse as an Int32.
        /// </summary>
        public string VTid
        {
            get
            {
                if (__moRouting.IsPropertyNull("VTid"))
                {
                    return "";
                }
                else
                {
                    return Convert.ToString(__moRouting.VTid);
                }
            }
            set
            {
                if (value.Equals(""))
                {                    
                    __moRouting.SetPropertyNull("VTid");
                }
                else
                {
                    __moRouting.VTid = Convert.ToInt32(value);
                }
            }
        }

        /// <summary>
        /// Looks up the stored creator code in the UserRef cache and shows the user's name. It
        /// falls back to the raw code when the user is invalid or has no UserName, and returns
        /// empty when there is no common item or no creator.
        /// </summary>
        public string CreateUser
        {
            get
            {
                if (__moRouting.CommonItem == null || __moRouting.CommonItem.IsPropertyNull("CreateUser"))
                {
                    return string.Empty;
                }
                else
                {
                    string strCreateUser = __moRouting.CommonItem.CreateUser;
                    UserRefItem refItem = UserRef.Instance[strCreateUser];

                    if (refItem.IsValidUser() && !refItem.IsPropertyNull("UserName"))
                    {
                        return refItem.UserName;
                    }
                    else
                    {
                        return strCreateUser;
                    }

                }
            }
        }

        /// <summary>
        /// Uses ToLongDateString, a longer format than the header's order dates. Empty while
        /// CreateDate is null.
        /// </summary>
        public string CreateDate
        {
            get
            {
                if (!__moRouting.CommonItem.IsPropertyNull("CreateDate"))
                {
                    return __moRouting.CommonItem.CreateDate.ToLongDateString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Resolves the modifier code to a name the same way CreateUser resolves the creator.
        /// </summary>
        public string ModifyUser
        {
            //取用户名
            get
            {
                if (__moRouting.CommonItem == null || __moRouting.CommonItem.IsPropertyNull("ModifyUser"))
                {
                    return string.Empty;
                }
                else
                {
                    string strModifyUser = __moRouting.CommonItem.ModifyUser;
                    UserRefItem refItem = UserRef.Instance[strModifyUser];

                    if (refItem.IsValidUser() && !refItem.IsPropertyNull("UserName"))
                    {
                        return refItem.UserName;
                    }
                    else
                    {
                        return strModifyUser;
                    }

                }
            }
        }


        public string ModifyDate
        {
            get
            {
                if (!__moRouting.CommonItem.IsPropertyNull("ModifyDate"))
                {
                    return __moRouting.CommonItem.ModifyDate.ToLongDateString();
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// Header user-defined field by index, read through ToString on the entity's
        /// UserDefinedItem. The head XML builder reads indexes 1 to 16.
        /// </summary>
        public string GetDefineProperty(int index)
        {
            return __moRouting.UserDefinedItem[index].ToString();
        }

        /// <summary>
        /// Writes the raw string into the header user-defined field. No conversion or validation
        /// happens here.
        /// </summary>
        public void SetDefineProperty(int index, string val)
        {
            __moRouting.UserDefinedItem[index] = val;
        }

        /// <summary>
        /// Department code and name come from the order row through ToString, and are empty while
        /// no order data is held.
        /// </summary>
        public string DepCode
        {
            get
            {
                if (__orderdata != null)
                {
                    return __orderdata.Tables[0].Rows[0]["DepCode"].ToString();
                }
                else
                {
                    return "";
                }

            }
        }

        public string DepName
        {
            get
            {
                if (__orderdata != null)
                {
                    return __orderdata.Tables[0].Rows[0]["DepName"].ToString();
                }
                else
                {
                    return "";
                }

            }
        }

        /// <summary>
        /// The stored status integer is cast to EnumStatus for display. While no order data is
        /// held, the display text for EnumStatus.Opening is returned instead of an empty string.
        /// </summary>
        public string Status
        {
            get
            {
                if (__orderdata != null)
                {
                    return _GetDisplayValue((EnumStatus)(Convert.ToInt32(__orderdata.Tables[0].Rows[0]["Status"])));
                }

                return _GetDisplayValue(EnumStatus.Opening);
            }
        }

        /// <summary>
        /// Read straight from the entity. The detail XML builder also uses this id to fetch the
        /// delete flags.
        /// </summary>
        public string MoRoutingId
        {
            get
            {
                return __moRouting.MoRoutingId.ToString();
            }
        }

        public string MrpQty
        {
            get
            {
                if (__orderdata != null)
                {
                    return __orderdata.Tables[0].Rows[0]["MrpQty"].ToString();
                }
                else
                {
                    return "";
                }

            }
        }

        /// <summary>
        /// The stored class integer is cast to EnumMoClassQuery and turned into display text.
        /// </summary>
        public string MoClass
        {
            get
            {
                if (__orderdata != null)
                {
                    return _GetDisplayValue((EnumMoClassQuery)(Convert.ToInt32(__orderdata.Tables[0].Rows[0]["MoClass"])));
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Empty unless the part is valid and its BasEngineerFigNo is set.
        /// </summary>
        public string BasEngineerFigNo
        {
            get
            {
                string strRtn = "";

                if (Part.IsValidPart() && !Part.IsPropertyNull("BasEngineerFigNo"))
                {
                    strRtn = Part.BasEngineerFigNo;
                }

                return strRtn;

            }
        }

        public string SourceMoCode
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["SourceMoCode"]);
                }
                else
                {
                    return "";
                }

            }
        }

        /// <summary>
        /// A zero source sequence returns an empty string, the same rule SoSeq follows. For
        /// example, 0 gives "" and 2 gives "2".
        /// </summary>
        public string SourceMoSeq
        {
            get
            {
                int intSourceMoSeq = 0;
                if (__orderdata != null)
                {
                    intSourceMoSeq = Convert.ToInt32(__orderdata.Tables[0].Rows[0]["SourceMoSeq"]);
                    if (intSourceMoSeq != 0)
                    {
                        return intSourceMoSeq.ToString();
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Filled from the order row's SourceQCCode column.
        /// </summary>
        public string SourceScrapCode
        {
            get
            {
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["SourceQCCode"]);
                }
                else
                {
                    return "";
                }
            }
        }

        public string QualifiedInQty
        {
            get
            {
                if (__orderdata != null)
                {
                    return __orderdata.Tables[0].Rows[0]["QualifiedInQty"].ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        #endregion

        #region 单体

        /// <summary>
        /// Row count the base class uses for the detail grid. It equals the number of routing
        /// details on the entity.
        /// </summary>
        protected override int _DetailCount
        {
            get
            {
                return __moRouting.MoRoutingDetails.Count;
            }
        }

        /// <summary>
        /// Every __detailD property reads or writes the detail at _CurrentDetailPropertyRow, so the
        /// caller must set that row first, as the detail XML builder does.
        /// </summary>
        private string __detailDOpSeq
        {
            get
            {

                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];

                string retValue = "";

                if (!item.IsPropertyNull("OpSeq"))
                {
                    // Utils.GetFormatNum normalises the stored sequence before it is shown and
                    // before it is compared with the delete-flag table.
                    retValue = Utils.GetFormatNum(item.OpSeq);
                    // Outside ReadOnly the normalised form is written back, so just reading the
                    // row in an edit mode can change the entity's DataSet. In ReadOnly the stored
                    // value is left alone.
                    if (_BillEditingMode != EnumBillEditingMode.ReadOnly)
                    {
                        item.OpSeq = retValue;
                    }
                }
                return retValue;

            }
            set
            {
                // Input that Utils.IsValidNum rejects is dropped silently, and the row keeps its
                // old sequence.
                if (!Utils.IsValidNum(value))
                {
                    return;
                }

                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                item.OpSeq = Utils.GetFormatNum(value);

            }
        }

        private string __detailDMoRoutingDId
        {
            get
            {
                // Empty when the detail has no MoRoutingDId yet.
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];

                if (!item.IsPropertyNull("MoRoutingDId"))
                {
                    return item.MoRoutingDId.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        private string __detailDOpCode
        {
            get
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];

                // Code and description are shown only when the row's Operation passes
                // IsValidOperation. Otherwise they are empty.
                if (item.Operation.IsValidOperation())
                {
                    return item.Operation.OpCode;
                }
                else
                {
                    return "";
                }

            }
            set
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                // The operation is set together with the header quantity and Part. The quantity is
                // "0" and Part is null while no order data is held.
                item.SetOperationId(value, Convert.ToDecimal(this.MoQty),
                   Part);
            }
        }

        private string __detailDOpDescription
        {
            get
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];

                if (item.Operation.IsValidOperation())
                {
                    return item.Operation.Description;
                }
                else
                {
                    return "";
                }

            }
        }

        private string __detailDDescription
        {
            get
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];

                // A null Description reads as empty, and writing an empty string sets it back to
                // null.
                if (!item.IsPropertyNull("Description"))
                {
                    return item.Description;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                if (value.Equals(""))
                {                    
                    item.SetPropertyNull("Description");
                }
                else
                {
                    item.Description = value;                    
                }

            }
        }

        private string __detailDWcCode
        {
            get
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];

                // Work-centre code and description come from the row's WorkCenter object, and are
                // empty when that object is not a valid work centre.
                if (item.WorkCenter.IsValidWorkCenter())
                {
                    return item.WorkCenter.WcCode;
                }
                else
                {
                    return "";
                }

            }
            set
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                // The work centre is set through SetWcId from the code, not by assigning WcCode
                // directly.
                item.SetWcId(value);
            }
        }

        private string __detailDWcDescription
        {
            get
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];

                if (item.WorkCenter.IsValidWorkCenter())
                {
                    return item.WorkCenter.Description;
                }
                else
                {
                    return "";
                }

            }
        }

        private string __detailDSubFlag
        {
            get
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                // A null SubFlag displays as false.
                if (!item.IsPropertyNull("SubFlag"))
                {
                    return _GetDisplayValue(item.SubFlag);
                }
                else
                {

                    return _GetDisplayValue(false);
                }
            }
            set
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                item.SubFlag = _GetBoolValue(value);
                // Turning the subcontract flag off also clears the vendor, so a vendor is never
                // kept on a row that is not subcontracted.
                if (!item.SubFlag)
                {
                    item.SetPropertyNull("SVendorCode");
                }

            }
        }

        private string __detailDSVendorCode
        {
            get
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                if (!item.IsPropertyNull("SVendorCode"))
                {
                    return item.SVendorCode;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                // The vendor is cleared when the value is empty or SubFlag is off. The flag
                // therefore has to be set before the vendor code, or the code is discarded.
                if (value.Equals("") || !item.SubFlag)
                {
                    item.SetPropertyNull("SVendorCode");                    
                }
                else
                {
                    item.SVendorCode = value;
                    //上面的一句会变动MoRoutingDetail的Vendor对象，从而可能会由有效的Vendor对象变成无效的Vendor对象，在判断了Vendor对象无效的情况下能置为null 20061014
                    item.SVendorCode = item.Vendor.VenCode;
                }
            }
        }

        private string __detailDVenName
        {
            get
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];

                // Vendor name from the row's Vendor object, empty when that vendor is not valid.
                if (item.Vendor.IsValidVendor())
                {
                    return item.Vendor.VenName;
                }
                else
                {
                    return "";
                }

            }
        }

        private string __detailDStartDate
        {
            get
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                if (!item.IsPropertyNull("StartDate"))
                {
                    return item.StartDate.ToShortDateString();
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Values that Utils.IsDateTimeString rejects are ignored. The empty-string branch
                // below runs only if that check accepts an empty string.
                if (!Utils.IsDateTimeString(value))
                {

                    return;
                }
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                if (value.Equals(""))
                {                    
                    item.SetPropertyNull("StartDate");
                }
                else
                {
                    // Convert.ToDateTime parses the text with the current culture.
                    item.StartDate = Convert.ToDateTime(value);
                }
            }
        }

        private string __detailDDueDate
        {
            get
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                if (!item.IsPropertyNull("DueDate"))
                {
                    return item.DueDate.ToShortDateString();
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Follows the same rules as the start date: rejected strings are ignored, empty
                // clears the date, and anything else is parsed with Convert.ToDateTime.
                if (!Utils.IsDateTimeString(value))
                {
                    return;
                }
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                if (value.Equals(""))
                {                    
                    item.SetPropertyNull("DueDate");
                }
                else
                {
                    item.DueDate = Convert.ToDateTime(value);
                }
            }
        }

        private string __detailDQualifiedQty
        {
            get
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                if (!item.IsPropertyNull("QualifiedQty"))
                {
                    return item.QualifiedQty.ToString();
                }
                else
                {
                    return "";
                }
            }
            set
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                // An empty string sets QualifiedQty to null. Any other value must parse as a
                // decimal.
                if (value.Equals(""))
                {                    
                    item.SetPropertyNull("QualifiedQty");
                }
                else
                {
                    item.QualifiedQty = Convert.ToDecimal(value);
                }
            }
        }

        private string __detailDAuxQualifiedQty
        {
            get
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                // Qualified quantity in auxiliary units: QualifiedQty divided by the row's
                // ChangeRate. For example, 120 with a rate of 12 gives "10". Empty unless both
                // values are set.
                if (!item.IsPropertyNull("QualifiedQty") && !item.IsPropertyNull("ChangeRate"))
                {
                    return (item.QualifiedQty / item.ChangeRate).ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        private string __detailDAuxMoQty
        {
            get
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];

                // The header MoQty divided by the row's ChangeRate. For example, a MoQty of 500
                // with a rate of 5 gives "100". Empty while the rate is null.
                if (!item.IsPropertyNull("ChangeRate"))
                {
                    return (Convert.ToDecimal(this.MoQty) / item.ChangeRate).ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        private string __detailDRefusedQty
        {
            get
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                if (!item.IsPropertyNull("RefusedQty"))
                {
                    return item.RefusedQty.ToString();
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // An empty string sets RefusedQty to null before any decimal conversion is tried.
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                if (value.Equals(""))
                {                    
                    item.SetPropertyNull("RefusedQty");
                }
                else
                {
                    //Convert.ToDecimal("")在fr界面上的行为不一致
                    item.RefusedQty = Convert.ToDecimal(value);
                }
            }
        }

        private string __detailDScrapQty
        {
            get
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                if (!item.IsPropertyNull("ScrapQty"))
                {
                    return item.ScrapQty.ToString();
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // An empty string sets ScrapQty to null, and any other value must parse as a
                // decimal.
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                if (value.Equals(""))
                {                    
                    item.SetPropertyNull("ScrapQty");
                }
                else
                {
                    item.ScrapQty = Convert.ToDecimal(value);
                }
            }
        }

        private string __detailDRemark
        {
            get
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];

                if (!item.IsPropertyNull("Remark"))
                {
                    return item.Remark;
                }
                else
                {
                    return "";
                }


            }
            set
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                // An empty remark is stored as null, not as an empty string.
                if (value.Equals(""))
                {                    
                    item.SetPropertyNull("Remark");
                }
                else
                {
                    item.Remark = value;
                }
            }
        }

        private string __detailDDeleteFlag
        {
            get
            {

                // Asks the server on every read whether the order's operation can be deleted. The
                // result is "0" when it can and "1" when it cannot. The detail XML builder takes
                // its flag from _getdeleteflag instead.
                if (SFExecutor.BFSfcProcess_CanDeleteByOrder(__moRouting.MoDId, __detailDOpSeq, this))
                {
                    return "0";
                }
                else
                {
                    return "1";
                }

            }
        }

        /// <summary>
        /// Detail user-defined field by index on the current row. The detail XML builder reads
        /// indexes 22 to 37.
        /// </summary>
        private string __GetDetailDDefineProperty(int index)
        {
            MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];

            return item.UserDefinedItem[index].ToString();
        }

        private void __SetDetailDDefineProperty(int index, string val)
        {
            MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
            item.UserDefinedItem[index] = val;
        }

        private string __detailDIsReport
        {
            get
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                // The null check uses ReportFlag, but the value shown comes from IsReportPoint. A
                // null flag displays as true.
                if (!item.IsPropertyNull("ReportFlag"))
                {
                    return _GetDisplayValue(item.IsReportPoint);
                }
                else
                {
                    return _GetDisplayValue(true);
                }
            }
            set
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                item.IsReportPoint = _GetBoolValue(value);
            }
        }

        private string __detailDIsBF
        {
            get
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                // A null BFFlag displays as false. The setter converts the display text back with
                // _GetBoolValue.
                if (!item.IsPropertyNull("BFFlag"))
                {
                    return _GetDisplayValue(item.IsBF);
                }
                else
                {
                    return _GetDisplayValue(false);
                }
            }
            set
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                item.IsBF = _GetBoolValue(value);
            }
        }

        private string __detailDCanModify
        {
            get
            {
                // Works out whether the current row holds the lowest operation sequence on the
                // routing and passes that to IsUpdate. The result is "1" when the row may be
                // modified and "0" when it may not.
                bool isMinOpSeq = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow].OpSeq == __moRouting.MoRoutingDetails.GetMinOpSeq();

                bool canUpdate = __moRouting.MoRoutingDetails.IsUpdate(_CurrentDetailPropertyRow, isMinOpSeq);
                if (canUpdate)
                {
                    return "1";
                }
                else
                {
                    return "0";
                }
            }
        }

        private string __detailDIsFee
        {
            get
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                // A null FeeFlag displays as true, the same default the report flag uses.
                if (!item.IsPropertyNull("FeeFlag"))
                {
                    return _GetDisplayValue(item.IsFee);
                }
                else
                {
                    return _GetDisplayValue(true);
                }
            }
            set
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                item.IsFee = _GetBoolValue(value);
            }
        }

        private string __detailDIsPlanSub
        {
            get
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                // A null PlanSubFlag displays as false.
                if (!item.IsPropertyNull("PlanSubFlag"))
                {
                    return _GetDisplayValue(item.IsPlanSub);
                }
                else
                {
                    return _GetDisplayValue(false);
                }
            }
            set
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                item.IsPlanSub = _GetBoolValue(value);
            }
        }

        private string __detailDDeliverDays
        {
            get
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                if (!item.IsPropertyNull("DeliveryDays"))
                {
                    return item.DeliveryDays.ToString();
                }
                else
                {
                    return "";
                }
            }
            set
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                // An empty value stores 0 days instead of null, so the field reads back as "0",
                // not empty.
                if (value.Equals(""))
                {                    
                    item.DeliveryDays = 0;
                }
                else
                {
                    item.DeliveryDays = Convert.ToInt32(value);
                }
            }
        }

        private string __detailDOpUnitCode
        {
            get
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                // The null check is on AuxUnitCode, but the shown value comes from OpUnitCode.
                if (!item.IsPropertyNull("AuxUnitCode"))
                {
                    return item.OpUnitCode.ToString();
                }
                else
                {
                    return "";
                }
            }
            set
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                // Clearing the unit also clears ChangeRate, so a row never keeps a conversion rate
                // without its unit.
                if (value.Equals(""))
                {                    
                    item.SetPropertyNull("AuxUnitCode");
                    item.SetPropertyNull("ChangeRate");
                }
                else
                {
                    item.OpUnitCode = value;
                    //这里会检查value的有效性，因为ComMetricUnit可能会发生变化，也会改变OpUnitCode 20061014
                    item.OpUnitCode = item.ComMetricUnit.UnitCode;
                }
            }
        }

        private string __detailDOpUnitName
        {
            get
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                if (!item.IsPropertyNull("AuxUnitCode"))
                {
                    return item.ComMetricUnit.UnitName.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        private string __detailDChangeRate
        {
            get
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                // An empty string sets ChangeRate to null. AuxQualifiedQty and AuxMoQty then read
                // as empty for this row.
                if (!item.IsPropertyNull("ChangeRate"))
                {
                    return item.ChangeRate.ToString();
                }
                else
                {
                    return "";
                }
            }
            set
            {
                MoRoutingDetail item = __moRouting.MoRoutingDetails[_CurrentDetailPropertyRow];
                if (value.Equals(""))
                {                   
                    item.SetPropertyNull("ChangeRate");
                }
                else
                {
                    item.ChangeRate = Convert.ToDecimal(value);
                }
            }
        }
        #endregion

        #region 数据

        /// <summary>
        /// Builds the single head row of the bill's XML. When there is no entity, it returns true
        /// with empty XML and still names the schema.
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "SF02002Head";

            if (object.Equals(__moRouting, null))
            {
                dataXml = "";
                return true;
            }

            // The order data is fetched again on every head build, so it always follows the
            // entity's current MoDId, even after a load that left older data in place.
            __orderdata = null;

            if (!__moRouting.IsPropertyNull("MoDId"))
            {
                __orderdata = SFExecutor.BFSfcProcess_GetOrderDataByMoDId(__moRouting.MoDId, this);
                // Part and the routing MoQty are copied from the fresh order data before the shift
                // quantities, which are taken from the routing MoQty just set.
                __moRouting.Part = Part;
                __moRouting.MoQty = Convert.ToDecimal(MoQty);
                for (int i = 0; i < __moRouting.MoRoutingDetails.Count; i++)
                {
                    if (__moRouting.MoRoutingDetails[i].MoRoutingDShifts.Count > 0)
                    {
                        __moRouting.MoRoutingDetails[i].MoRoutingDShifts[0].MoQty = __moRouting.MoQty;
                    }
                }
            }

            // Values are added to the open row in the order listed, after NewDataRow and before
            // EndDataRow. PushData then returns the finished XML.
            DPObject.XmlDataCreator dataCreator = new DPObject.XmlDataCreator();
            dataCreator.NewDataRow();

            dataCreator.AddData("MoCode", this.MoCode);
            dataCreator.AddData("MoSeq", this.MoSeq);
            dataCreator.AddData("PartId", this.PartId);
            dataCreator.AddData("StartDate", this.StartDate);
            dataCreator.AddData("DueDate", this.DueDate);
            dataCreator.AddData("MoQty", this.MoQty);
            dataCreator.AddData("InvCode", this.InvCode);
            dataCreator.AddData("InvName", this.InvName);
            dataCreator.AddData("InvStd", this.InvStd);
            dataCreator.AddData("BasEngineerFigNo", this.BasEngineerFigNo);
            dataCreator.AddData("InvAddCode", this.InvAddCode);
            dataCreator.AddData("InvUnit", this.InvUnit);
            dataCreator.AddData("MoDId", this.MoDId);
            dataCreator.AddData("SoCode", this.SoCode);
            dataCreator.AddData("SoSeq", this.SoSeq);
            dataCreator.AddData("SoType", this.SoType);
            // The common item's standard fields are appended through EntityCommonItemProxy in the
            // middle of the row, between the sales-order fields and the auxiliary-unit fields.
            new EntityCommonItemProxy(__moRouting.CommonItem).AppendStandardXmlData(dataCreator, false);

            dataCreator.AddData("AuxQty", this.AuxQty);
            dataCreator.AddData("AuxUnitCode", this.AuxUnitCode);
            dataCreator.AddData("AuxUnitName", this.AuxUnitName);
            dataCreator.AddData("ChangeRate", this.ChangeRate);
            dataCreator.AddData("MoLotCode", this.MoLotCode);
            dataCreator.AddData("Status", this.Status);
            dataCreator.AddData("DepCode", this.DepCode);
            dataCreator.AddData("DepName", this.DepName);
            dataCreator.AddData("MoRoutingId", this.MoRoutingId);
            dataCreator.AddData("MoClass", this.MoClass);
            dataCreator.AddData("MrpQty", this.MrpQty);

            // Ten inventory free fields, then sixteen inventory defined fields, then sixteen
            // header defined fields. Each gets a name suffix that runs from 1 upward.
            for (int i = 1; i <= 10; i++)
            {
                dataCreator.AddData("InvFree_" + i, this.GetInvFreeProperty(i));
            }

            for (int i = 1; i <= 16; i++)
            {
                dataCreator.AddData("InvDefine_" + i, this.GetInvDefineProperty(i));
            }

            for (int i = 1; i <= 16; i++)
            {
                dataCreator.AddData("Define_" + i, this.GetDefineProperty(i));
            }

            dataCreator.AddData("VTid", VTid);
            dataCreator.AddData("SourceMoCode", SourceMoCode);
            dataCreator.AddData("SourceMoSeq", SourceMoSeq);
            dataCreator.AddData("SourceScrapCode", SourceScrapCode);
            dataCreator.AddData("QualifiedInQty", QualifiedInQty);
            // editprop is always written as an empty string.
            dataCreator.AddData("editprop", "");

            dataCreator.EndDataRow();

            dataXml = dataCreator.PushData();

            return true;
        }

        /// <summary>
        /// Builds one XML row per routing detail. When there is no entity, it returns true with
        /// empty XML.
        /// </summary>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "SF02002Detail";

            if (object.Equals(__moRouting, null))
            {
                dataXml = "";
                return true;
            }

            DPObject.XmlDataCreator dataCreator = new DPObject.XmlDataCreator();
            // The delete flags are fetched before the loop, because _getdeleteflag reads
            // __deleteflag for every row.
            __deleteflag = null;
            __deleteflag = SFExecutor.BFSfcProcess_GetDeleteFlagFromOrder(__moRouting.MoRoutingId, this);

            int Count = __moRouting.MoRoutingDetails.Count;
            for (int i = 0; i < Count; i++)
            {
                // Moving the shared row index here is what makes every __detailD getter below read
                // detail i. After the loop the index stays on the last row.
                _CurrentDetailPropertyRow = i;

                dataCreator.NewDataRow();
                //子工序开工单信息
                dataCreator.AddData("DOpSeq", __detailDOpSeq);
                dataCreator.AddData("DOpCode", __detailDOpCode);

                dataCreator.AddData("DDescription", __detailDDescription);

                dataCreator.AddData("DWcCode", __detailDWcCode);
                dataCreator.AddData("DWcDescription", __detailDWcDescription);
                dataCreator.AddData("DSubFlag", __detailDSubFlag);
                dataCreator.AddData("DSVendorCode", __detailDSVendorCode);
                dataCreator.AddData("DVenName", __detailDVenName);

                dataCreator.AddData("DStartDate", __detailDStartDate);
                dataCreator.AddData("DDueDate", __detailDDueDate);

                dataCreator.AddData("DQualifiedQty", __detailDQualifiedQty);
                dataCreator.AddData("DRefusedQty", __detailDRefusedQty);
                dataCreator.AddData("DScrapQty", __detailDScrapQty);

                dataCreator.AddData("DRemark", __detailDRemark);

                // The flag comes from the prefetched table and is matched on the formatted
                // sequence. Outside ReadOnly, reading DOpSeq may already have written that
                // formatted sequence back to the row.
                dataCreator.AddData("DDeleteFlag", _getdeleteflag(__detailDOpSeq));

                dataCreator.AddData("DMoRoutingDId", __detailDMoRoutingDId);

                dataCreator.AddData("DIsBF", __detailDIsBF);
                dataCreator.AddData("DIsFee", __detailDIsFee);
                dataCreator.AddData("DIsPlanSub", __detailDIsPlanSub);
                dataCreator.AddData("DIsReport", __detailDIsReport);
                dataCreator.AddData("DDeliverDays", this.__detailDDeliverDays);
                dataCreator.AddData("DOpUnitCode", this.__detailDOpUnitCode);
                dataCreator.AddData("DOpUnitName", this.__detailDOpUnitName);
                dataCreator.AddData("DChangeRate", this.__detailDChangeRate);
                dataCreator.AddData("DAuxQualifiedQty", this.__detailDAuxQualifiedQty);
                dataCreator.AddData("DAuxMoQty", this.__detailDAuxMoQty);
                dataCreator.AddData("DCanModify", this.__detailDCanModify);

                // Sixteen detail defined fields, named DDefine_22 through DDefine_37.
                for (int j = 22; j <= 37; j++)
                {
                    dataCreator.AddData("DDefine_" + j, __GetDetailDDefineProperty(j));
                }

                dataCreator.AddData("editprop", "");

                dataCreator.EndDataRow();
            }
            dataXml = dataCreator.PushData();

            return true;

        }

        /// <summary>
        /// Scans the prefetched table for the first row whose column 0 text equals opseq. A
        /// positive column 1 gives "0", and zero or less gives "1". When no row matches, the result
        /// is also "1". For example, a row ("10", 3) with opseq "10" gives "0".
        /// </summary>
        private string _getdeleteflag(string opseq)
        {
            for (int i = 0; i < __deleteflag.Tables[0].Rows.Count; i++)
            {
                // The match is an exact string comparison, so the sequence in column 0 must have
                // the same text form as the one produced by Utils.GetFormatNum.
                if (opseq == __deleteflag.Tables[0].Rows[i][0].ToString())
                {
                    if (Convert.ToDecimal(__deleteflag.Tables[0].Rows[i][1]) > 0)
                    {
                        return "0";
                    }
                    else
                    {
                        return "1";
                    }
                }
            }
            return "1";

        }

        /// <summary>
        /// 0 when the entity has no MoDId. Otherwise the type that MOMExecutor reports for that
        /// order line.
        /// </summary>
        private int MomType
        {
            get
            {
                int iMomType = 0;
                if (!__moRouting.IsPropertyNull("MoDId"))
                {
                    iMomType = MOMExecutor.BFMom_GetMomTypeByMoDId(__moRouting.MoDId, this);
                }

                return iMomType;
            }
        }

        #endregion

        #endregion

        #region 接口实现

        #region IPageUpDown

        /// <summary>
        /// Starts an empty bill: a new MoRoutingDs with one blank header row, wrapped in a fresh
        /// entity, in NewBill mode. __orderdata and CurrentId keep their previous values.
        /// </summary>
        public void New()
        {
            _BillEditingMode = EnumBillEditingMode.NewBill;
            MoRoutingDs sfmorouting = new MoRoutingDs();
            MoRoutingDs.MoroutingRow row = sfmorouting.Morouting.NewMoroutingRow();
            sfmorouting.Morouting.AddMoroutingRow(row);
            __moRouting = new MoRouting(sfmorouting);
        }

        /// <summary>
        /// Loads the routing with the given id. UFArgumentException is wrapped in
        /// UFRunTimeException. UFNoDataException drops the entity, sets CurrentId to -1 and is
        /// rethrown.
        /// </summary>
        public void LoadById(int id)
        {
            EnumMoOrder moOrder = EnumMoOrder.GroupByMoCode;

            MoRoutingDs sfmorouting = null;
            try
            {
                sfmorouting = SFExecutor.BFMoRouting_LoadData("LoadById", id, moOrder, this);

            }
            catch (UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFMoRouting_LoadData!", e);
            }
            catch (UFNoDataException e)
            {
                this.__moRouting = null;
                this.CurrentId = -1;
                throw e;
            }
            __moRouting = new MoRouting(sfmorouting);

            // Part comes from the order data still held from the previous fetch. The head XML
            // builder fetches that data again for the newly loaded MoDId.
            if (__orderdata != null)
            {
                __moRouting.Part = Part;
            }
            //默认批量
            for (int i = 0; i < __moRouting.MoRoutingDetails.Count; i++)
            {
                if (__moRouting.MoRoutingDetails[i].MoRoutingDShifts.Count > 0)
                {
                    __moRouting.MoRoutingDetails[i].MoRoutingDShifts[0].MoQty = __moRouting.MoQty;
                }
            }

            // The id is taken from the loaded entity, not from the argument, and the bill is left
            // in ReadOnly.
            this.CurrentId = __moRouting.MoRoutingId;
            _BillEditingMode = EnumBillEditingMode.ReadOnly;
        }

        /// <summary>
        /// Loads the first routing grouped by MoCode. The id of -1 is passed because the server
        /// picks the record.
        /// </summary>
        public void LoadFirst()
        {
            EnumMoOrder moOrder = EnumMoOrder.GroupByMoCode;

            MoRoutingDs sfmorouting = null;
            try
            {
                sfmorouting = SFExecutor.BFMoRouting_LoadData("LoadFirst", -1, moOrder, this);
            }
            catch (UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFMoRouting_LoadData!", e);
            }
            catch (UFNoDataException e)
            {
                this.__moRouting = null;
                this.CurrentId = -1;
                throw e;
            }

            __moRouting = new MoRouting(sfmorouting);

            if (__orderdata != null)
            {
                __moRouting.Part = Part;
            }

            // Unlike LoadById, this also overwrites the routing MoQty from the held order data
            // before the shift quantities are copied.
            if (__orderdata != null)
            {
                __moRouting.MoQty = Convert.ToDecimal(MoQty);
            }
            //默认批量
            for (int i = 0; i < __moRouting.MoRoutingDetails.Count; i++)
            {
                if (__moRouting.MoRoutingDetails[i].MoRoutingDShifts.Count > 0)
                {
                    __moRouting.MoRoutingDetails[i].MoRoutingDShifts[0].MoQty = __moRouting.MoQty;
                }
            }

            this.CurrentId = __moRouting.MoRoutingId;
            _BillEditingMode = EnumBillEditingMode.ReadOnly;
        }

        /// <summary>
        /// Loads the last routing grouped by MoCode. It handles errors the way LoadFirst does, but
        /// leaves MoQty unchanged.
        /// </summary>
        public void LoadLast()
        {
            EnumMoOrder moOrder = EnumMoOrder.GroupByMoCode;

            MoRoutingDs sfmorouting = null;
            try
            {
                sfmorouting = SFExecutor.BFMoRouting_LoadData("LoadLast", -1, moOrder, this);

            }
            catch (UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFMoRouting_LoadData!", e);
            }
            catch (UFNoDataException e)
            {
                this.__moRouting = null;
                this.CurrentId = -1;
                throw e;
            }

            __moRouting = new MoRouting(sfmorouting);

            if (__orderdata != null)
            {
                __moRouting.Part = Part;
            }

            //默认批量
            for (int i = 0; i < __moRouting.MoRoutingDetails.Count; i++)
            {
                if (__moRouting.MoRoutingDetails[i].MoRoutingDShifts.Count > 0)
                {
                    __moRouting.MoRoutingDetails[i].MoRoutingDShifts[0].MoQty = __moRouting.MoQty;
                }
            }

            this.CurrentId = __moRouting.MoRoutingId;
            _BillEditingMode = EnumBillEditingMode.ReadOnly;
        }

        /// <summary>
        /// Steps to the previous routing. The current id is passed together with the current MoCode
        /// and MoSeq, which are read from the held order data and are empty while none is held.
        /// </summary>
        public void LoadPrev()
        {
            int iCurrentId = -1;
            try
            {
                iCurrentId = this.CurrentId;
            }
            catch (SystemException e)
            {
                throw new UFRunTimeException("The property CurrentId is mistype to call SFExecutor.BFMoRouting_LoadData", e);
            }

            EnumMoOrder moOrder = EnumMoOrder.GroupByMoCode;

            MoRoutingDs sfmorouting = null;
            try
            {
                // This call has only a UFArgumentException handler here, so any other exception
                // leaves the entity and CurrentId as they were.
                sfmorouting = SFExecutor.BFMoRouting_LoadData("LoadPrev", iCurrentId, moOrder, MoCode, MoSeq, this);
            }
            catch (UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFMoRouting_LoadData!", e);
            }

            __moRouting = new MoRouting(sfmorouting);

            if (__orderdata != null)
            {
                __moRouting.Part = Part;
            }

            //默认批量
            for (int i = 0; i < __moRouting.MoRoutingDetails.Count; i++)
            {
                if (__moRouting.MoRoutingDetails[i].MoRoutingDShifts.Count > 0)
                {
                    __moRouting.MoRoutingDetails[i].MoRoutingDShifts[0].MoQty = __moRouting.MoQty;
                }
            }

            this.CurrentId = __moRouting.MoRoutingId;
            _BillEditingMode = EnumBillEditingMode.ReadOnly;
        }

        /// <summary>
        /// Steps to the next routing, with the same inputs and handling as LoadPrev.
        /// </summary>
        public void LoadNext()
        {
            int iCurrentId = -1;
            try
            {
                iCurrentId = this.CurrentId;
            }
            catch (SystemException e)
            {
                throw new UFRunTimeException("The property CurrentId is mistype to call SFExecutor.BFMoRouting_LoadData", e);
            }

            EnumMoOrder moOrder = EnumMoOrder.GroupByMoCode;

            MoRoutingDs sfmorouting = null;
            try
            {
                sfmorouting = SFExecutor.BFMoRouting_LoadData("LoadNext", iCurrentId, moOrder, MoCode, MoSeq, this);
            }
            catch (UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFMoRouting_LoadData!", e);
            }

            __moRouting = new MoRouting(sfmorouting);
            if (__orderdata != null)
            {
                __moRouting.Part = Part;
            }

            //默认批量
            for (int i = 0; i < __moRouting.MoRoutingDetails.Count; i++)
            {
                if (__moRouting.MoRoutingDetails[i].MoRoutingDShifts.Count > 0)
                {
                    __moRouting.MoRoutingDetails[i].MoRoutingDShifts[0].MoQty = __moRouting.MoQty;
                }
            }

            this.CurrentId = __moRouting.MoRoutingId;
            _BillEditingMode = EnumBillEditingMode.ReadOnly;
        }
        #endregion

        #region IBillCommand

        /// <summary>
        /// Only switches the bill to Modify mode. Nothing is loaded or locked here.
        /// </summary>
        public void Edit()
        {
            _BillEditingMode = EnumBillEditingMode.Modify;
        }

        /// <summary>
        /// MayDeleteAll is called first, then the entity's Delete changes its DataSet. That DataSet
        /// goes to the same server save that Save uses, in Modify variation mode.
        /// </summary>
        public void Delete()
        {
            __moRouting.MayDeleteAll();

            __moRouting.Delete();
            MoRoutingDs sfmorouting = (MoRoutingDs)__moRouting.DataObject;
            MomParameter parameter = new MomParameter((MomParameterDs)MOMExecutor.BFMomParameter_LoadData(this));
            SFExecutor.BFSfcProcess_MoRoutingSave(
                sfmorouting,
                parameter.IsUpdMoDate,
                (int)EnumVariationMode.Modify,
                1,
                this);

            // The bill returns to ReadOnly without a reload, so __moRouting still holds the
            // deleted entity.
            _BillEditingMode = EnumBillEditingMode.ReadOnly;
        }

        /// <summary>
        /// Drops unsaved edits by reloading the record with the current id. Not-found is handled
        /// the same way LoadById handles it.
        /// </summary>
        public void Undo()
        {
            int iCurrentId = -1;
            try
            {
                iCurrentId = this.CurrentId;
            }
            catch (SystemException e)
            {
                throw new UFRunTimeException("The property CurrentId is mistype to call SFExecutor.BFMoRouting_LoadData", e);
            }

            EnumMoOrder moOrder = EnumMoOrder.GroupByMoCode;

            MoRoutingDs sfmorouting = null;
            try
            {
                sfmorouting = SFExecutor.BFMoRouting_LoadData("LoadById", iCurrentId, moOrder, this);
            }
            catch (UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFMoRouting_LoadData!", e);
            }
            catch (UFNoDataException e)
            {
                this.__moRouting = null;
                this.CurrentId = -1;
                throw e;
            }

            __moRouting = new MoRouting(sfmorouting);
            if (__orderdata != null)
            {
                __moRouting.Part = Part;
            }

            //默认批量
            for (int i = 0; i < __moRouting.MoRoutingDetails.Count; i++)
            {
                if (__moRouting.MoRoutingDetails[i].MoRoutingDShifts.Count > 0)
                {
                    __moRouting.MoRoutingDetails[i].MoRoutingDShifts[0].MoQty = __moRouting.MoQty;
                }
            }

            this.CurrentId = __moRouting.MoRoutingId;
            _BillEditingMode = EnumBillEditingMode.ReadOnly;
        }

        /// <summary>
        /// Returns 0 when there is nothing to save, either because the entity is blank or because
        /// its DataSet has no changes. After a save it reloads the saved routing and returns 1.
        /// </summary>
        public int Save()
        {
            //保存前根据MoQty进行完工量的分配
            if (MoQty != "")
            {
                // Allocation runs before the HasChanges test, so any change it makes to the
                // DataSet counts as a change to save.
                __moRouting.MoRoutingDetails.UpdateBalMachiningQty(Convert.ToDecimal(MoQty));
            }

            MoRoutingDs sfmorouting = null;
            try
            {
                if (__moRouting.IsBlank())
                {
                    return 0;
                }

                sfmorouting = (MoRoutingDs)__moRouting.DataObject;

                if (!sfmorouting.HasChanges())
                {
                    return 0;
                }

                // The structure check runs before Pack, and both finish before the DataSet is
                // sent. A NullReferenceException from any step in this block is wrapped in
                // UFRunTimeException.
                __moRouting.CheckStructureIntegrity();
                __moRouting.Pack();
            }
            catch (NullReferenceException e)
            {
                throw new UFRunTimeException("the bom entity object is null", e);
            }

            // The parameter's IsUpdMoDate is passed to the save call and also decides whether a
            // variation is logged below.
            MomParameter parameter = new MomParameter((MomParameterDs)MOMExecutor.BFMomParameter_LoadData(this));

            int moRoutingId = SFExecutor.BFSfcProcess_MoRoutingSave(
                sfmorouting,
                parameter.IsUpdMoDate,
                (int)EnumVariationMode.Modify,
                1,
                this);

            // A variation is recorded only when at least one of the three log options is on and
            // the parameter allows order dates to be updated.
            if (MParameters.Instance.Options.MoLogNAStatus ||
                MParameters.Instance.Options.MoLogFMStatus ||
                MParameters.Instance.Options.MoLogOPStatus)
            {
                if (parameter.IsUpdMoDate)
                {
                    MOMExecutor.BFMomProcess_SaveVariation(
                        this.__moRouting.MoId,
                        this.MoCode,
                        EnumVariationStatus.Confirmed,
                        EnumVariationMode.Modify,
                        (int)EnumMomType.Sf,
                        (int)EnumSourceVariation.SourceBill,
                        this);
                }
            }

            // Reloading by the id the server returned sets CurrentId and ReadOnly mode for the
            // saved record.
            LoadById(moRoutingId);

            return 1;
        }

        #endregion

        #region Bill Detail Command

        /// <summary>
        /// Checks the row with __MayDelete, removes it from the detail collection, then has the
        /// base class shift its row bookkeeping. A failure in the check leaves the row in place.
        /// </summary>
        public void DeleteDetail(int row)
        {
            IBusinessRowItemContainer detailCollection = null;
            try
            {
                detailCollection = __moRouting.MoRoutingDetails;
            }
            catch (NullReferenceException e)
            {
                throw new UFRunTimeException("Some bom entity object is null", e);
            }

            __MayDelete(row);
            detailCollection.Remove(row);
            _SynchroDataSortDelete(row);
        }

        /// <summary>
        /// The check is skipped entirely while no order data or entity is held. Otherwise
        /// MayDeleteDetail is called for the row with true.
        /// </summary>
        private void __MayDelete(int row)
        {
            if (__orderdata == null || __moRouting == null)
            {
                return;
            }

            __moRouting.MayDeleteDetail(row, true);

        }


        #endregion

        #region MutiFunction

        /// <summary>
        /// Asks the server to replan this routing by its id. It then reads the date-update flag
        /// from the first row of the parameter set loaded with id 1.
        /// </summary>
        public void ReRoutingPlan()
        {           
            SFExecutor.BFMoRouting_ReRoutingPlan(
                __moRouting.MoRoutingId,
                this);

            MomParameterDs parameterDs = (MomParameterDs)MOMExecutor.BFMomParameter_LoadById(1, this);
            bool bUpdateMoDate = parameterDs.Parameter[0].UpdMoDateFlag;

            if (MParameters.Instance.Options.MoLogNAStatus ||
                MParameters.Instance.Options.MoLogFMStatus ||
                MParameters.Instance.Options.MoLogOPStatus)
            {
                // A variation is logged under the same conditions that Save uses, but the flag
                // comes from the parameter set loaded here.
                if (bUpdateMoDate)
                {
                    MOMExecutor.BFMomProcess_SaveVariation(
                        this.__moRouting.MoId,
                        this.MoCode,
                        EnumVariationStatus.Confirmed,
                        EnumVariationMode.Modify,
                        (int)EnumMomType.Sf,
                        (int)EnumSourceVariation.SourceBill,
                        this);
                }
            }

            int Id = -1;
            try
            {
                Id = this.CurrentId;
            }
            catch (SystemException e)
            {
                throw new UFRunTimeException("The property CurrentId is mistype to call SFExecutor.BFMoRouting_LoadData", e);
            }

            // Reloads the current record so the replanned details are shown, then pushes an
            // information message built from two resource keys.
            LoadById(Id);

            object[] args = { CResource.CreateResource("U8.SFC.1014123") };
            CResource[] resources = { CResource.CreateResource("U8.WELNOREN.Information.Title") };
            this._PushWarnings(args, resources);
        }
        #endregion

        #endregion

        /// <summary>
        /// Gives an entry dialog the entity, the detail at the given row, the row index, the order
        /// data and the program code. An invalid row fails in the detail indexer.
        /// </summary>
        public override System.Collections.Hashtable GetEntryData(string entryType, int row)
        {
            Hashtable paramHash = new Hashtable();
            try
            {
                paramHash.Add("MoRoutingEntity", __moRouting);
                paramHash.Add("MoRoutingDetail", __moRouting.MoRoutingDetails[row]);
                paramHash.Add("Row", row);                
                paramHash.Add("OrderData", __orderdata);
                paramHash.Add("Program", "FC02002");
            }
            catch (NullReferenceException e)
            {
                throw new UFRunTimeException("The MoRouting entity object is null", e);
            }

            return paramHash;
        }

        /// <summary>
        /// Expects a Hashtable with a bool under CloseType and a Hashtable under Data. When
        /// CloseType is true, nothing changes.
        /// </summary>
        public override void GetEntryReturnData(object data)
        {
            Hashtable alldata = (Hashtable)data;
            bool flagClose = (bool)alldata["CloseType"];
            Hashtable paramHash = (Hashtable)alldata["Data"];
            if (!flagClose)
            {
                MoRoutingDs sfmorouting = (MoRoutingDs)paramHash["EntityDataSet"];
                // The dialog's EntityDataSet becomes the new entity. Part, MoQty and the
                // first-shift quantities are then restored from the held order data, the same way
                // LoadFirst does it.
                __moRouting = new MoRouting(sfmorouting);

                if (__orderdata != null)
                {
                    __moRouting.Part = Part;
                }

                if (__orderdata != null)
                {
                    __moRouting.MoQty = Convert.ToDecimal(MoQty);
                }

                //默认批量
                for (int i = 0; i < __moRouting.MoRoutingDetails.Count; i++)
                {
                    if (__moRouting.MoRoutingDetails[i].MoRoutingDShifts.Count > 0)
                    {
                        __moRouting.MoRoutingDetails[i].MoRoutingDShifts[0].MoQty = __moRouting.MoQty;
                    }
                }
            }
        }

        #region  IDataLoad 成员

        /// <summary>
        /// Unboxes the id to int before calling the typed LoadById, so a boxed value of any other
        /// type throws InvalidCastException.
        /// </summary>
        void IDataLoad.LoadById(object Id)
        {
            this.LoadById((int)Id);
        }

        /// <summary>
        /// -1 means no record is loaded. A failed load also resets it to -1.
        /// </summary>
        private int __currentId = -1;

        public int CurrentId
        {
            get
            {
                return __currentId;
            }
            set
            {
                __currentId = value;
            }
        }

        /// <summary>
        /// Exposes CurrentId to IDataLoad as object. Setting it unboxes the value to int.
        /// </summary>
        object IDataLoad.CurrentId
        {
            get
            {
                return this.CurrentId;
            }
            set
            {
                this.CurrentId = (int)value;
            }
        }

        /// <summary>
        /// The bill acts as its own IDataLoad implementation.
        /// </summary>
        public IDataLoad DataLoader
        {
            get { return this; }
        }
        #endregion
    }
}
