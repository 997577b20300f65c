/*
 * Walks item relations, loaded once from ItemRelationAccess, to find which item and target-group
 * keys depend on which; keys are built and split by ConvertBase from an item code and a target
 * group code. GetLeftList and GetLeftList1 follow relations from their right side to their left
 * side, collecting reached left keys and the Order of each relation used. GetLeftRelations must
 * run after one of them, since it sorts those orders and returns the matching relations.
 * GetRightList follows relations the other way and only returns keys.
 */
using System;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;
using System.Collections;
using SELSARO.U8.Budget.Access;

namespace SELSARO.U8.Budget.Rules.Calc
{
	/// <summary>
	/// 预算项之间的关系分析器
	/// </summary>
	public class CalcRelationParse : RulesBase 
	{
		/// <summary>
		/// Access object and relation collection are each created on first use and reused for the
		/// lifetime of this instance within its transaction.
		/// </summary>
		private SELSARO.U8.Budget.Access.ItemRelationAccess mItemRelationAccess;
		private ItemRelationCollection mRelations;
		/// <summary>
		/// mOrderList holds Order values of relations used by the last left walk; mPathList holds
		/// the keys on the current recursion path. Each public left walk resets both.
		/// </summary>
		private ArrayList mOrderList;
		private ArrayList mPathList;

	

		public CalcRelationParse(LoginData objLogin,TransactionWrapper objTrans) : base(objLogin,objTrans)
		{
		}
        private ItemRelationAccess GetItemRelationAccess()
        {
            if (mItemRelationAccess == null)
            {
                mItemRelationAccess = new ItemRelationAccess(GetLoginData(), Transaction);
            }
            return mItemRelationAccess;
        }
        private ItemRelationCollection GetRelations()
        {
            if (mRelations == null)
            {
                mRelations = GetItemRelationAccess().GetItemRelations();
            }
            return mRelations;
        }
		/// <summary>
		/// Results accumulate across all input keys into one list, so a left key reachable from
		/// several inputs appears once.
		/// </summary>
		public ArrayList GetLeftList(ArrayList lst)
		{
			
			mOrderList = new ArrayList();
			mPathList = new ArrayList();
            ArrayList arrleftitem = new ArrayList();

			string itemCode,targetGroupCode;

			foreach(string key in lst)
			{
				ConvertBase.SplitItemTargetGroup(key,out itemCode,out targetGroupCode);
                GetLeftList(itemCode, targetGroupCode, arrleftitem);
			}
            return arrleftitem;
		}
        public ArrayList GetLeftList1(ArrayList lst)
        {

            mOrderList = new ArrayList();
            mPathList = new ArrayList();
            ArrayList arrleftitem = new ArrayList();

            string itemCode, targetGroupCode;

            foreach (string key in lst)
            {
                ConvertBase.SplitItemTargetGroup(key, out itemCode, out targetGroupCode);
                GetLeftList1(itemCode, targetGroupCode, arrleftitem);
            }
            return arrleftitem;
        }

		/// <summary>
		/// 将相关的左边关系列出，过此，形成了一条向左的计算链
		/// </summary>
		/// <param name="itemCode"></param>
		/// <param name="targetGroupCode"></param>
		/// <param name="retlst"></param>
		private void GetLeftList(string itemCode, string targetGroupCode,ArrayList retlst)
		{
			ItemRelationCollection objLeftRelations = new ItemRelationCollection();
			string curKey = ConvertBase.GetItemTargetGroup(itemCode,targetGroupCode);
			// A key already on the current path means a relation cycle, and returning here stops
			// endless recursion; the key is removed again on exit, so another branch may still
			// pass through it.
			if(mPathList.IndexOf(curKey) != -1)
			{
				return;
			}
			mPathList.Add(curKey);
			
			string leftKey;

			foreach(ItemRelation objR in this.GetRelations())
			{
                // Matches relations whose right item code is a prefix of itemCode, e.g. itemCode
                // "0101" matches a relation on "01", and an empty right item code matches every
                // item; the target group must be equal.
                if (itemCode .IndexOf(objR.RightItemCode) ==0 &&
					targetGroupCode == objR.RightGroupCode)
				{		
					leftKey = ConvertBase.GetItemTargetGroup(objR.LeftItemCode,objR.LeftGroupCode);
					// The first time a left key is reached, its relation Order is recorded, the
					// key is added, and the walk continues from it.
					if(retlst.IndexOf(leftKey) == -1)
					{
						mOrderList.Add(objR.Order);
						retlst.Add(leftKey);
						GetLeftList(objR.LeftItemCode,objR.LeftGroupCode,retlst);
					}
					else
					{
						// A left key reached again: one occurrence of the Order of each relation
						// producing that key is dropped, this relation's Order is added in their
						// place, and the walk continues from the key again.
						string tmpKey;
						foreach(ItemRelation objR1 in this.GetRelations())
						{
							tmpKey = ConvertBase.GetItemTargetGroup(objR1.LeftItemCode,objR1.LeftGroupCode);
							if(tmpKey == leftKey)
							{
								mOrderList.Remove(objR1.Order);
							}
						}						
						mOrderList.Add(objR.Order);
						GetLeftList(objR.LeftItemCode,objR.LeftGroupCode,retlst);
					}
				}
			}
			mPathList.Remove(curKey);
		}

