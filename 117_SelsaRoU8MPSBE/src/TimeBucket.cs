/*
 * Edits one time bucket header, held as the first row of a TimeBucketDs dataset, together with its
 * detail rows. Setters hand values to the framework's _SetProperty instead of writing the row
 * directly. The details are a collection built over the dataset's TimeBucketD table, filtered by
 * this bucket's TbId. Delete removes references, marks the row deleted and then saves the dataset,
 * in that order. The static helpers look up time buckets by code or id and throw a business
 * exception when the reference is invalid.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;


namespace SelsaRo.U8.MPS.BE
{
     /******************************************************************
     * 功能说明：时区实体类
     ******************************************************************/
    public class TimeBucket : BusinessEntity
    {
        private TimeBucketDs __dataSet;
        private TimeBucketDs.TimeBucketRow __dataSource;

        public TimeBucket(TimeBucketDs timeBdata)
            : base("TimeBucket", timeBdata)
        {
            __dataSet = timeBdata;
            // Only row 0 of the TimeBucket table is used. A dataset with no header row throws
            // IndexOutOfRangeException here.
            __dataSource = timeBdata.TimeBucket[0];
            _Init(__dataSource);
        }

        /// <summary>
        /// 内部标识 时区表的内部标识，自动生成。 
        /// </summary>
        public int TbId
        {
            get
            {
                return __dataSource.TbId;
            }
        }

        /// <summary>
        /// 时区编号 最大长度12位。
        /// </summary>
        public string TbCode
        {
            get
            {
                return __dataSource.TbCode;
            }
            set
            {
                _SetProperty("TbCode", value);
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
        /// 版本标识 内部标识，辅助定义版本表标识。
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
        /// 时区明细集合
        /// </summary>
        public TimeBucketDetailCollection TimeBucketDetails
        {
            get
            {
                // Created on first access, then reused from the framework's inner item cache.
                TimeBucketDetailCollection coll = (TimeBucketDetailCollection)_GetInnerDataItem("TimeBucketDetails");
                if (coll == null)
                {
                    coll = (TimeBucketDetailCollection)_CreateInnerDataItem("TimeBucketDetails");
                }
                return coll;
            }
        }

        /// <summary>
        /// 实现TimeBucketDetails集合对象的数据准备
        /// </summary>
        private void __PrepareInnerItemDataSource_TimeBucketDetails(out object objName, out DataView dv, out object[] param)
        {
            if (object.Equals(this.TbId, null))
            {
                dv = null;
                objName = null;
                param = null;
                return;
            }
            // Filters the TimeBucketD table of the same dataset by this bucket's id, for example
            // "TbId = 7", over current rows only. param carries the id, which
            // TimeBucketDetailCollection takes as its third constructor argument.
            DataTable dtbbd = this._DataSource.Table.DataSet.Tables["TimeBucketD"];
            dv = new DataView(dtbbd, "TbId = " + this.TbId.ToString(), "", DataViewRowState.CurrentRows);
            objName = "TimeBucketDs";
            param = new object[1];
            param[0] = this.TbId;
        }

        private ItemChangeEventArgs __CheckPropertyTbCode(object oldVal, object newVal)
        {
            __CheckTbCode();
            ItemChangeEventArgs e = new ItemChangeEventArgs("TbCode");
            e.OldData["TbCode"] = oldVal;
            return e;
        }

        private void __CheckTbCode()
        {
            // A valid reference found under the new code means the code is already in use. The
            // change is then rejected with error -1019901.
            Boolean bConcurrencyChecker = Checker.ValidationCheckReferenceItem(TimeBucketRef.Instance[this.TbCode]);
            if (bConcurrencyChecker == true)
                throw new CheckException(-1019901, this, CResource.CreateResource("U8.BAS.1019901"));
        }

        public int GetCurrentDetailIndex()
        {
            // Returns 0 whatever the state of the entity.
            return 0;
        }

        /// <summary>
        /// 删除时区
        /// </summary>

        public override void Delete()
        {
            // References are removed before the header row is marked deleted. The save runs last
            // and receives the dataset with that row marked deleted.
            BASExecutor.BFEntityRemover_Remove(EnumEntityRemoverType.TimeBucket, this.TbId, this);
            this.__dataSet.TimeBucket.Rows[0].Delete();
            MPSExecutor.BFTimeBucket_Save(this.__dataSet, this);
        }
        /// <summary>
        /// 检查实体间结构完整性
        /// </summary>
        public override void CheckStructureIntegrity()
        {
            base.CheckStructureIntegrity();

            // A time bucket with no detail rows fails the integrity check.
            if (this.TimeBucketDetails.Count < 1)
            {
                throw new RowStructureIntegrityException(this, new string[] { "TimeBucketDetails" });
            }
        }


        /// <summary>
        /// 通过代号获取时区
        /// </summary>
        public static TimeBucketRefItem GetTimeBucketRefItem(String code)
        {
            // Both lookup overloads throw instead of returning an invalid item, with the code or
            // id placed into message U8.MPS.1015002.
            TimeBucketRefItem item = TimeBucketRef.Instance[code];
            CheckTimeBucket(item, code);
            return item;
        }
        /// <summary>
        /// 通过ID获取时区
        /// </summary>
        public static TimeBucketRefItem GetTimeBucketRefItem(Int32 id)
        {
            TimeBucketRefItem item = TimeBucketRef.Instance[id];
            CheckTimeBucket(item, id);
            return item;
        }
        /// <summary>
        /// 判断时区的有效性
        /// </summary>
        public static TimeBucketRefItem CheckTimeBucket(BusinessEntity source, String code)
        {
            // Looks up by code and applies the same validity check as the lookup overloads.
            TimeBucketRefItem item = TimeBucketRef.Instance[code];
            CheckTimeBucket(item, code);
            return item;
        }

        public static void CheckTimeBucket(TimeBucketRefItem item, object para1)
        {
            //检查引用对象的有效性。
            if (!Checker.ValidationCheckReferenceItem(item))
            {
                // The failing code or id becomes the message argument, so one message serves both
                // kinds of lookup.
                throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015002", new object[] { para1 }));
            }
        }
    }
}
