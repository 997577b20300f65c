/*
 * Represents one row of a demand time fence, pairing a demand source type with a day count under a
 * sequence number. Setters pass values to _SetProperty. The integrity hook reports rows that give
 * a day count without a demand source.
 */
using System.Collections.Generic;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;

namespace SelsaRo.U8.MPS.BE
{
    /******************************************************************
     * 功能说明：需求时栅明细实体类
     ******************************************************************/
    [WELNORENSortSeq]
    public class TimeFenceDetail : BusinessRowItem
    {
        /// <summary>
        /// Hides the base row field with the typed row, so the getters use the generated column
        /// properties.
        /// </summary>
        new private TimeFenceDs.TimeFencedRow __dataSource;

        public TimeFenceDetail(string name, TimeFenceDs.TimeFencedRow data)
            : base(name, data)
        {
            __dataSource = data;
        }

        public TimeFenceDetail(TimeFenceDs.TimeFencedRow data)
            : base(data)
        {
            __dataSource = data;
        }

        /// <summary>
        /// 时栅明细表表标识 内部标识，系统自动生成。
        /// </summary>
        public int TfDId
        {
            get
            {
                return __dataSource.TfDId;
            }
        }

        /// <summary>
        /// 时栅表标识 作为外键参照至时栅表 内部标识，时栅内部标识。
        /// </summary>
        public int TfId
        {
            set
            {
                // Write-only link to the parent fence's id.
                _SetProperty("TfId", value);
            }
        }

        /// <summary>
        /// 行号 行号＝0，为系统内置，该行的需求来源对应的限定天数范围内的需求。
        /// 行号＝1，为时栅原点日期和时栅定义的时区；
        /// 行号＞1，为该行的需求来源对应的限定天数开始至选定日期的时间范围内的需求，
        /// 天数不能为负数；同时，所有行的的天数不能重叠，最小为1天，最大为10000天，
        /// 且所有行的天数合计与所有序号为1行的天数之和不能大于10000天，若全为0为全天。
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
        /// 需求来源-需求类型
        /// </summary>
        public EnumDemOrgType DemOrgType
        {
            get
            {
                return (EnumDemOrgType)__dataSource.DemOrgType;
            }
            set
            {
                _SetProperty("DemOrgType", value);
            }
        }

        /// <summary>
        /// 天数 描述自序号=1起至此行的需求来源与时栅定义的限定天数内的供需影响，允许生成运算明细和计算需求量。
        /// 序号=0行为系统内置，该行的需求来源对应的限定天数范围内的需求和供应，也影响供需缺口量。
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
        /// 校验数据完整性
        /// </summary>
        protected override void _CheckDataIntegrityEx(List<string> errList)
        {
            // Both columns must be non-null before they are compared. Example: Days 30 with
            // DemOrgType NON adds the enum's name to errList, while Days 0 with NON adds nothing.
            if (!IsPropertyNull("Days")
                && !IsPropertyNull("DemOrgType")
                && Days > 0
                && DemOrgType == EnumDemOrgType.NON)
                errList.Add(DemOrgType.ToString());
        }
    }
}