        private void GetLeftList1(string itemCode, string targetGroupCode, ArrayList retlst)
		{
			ItemRelationCollection objLeftRelations = new ItemRelationCollection();
			
			string leftKey;

			foreach(ItemRelation objR in this.GetRelations())
			{
 				// Unlike the private GetLeftList, this first level matches on target group alone
 				// whatever the item code, and puts no key on the path list; deeper levels go
 				// through GetLeftList with its prefix match and path guard.
 				if(targetGroupCode == objR.RightGroupCode)
				{		
					leftKey = ConvertBase.GetItemTargetGroup(objR.LeftItemCode,objR.LeftGroupCode);
					if(retlst.IndexOf(leftKey) == -1)
					{
						mOrderList.Add(objR.Order);
						retlst.Add(leftKey);
						GetLeftList(objR.LeftItemCode,objR.LeftGroupCode,retlst);
					}
					else
					{
						string tmpKey;
						foreach(ItemRelation objR1 in this.GetRelations())
						{
							tmpKey = ConvertBase.GetItemTargetGroup(objR1.LeftItemCode,objR1.LeftGroupCode);
							if(tmpKey == leftKey)
							{
								mOrderList.Remove(objR1.Order);
							}
						}						
						mOrderList.Add(objR.Order);
						GetLeftList(objR.LeftItemCode,objR.LeftGroupCode,retlst);
					}
				}
			}
		}

		public ItemRelationCollection GetLeftRelations()
		{
			// Order values serve as indexes into the relation collection, so sorting them
			// ascending returns relations in that collection's order; an Order recorded twice
			// yields the relation twice. Before any left walk mOrderList is null and Sort throws.
			mOrderList.Sort();
			ItemRelationCollection lst = new ItemRelationCollection();
			foreach(int i in mOrderList)
			{
				lst.Add(this.GetRelations()[i]);
			}
			return lst;
		}

		public ArrayList GetRightList(ArrayList lst)
		{
			ArrayList arrrightitem = new ArrayList();

			string itemCode,targetGroupCode;

			foreach(string key in lst)
			{
				ConvertBase.SplitItemTargetGroup(key,out itemCode,out targetGroupCode);
				GetRightList(itemCode,targetGroupCode,arrrightitem);
			}
			return arrrightitem;
		}


		private void GetRightList(string itemCode, string targetGroupCode,ArrayList retlst)
		{
			ItemRelationCollection objRightRelations = new ItemRelationCollection();
			
			string rightKey;

			foreach(ItemRelation objR in this.GetRelations())
			{
				// Reverse direction: the relation's left item code must begin with itemCode and
				// the groups must be equal. Each right key is added once before recursing, which
				// also ends cycles.
				if(objR.LeftItemCode.IndexOf(itemCode) == 0 &&
					objR.LeftGroupCode == targetGroupCode)
				{		
					rightKey = ConvertBase.GetItemTargetGroup(objR.RightItemCode,objR.RightGroupCode);
					if(retlst.IndexOf(rightKey) == -1)
					{
						retlst.Add(rightKey);
						GetRightList(objR.RightItemCode,objR.RightGroupCode,retlst);
					}
				}
			}
		}

	}
}
