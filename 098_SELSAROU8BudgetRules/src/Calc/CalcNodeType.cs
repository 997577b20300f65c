/*
 * Names the node kinds used in calculations with consecutive values: Item is 0, each later member
 * is one more, and TargetGroupEnd is 6.
 */
using System;


using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Rules.Calc
{
	public enum  CalcNodeType
	{
		Item = 0,
		Caliber = Item + 1,
		TargetGroup = Caliber + 1,
		Target = TargetGroup + 1,
		Period = Target + 1,
		Version = Period + 1,
		TargetGroupEnd = Version + 1
	}
}
