/*
 * Resolves an item-level node of the calculation tree against a parameter path. When the current
 * parameter has the same type as the children, it descends into the matching child and advances
 * the path. Otherwise, for total targets only, it adds up all the children. Children whose own
 * children are not item nodes contribute only when IsAuthed is set.
 */
namespace SELSARO.U8.Budget.Rules.Calc
{
	using System;
	using SELSARO.U8.Budget.SystemFramework;
	using SELSARO.U8.Budget.BO;
	using BGEnum = SELSARO.U8.Budget.BO.BGEnum ;

	/// <summary>
	/// ItemCalcNode 的摘要说明。
	/// </summary>
	public class ItemCalcNode : CalcNode
	{
		public ItemCalcNode()
		{
		}

		public override decimal GetValue( CalcParmCollection parms,int valueindex )
		{
			if ( parms.CurrentCalcParm.NodeType ==  this.CalcNodes.NodeType)
			{
				if ( this.CalcNodes.Contains(parms.CurrentCalcParm.Key) )
				{
					string key = parms.CurrentCalcParm.Key;
					parms.MoveToNext();
					if ( this.CalcNodes[key].CalcNodes.NodeType == CalcNodeType.Item )
						return this.CalcNodes[key].GetValue( parms,valueindex);
					else
					{   
						if ( this.CalcNodes[key].IsAuthed )
							return this.CalcNodes[key].GetValue( parms,valueindex );
						else
							return 0;
					}                        
				}
				else
				{
					return 0;
				}
				
			}
			else
			{
				if ( !BudgetTarget.IsTotal(parms.TargetCode) )
					return 0;

				decimal ret = 0;
				// Each child must read the path from the same position, so the cursor saved here
				// is restored after every child; with children worth 3 and 5 the result is 8.
				int point = parms.Point ;
				foreach ( CalcNode tmpnode in this.CalcNodes )
				{
					if ( tmpnode.CalcNodes.NodeType == CalcNodeType.Item )
						ret = ret + tmpnode.GetValue( parms,valueindex);
					else
					{   
						if ( tmpnode.IsAuthed )
							ret = ret + tmpnode.GetValue(parms,valueindex);
					}

					parms.Point = point;
				}
				return ret ;
			}
		}


		/// <summary>
		/// Text lookup follows only the matching child, with no authorization check, and gives an
		/// empty string where GetValue would sum.
		/// </summary>
		public override string GetTextValue( CalcParmCollection parms,int valueindex )
		{
			if ( parms.CurrentCalcParm.NodeType ==  this.CalcNodes.NodeType)
			{
				if ( this.CalcNodes.Contains(parms.CurrentCalcParm.Key) )
				{
					string key = parms.CurrentCalcParm.Key;
					parms.MoveToNext();
					return this.CalcNodes[key].GetTextValue( parms,valueindex);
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
}
