/*
 * A period detail counts as a sum when the part of its Code after '>' is 0 or starts with '-', as
 * in 3>0 or 3>-1; a Code without '>' throws.
 */
using System;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Rules.FormStyle
{
	/// <summary>
	/// 期间明细对象。
	/// </summary>
	public class PeriodDetail : StructureDetail
	{
        public override bool IsSum
        {
            get
            {
                string[] strs1 = this.Code.Split(ConstData.Separator.ToCharArray());
                if (strs1[1] == "0" || strs1[1][0] == '-') //若果code为 转出期间
                    return true;
                else
                    return false;
            }
        }
        public PeriodDetail()
		{
		}
	}
}
