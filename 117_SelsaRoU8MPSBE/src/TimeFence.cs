/*
 * Edits one demand time fence header, held as the first row of a TimeFenceDs dataset, and its
 * detail rows from the TimeFenceD table. Setters go through _SetProperty. A new code is rejected
 * if it already resolves to a valid reference. Delete removes references, marks the row deleted
 * and saves the dataset, in that order. The integrity check requires between one and three detail
 * rows, and the static lookups by code or id throw a business exception for an invalid reference.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;


namespace SelsaRo.U8.MPS.BE
{
    /******************************************************************
     * 功能说明：需求时栅实体类
     ******************************************************************/
    public class TimeFence : BusinessEntity
    {
        private TimeFenceDs __dataSet;
        private TimeFenceDs.TimeFenceRow __dataSource;

        public TimeFence(TimeFenceDs timeFdata)
            : base("TimeFence", timeFdata)
        {
            __dataSet = timeFdata;
            // Row 0 of the TimeFence table is the entity. An empty table throws
            // IndexOutOfRangeException here.
            __dataSource = timeFdata.TimeFence[0];
            _Init(__dataSource);
        }

        /// <summary>
        /// 内部标识 需求时栅的内部标识，自动生成。
        /// </summary>
        public int TfId
        {
            get
            {
                return __dataSource.TfId;
            }
        }

        /// <summary>
        /// 时栅编号 最大长度12位。
        /// </summary>
        public string TfCode
        {
            get
            {
                return __dataSource.TfCode;
            }
            set
            {
                _SetProperty("TfCode", value);
            }
        }

        /// <summary>
        /// 描述 最大长度60位。
        /// </summary>
        public string Description
        {
            get
            {
                return __dataSource.Description;
            }
            set
            {
                _SetProperty("Description", value);
            }
        }

        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreateDate
        {
            get
            {
                return __dataSource.CreateDate;
            }
            set
            {
                _SetProperty("CreateDate", value);
            }
        }

        /// <summary>
        /// 创建人 最大长度30位。
        /// </summary>
        public string CreateUser
        {
            get
            {
                return __dataSource.CreateUser;
            }
            set
            {
                _SetProperty("CreateUser", value);
            }
        }

        /// <summary>
        /// 修改日期
        /// </summary>
        public DateTime ModifyDate
        {
            get
            {
                return __dataSource.ModifyDate;
            }
            set
            {
                _SetProperty("ModifyDate", value);
            }
        }

        /// <summary>
        /// 修改人 最大长度30位。
        /// </summary>
        public string ModifyUser
        {
            get
            {
                return __dataSource.ModifyUser;
            }
            set
            {
                _SetProperty("ModifyUser", value);
            }
        }

        /// <summary>
        /// 修改次数 初值为0，每修改一次加1。
        /// </summary>
        public int UpdCount
        {
            get
            {
                return __dataSource.UpdCount;
            }
            set
            {
                _SetProperty("UpdCount", value);
            }
        }

        /// <summary>
        /// 版本标识 作为外键参照至版本信息表 内部标识，需求时栅所属版本，系统自动参照版本表信息。
        /// </summary>
        public int VTid
        {
            get
            {
                return __dataSource.VTid;
            }
            set
            {
                _SetProperty("VTid", value);
            }
        }

        /// <summary>
        /// 需求时栅明细集合
        /// </summary>
        public TimeFenceDetailCollection TimeFenceDetails
        {
            get
            {
                // Created on first access, then returned from the framework's inner item cache.
                TimeFenceDetailCollection coll = (TimeFenceDetailCollection)_GetInnerDataItem("TimeFenceDetails");

                if (object.Equals(coll, null))
                {
                    coll = (TimeFenceDetailCollection)_CreateInnerDataItem("TimeFenceDetails");
                }
                return coll;
            }
        }

        /// <summary>
        /// 实现TimeFenceDetails集合对象的数据准备
        /// </summary>
        private void __PrepareInnerItemDataSource_TimeFenceDetails(out object objName, out DataView dv, out object[] param)
        {
            if (object.Equals(this.TfId, null))
            {
                dv = null;
                objName = null;
                param = null;
                return;
            }
            DataTable dtbbd = this._DataSource.Table.DataSet.Tables["TimeFenceD"];
            // Filters the TimeFenceD table of the same dataset by this fence's id, for example
            // "TfId = 3", over current rows only. The id also goes into param.
            dv = new DataView(dtbbd, "TfId = " + this.TfId.ToString(), "", DataViewRowState.CurrentRows);
            objName = "TimeFenceDs";
            param = new object[1];
            param[0] = this.TfId;
        }

        private ItemChangeEventArgs __CheckPropertyTfCode(object oldVal, object newVal)
        {
            __CheckTfCode();
            ItemChangeEventArgs e = new ItemChangeEventArgs("TfCode");
            e.OldData["TfCode"] = oldVal;
            return e;
        }

        private void __CheckTfCode()
        {
            // A valid reference under the new code means the code is already taken. The change is
            // then rejected with error -1019901.
            if (Checker.ValidationCheckReferenceItem(TimeFenceRef.Instance[this.TfCode]))
                throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1019901, this, new CResource("U8.BAS.1019901"));
        }

        /// <summary>
        /// 删除时栅
        /// </summary>
        public override void Delete()
        {
            // References are removed first, then the row is marked deleted, and then the dataset
            // holding the deleted row is saved.
            BASExecutor.BFEntityRemover_Remove(EnumEntityRemoverType.TimeFence, this.TfId, this);
            this.__dataSet.TimeFence.Rows[0].Delete();
            MPSExecutor.BFTimeFence_Save(this.__dataSet, this);
        }

        /// <summary>
        /// 检查实体间结构完整性
        /// </summary>
        public override void CheckStructureIntegrity()
        {
            base.CheckStructureIntegrity();

            // The detail count must be 1 to 3. For example, zero or four rows throw
            // RowStructureIntegrityException naming TimeFenceDetails.
            if (this.TimeFenceDetails.Count < 1 || this.TimeFenceDetails.Count > 3)
            {
                throw new RowStructureIntegrityException(this, new string[] { "TimeFenceDetails" });
            }
        }

        /// <summary>
        /// 通过代号获取时栅
        /// </summary>
        public static TimeFenceRefItem GetTimeFenceRefItem(String code)
        {
            // Lookups by code or id throw rather than return an invalid item, with the code or id
            // placed into message U8.MPS.1015001.
            TimeFenceRefItem item = TimeFenceRef.Instance[code];
            CheckTimeFence(item, code);
            return item;
        }
        /// <summary>
        /// 通过ID获取时栅
        /// </summary>
        public static TimeFenceRefItem GetTimeFenceRefItem(Int32 id)
        {
            TimeFenceRefItem item = TimeFenceRef.Instance[id];
            CheckTimeFence(item, id);
            return item;
        }
        /// <summary>
        /// 判断时栅的有效性
        /// </summary>
        private static void CheckTimeFence(TimeFenceRefItem item, object para1)
        {
            //检查引用对象的有效性。
            if (!Checker.ValidationCheckReferenceItem(item))
            {
                // Private, so only the two lookups in this class use this check.
                throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015001", new object[] { para1 }));
            }
        }
    }
}
