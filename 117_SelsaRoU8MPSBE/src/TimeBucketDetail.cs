/*
 * Represents the detail rows of a time bucket, stored in the TimeBucketD table. Each row holds a
 * sequence number, a period type, a day count and a start location. TimeBucketDetail resets
 * dependent fields when the type changes and checks the start location against the type.
 * TimeBucketDetailCollection stamps new rows with the parent bucket's id and requires at least one
 * row. TimeBucketDetailEnumerator yields typed items.
 */
using System;
using System.Data;
using System.Collections;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using System.Collections.Generic;

namespace SelsaRo.U8.MPS.BE
{
    /******************************************************************
     * 功能说明：时区明细实体类
     ******************************************************************/
    [WELNORENSortSeq]
    public class TimeBucketDetail : BusinessRowItem
    {
        /// <summary>
        /// Hides the base row field with the typed row, so the getters use the generated column
        /// properties.
        /// </summary>
        new private TimeBucketDs.TimeBucketDRow __dataSource;

        public TimeBucketDetail(string name, TimeBucketDs.TimeBucketDRow data)
            : base(name, data)
        {
            __dataSource = data;
        }

        public TimeBucketDetail(TimeBucketDs.TimeBucketDRow data)
            : base(data)
        {
            __dataSource = data;
        }

        /// <summary>
        /// 时区表标识。内部标识，自动生成。
        /// </summary>
        public int TbDId
        {
            get
            {
                return __dataSource.TbDId;
            }
        }

        /// <summary>
        /// 时区内部标识
        /// </summary>
        public int TbId
        {
            set
            {
                // Write-only. The collection also sets this column on new rows in
                // _SetDefaultValue.
                _SetProperty("TbId", value);
            }
        }

        /// <summary>
        /// 行号 行号＝0，为系统内置，该行的类型对应的限定天数范围时期的天数。行号＝1，为时区原点日期；行号＞1，为该行的类型对应的限定天数开始时限基础上至选定日期的时间跨度的天数，天数不能为负数；
        /// 同时，所有行的的天数不能重叠，最小为1天，最大为10000天，且所有行的天数合计与所有序号为1行的天数之和不能大于10000天，若全为0为全天。
        /// </summary>
        public int SortSeq
        {
            get
            {
                return __dataSource.SortSeq;
            }
            set
            {
                _SetProperty("SortSeq", value);
            }
        }

        /// <summary>
        /// 类型 0－毫秒,1－天,2－周,3－月，4－季,5-年
        /// </summary>
        public EnumTbType TbType
        {
            get
            {
                return (EnumTbType)__dataSource.TbType;
            }
            set
            {
                // Enum values are stored as byte, matching the getter's cast back from the row.
                _SetProperty("TbType", (byte)value);
            }
        }

        /// <summary>
        /// 天数 描述自序号=1起至此行的类型对应限定天数的累计天数。序号=0行为系统内置，该行的类型对应的限定天数范围内的天数。
        /// </summary>
        public int Days
        {
            get
            {
                return __dataSource.Days;
            }
            set
            {
                _SetProperty("Days", value);
            }
        }

        /// <summary>
        /// 开始期间 非周开始时点
        /// </summary>
        public EnumTbLoc StartLoc
        {
            get
            {
                return (EnumTbLoc)__dataSource.StartLoc;
            }
            set
            {
                _SetProperty("StartLoc", (byte)value);
            }
        }
   
        /// <summary>
        /// 类型变更时重置开始期间或天数
        /// </summary>
        /// <param name="oldVal"></param>
        /// <param name="newVal"></param>
        /// <returns></returns>
        private ItemChangeEventArgs __CheckPropertyTbType(object oldVal, object newVal)
        {
            
               // At most one field is reset per call. Example: a type other than WEEK with a start
               // location set resets StartLoc to NON and leaves Days alone. A WEEK type with Days
               // 7 resets Days to 0. The handler returns null, so it produces no change event
               // arguments.
               if (this.TbType != EnumTbType.WEEK && this.StartLoc != EnumTbLoc.NON)
                {
                    this.StartLoc = EnumTbLoc.NON;
                }
                else if(this.TbType != EnumTbType.DAY && this.Days>0)
                {
                    this.Days =0;
                }
            
            return null;
        }

        private ItemChangeEventArgs __CheckPropertyStartLoc(object oldVal, object newVal)
        {
            // The type and location pair is validated by the shared checker. A rejected pair
            // throws CheckException -1019905 with the type in the message.
            Boolean check = Checker.BusinessCheckTbStrLoc(this.TbType, this.StartLoc);
            if (check == false)
                throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1019905, this, new CResource("U8.BAS.1019905", new object[] { this.TbType }));
            return null;
        }
    }

    [WELNORENSortSeq("SortSeq", 1, 1)]
    public class TimeBucketDetailCollection : BusinessRowCollection
    {
        /// <summary>
        /// Parent bucket id from the third constructor argument, copied into every new row.
        /// </summary>
        private int __TbId;

        public TimeBucketDetailCollection(Object name, DataView data,int TbId)
            : base(name, data)
        {
            this.__TbId = TbId;
        }

        protected override void _SetDefaultValue(DataRow newRow)
        {
            base._SetDefaultValue(newRow);
            // Runs after the base defaults, so each inserted row ends up linked to this bucket.
            newRow["TbId"] = this.__TbId;
        }

        public TimeBucketDetail this[int index]
        {
            get
            {
                return (TimeBucketDetail)((IBusinessRowItemContainer)this)[index];
            }
        }

        public TimeBucketDetail this[Guid id]
        {
            get
            {
                return (TimeBucketDetail)((IBusinessRowItemContainer)this)[id];
            }
        }

        /// <summary>
        /// 插入时区明细
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public TimeBucketDetail Insert(int index)
        {
            return (TimeBucketDetail)((IBusinessRowItemContainer)this).Insert(index);
        }

        /// <summary>
        /// 检查实体间结构完整性
        /// </summary>
        public override void CheckStructureIntegrity()
        {
            base.CheckStructureIntegrity();

            // An empty detail collection fails the integrity check.
            if (this.Count < 1)
            {
                throw new SelsaRo.U8.Framework.BE.Exceptions.CollectionStructureIntegrityException(this, null);
            }
        }

        /// <summary>
        /// 创建时区明细集合迭代器
        /// </summary>
        public override System.Collections.IEnumerator GetEnumerator()
        {
            return new TimeBucketDetailEnumerator(this);
        }
    }

    public class TimeBucketDetailEnumerator : BusinessRowCollectionEnumerator, IEnumerator
    {
        public TimeBucketDetailEnumerator(TimeBucketDetailCollection coll)
            : base(coll)
        {
        }

        public new TimeBucketDetail Current
        {
            get
            {
                TimeBucketDetailCollection coll = (TimeBucketDetailCollection)this._coll;
                // Uses the base enumerator's collection and current index fields through the typed
                // indexer.
                return coll[this._nIndex];
            }
        }

        #region IEnumerator 成员

        object IEnumerator.Current
        {
            // Forwards to the typed Current, so both views return the same item.
            get { return this.Current; ; }
        }

        #endregion
    }

}
