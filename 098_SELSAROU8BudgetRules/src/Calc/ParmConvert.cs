/*
 * Turns a budget cell's coordinates into the ordered parameter path that the calculation nodes
 * consume one entry at a time. GetParms emits the version, one item entry per code grade, the
 * target group, the caliber entries, a closing target group entry, the target and the period, and
 * copies the period type onto the last three. Calibers are reordered by their configured order and
 * expanded into graded codes when their archive is sorted or has a sort archive. The code rules
 * and caliber order come from the ConvertBase tool.
 */
namespace SELSARO.U8.Budget.Rules.Calc
{
	using System;
	using System.Collections;
	using SELSARO.U8.Budget.SystemFramework ;
	using SELSARO.U8.Budget.BO;
	using SFUtility = SELSARO.U8.Budget.SystemFramework.Utility ;
	using BGEnum = SELSARO.U8.Budget.BO.BGEnum ;

	/// <summary>
	/// ParmConvert 的摘要说明。
	/// </summary>
	public class ParmConvert
	{
		private ConvertBase mConvTool;
		
		public ParmConvert(ConvertBase convTool)
		{
			this.mConvTool = convTool;
		}

		/// <summary>
		/// The order of the Add calls must match the levels of the calculation tree, because the
		/// nodes compare the current parameter's type to their children's type and then move to the
		/// next entry.
		/// </summary>
		public CalcParmCollection GetParms(string versionCode,
                                           string itemCode,
                                           string targetCode,
                                           string caliberKey1,string caliberCode1,
                                           string caliberKey2,string caliberCode2,
                                           string caliberKey3,string caliberCode3,
                                           BGEnum.PeriodType periodType,
                                           int period)
		{
			CalcParmCollection parms = new CalcParmCollection();
			
			parms.Add( GetParm( versionCode,CalcNodeType.Version ) );
			GetItemParms(itemCode,parms);
		

            string targetGroupCode = BudgetTarget.GetTargetGroupCode( targetCode );
			parms.Add( GetParm( targetGroupCode,CalcNodeType.TargetGroup ) );

			GetCaliberParms( caliberKey1,caliberCode1,caliberKey2,caliberCode2,caliberKey3,caliberCode3,parms);

            CalcParm targetgroupparm = GetParm(targetGroupCode , CalcNodeType.TargetGroupEnd);
            targetgroupparm.PeriodType = periodType ;
            parms.Add( targetgroupparm );

            CalcParm targetparm = GetParm( targetCode  , CalcNodeType.Target  );
			targetparm.PeriodType = periodType ;
			parms.Add(targetparm );

            CalcParm periodparm = GetParm( period.ToString() , CalcNodeType.Period );
			periodparm.PeriodType = periodType;

			parms.Add( periodparm );

			return parms;
		}

		private CalcParm GetParm( string key , CalcNodeType nodetype)
		{
			CalcParm parm  = new CalcParm();
			parm.NodeType = nodetype;
			parm.Key = key ;
			return parm;
		}


		private  void GetItemParms( string itemCode , CalcParmCollection objs )
		{
			
			// For an item whose code has three grades, this adds three entries holding the grade
			// 1, 2 and 3 codes from the Item code rule, so the path passes through every ancestor
			// item.
			CodeRule rule = mConvTool.GetCodeRules()[ "Item" ];
			
			for (int codeGrade=1;codeGrade <= rule.GetCodeGrade( itemCode );codeGrade++ )
			{
                string itemitemcode = rule.GetCodeByGrade(itemCode, codeGrade);
				CalcParm parm = GetParm( itemitemcode,CalcNodeType.Item );
				parm.NodeType = CalcNodeType.Item;

                objs.Add(parm);
			}
		}

		private void GetCaliberParms( string caliberKey1,string caliberCode1,
			                          string caliberKey2,string caliberCode2,
			                          string caliberKey3,string caliberCode3,
			                          CalcParmCollection objs)
		{

			// Keys are caliber order numbers; an empty key skips its pair, and two keys with the
			// same order make Add throw.
			Hashtable hashCaliberparms = new Hashtable();
			if (caliberKey1!="")
			{
				hashCaliberparms.Add(
					mConvTool.GetCaliberOrder().GetCaliberOrder(caliberKey1),caliberCode1);
			}

			if (caliberKey2!="")
			{
				hashCaliberparms.Add(
					mConvTool.GetCaliberOrder().GetCaliberOrder(caliberKey2),caliberCode2);
			}

			if (caliberKey3!="")
			{
				hashCaliberparms.Add(
					mConvTool.GetCaliberOrder().GetCaliberOrder(caliberKey3),caliberCode3);
			}

			// Sorting the orders emits calibers in their configured order whatever argument slot
			// they came in; if key1 has order 2 and key2 has order 0, key2's entries come first.
			// Each order indexes CaliberArchives.Values to recover the archive key.
			ArrayList alist=new ArrayList(hashCaliberparms.Keys);
			alist.Sort();
			for(int i=0;i<alist.Count;i++)
			{
				GetCaliberParms(((Archive)mConvTool.GetCaliberOrder().CaliberArchives.Values[ Convert.ToInt16(alist[i])]).Key,
                                    hashCaliberparms[alist[i]].ToString(), objs);
			}
			
		}

        /// <summary>
        /// 增加多级排序档案的参数
        /// </summary>
		private void GetSortCaliberParms( string sortcaliberkey ,string caliberKey , string caliberCode , CalcParmCollection objs)
		{
			// Codes are split by the rule of sortcaliberkey, but every entry is tagged with
			// caliberKey, so a sort archive's levels stay attached to the caliber being expanded;
			// an empty code yields one entry with an empty key.
			CodeRule rule = mConvTool.GetCodeRules()[ sortcaliberkey ];
            if ( caliberCode == "" )
            {
                CalcParm parm0 = GetParm("", CalcNodeType.Caliber);
                parm0.CaliberKey = caliberKey;
                objs.Add(parm0);
            }
            else
            {
                for ( int i = 1 ; i <= rule.GetCodeGrade( caliberCode )  ; i ++ )
                {
                    string parmcode =  rule.GetCodeByGrade( caliberCode , i );
                    CalcParm parm = GetParm( parmcode , CalcNodeType.Caliber);
                    parm.CaliberKey = caliberKey;
                    objs.Add( parm  ) ;
                }
            }

		}


        private void GetCaliberParms(string caliberKey , string caliberCode , CalcParmCollection objs)
        {
            Archive arc = mConvTool.GetCaliberOrder().CaliberArchives[ caliberKey ] ; 
            if ( arc.IsSort)
            {
                this.GetSortCaliberParms(caliberKey, caliberKey, caliberCode, objs);
            }
            else
            {
                // A code containing an apostrophe is not split directly: the sort code from
                // ArchiveItemParse is expanded first, and the full code then follows as one more
                // entry. Archives without a sort archive get only that single entry.
                if ( arc.HasSortArchive && caliberCode.IndexOf("'") == -1 )
                {
                    this.GetSortCaliberParms(arc.SortKey, caliberKey, caliberCode, objs);
                }
                else
                {
                    if ( arc.HasSortArchive)
                    {

                        this.GetSortCaliberParms(arc.SortKey, caliberKey, ArchiveItemParse.GetSortCode(caliberCode), objs);
                    }


                    CalcParm parm = GetParm(caliberCode , CalcNodeType.Caliber);
                    parm.CaliberKey = caliberKey;
                    objs.Add(parm);
                }

            }
        }



	}
}
