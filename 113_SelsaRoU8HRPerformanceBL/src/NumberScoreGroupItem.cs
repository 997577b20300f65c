/*
 * Describes a numeric grading mode built from two records, a grade-mode header and a numeric
 * range, and keeps every field in one case-insensitive hashtable keyed as "table-field". The typed
 * properties read and write that table through GetAttrib and SetAttrib, and GetAttribNameList
 * lists the same table and field pairs from schema metadata. Check validates the required fields,
 * and ToSTDScore and ToActualScore convert between a raw score and a 0–100 scale using the stored
 * minimum and maximum. CanBeModified asks the database whether any unfinished performance plan
 * still uses this mode.
 */
using System;
using System.Collections;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;

namespace SelsaRo.U8.HR.Performance.BL
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class NumberScoreGroupItem:BaseBussinessItem,IScoreGroupItem
	{
		public NumberScoreGroupItem()
		{
		}
		/// <summary>
		/// Holds the list built by the most recent GetAttribNameList call and is replaced on each
		/// call.
		/// </summary>
		private ArrayList m_pArrayList;
		/// <summary>
		/// The branches run in order and stop at the first failure, so only one error message is
		/// reported: code, then name, then maximum, then minimum. A property that was never set
		/// reads as null and counts as empty.
		/// </summary>
		public override ResultInfo Check()
		{
			ResultInfo pResultInfo=new ResultInfo(true);
			if(vGradeModeCode==null||vGradeModeCode.IsNull||vGradeModeCode.Value.Trim()=="")
			{
				pResultInfo.ISSuccess=false;
				pResultInfo.ErrorMessage="评分方式编码不能为空";
			}
			else if(vGradeModeName==null||vGradeModeName.IsNull||vGradeModeName.Value.Trim()=="")
			{
				pResultInfo.ISSuccess=false;
				pResultInfo.ErrorMessage="评分方式名称不能为空";
			}
            else if (nMaxValue==null || nMaxValue.IsNull || nMaxValue.Value.Trim()=="")
			{
				pResultInfo.ISSuccess=false;
				pResultInfo.ErrorMessage="最大值不能为空";
			}
			else if(nMinValue==null||nMinValue.IsNull||nMinValue.Value.Trim()=="")
			{
					pResultInfo.ISSuccess=false;
					pResultInfo.ErrorMessage="最小值不能为空";
			}

			return pResultInfo;
		}
        public ResultInfo SchemaFieldCheck(string TableCode, string FieldCode, ExtendDataType FieldValue)
        { 
            return TableRecordAccesser.FieldCheck(TableCode, FieldCode, FieldValue);
        }

		/// <summary>
		/// Splits the cell name at its first hyphen into table and field parts but returns success
		/// whatever the value.
		/// </summary>
		public override ResultInfo CheckCell(string CellName,object CellValue)
		{
			ResultInfo pResultInfo=new ResultInfo(true);
			string strCellName = CellName;
			char[] aryCharArrat = "-".ToCharArray();
			string[] strTemp = strCellName.Split(aryCharArrat,2);
			return pResultInfo;
		}
		public override ExtendDataType GetAttrib(string AttribName)
		{
			return (ExtendDataType)GetAttribFromHashTable(AttribName);
		}
        /// <summary>
        /// Builds a new list on every call, with grade-mode fields first and numeric-mode fields
        /// after. A table or field list the schema loader does not return is skipped, so the list
        /// may be partial or empty.
        /// </summary>
        public override System.Collections.ArrayList GetAttribNameList()
        {
            m_pArrayList = new ArrayList();

            ExtendFieldName DataHandle;
            SchemaTable pSchemaTable;
            SchemaField pSchemaField;
            pSchemaTable = TableSchemaDataLoader.GetTableSchemaRecord("hr_pf_GradeMode");
            if (pSchemaTable != null)
            {
                System.Collections.ArrayList fieldSchemas = pSchemaTable.GetFieldSchemas();
                if (fieldSchemas != null)
                {
                    for (int i = 0; i < fieldSchemas.Count; i++)
                    {
                        pSchemaField = (SchemaField)fieldSchemas[i];
                        if (pSchemaField != null)
                        {
                            // Each entry pairs the table code with the field code, the same parts
                            // that form the hashtable keys used by the properties.
                            DataHandle = new ExtendFieldName("", "");
                            DataHandle.TableCode = pSchemaTable.TableCode;
                            DataHandle.FieldCode = pSchemaField.itemCode;
                            m_pArrayList.Add(DataHandle);
                        }
                    }
                }
            }

            pSchemaTable = TableSchemaDataLoader.GetTableSchemaRecord("hr_pf_NumMode");
            if (pSchemaTable != null)
            {
                System.Collections.ArrayList fieldSchemas = pSchemaTable.GetFieldSchemas();
                if (fieldSchemas != null)
                {
                    for (int i = 0; i < fieldSchemas.Count; i++)
                    {
                        pSchemaField = (SchemaField)fieldSchemas[i];
                        if (pSchemaField != null)
                        {
                            DataHandle = new ExtendFieldName("", "");
                            DataHandle.TableCode = pSchemaTable.TableCode;
                            DataHandle.FieldCode = pSchemaField.itemCode;
                            m_pArrayList.Add(DataHandle);
                        }
                    }
                }
            }
            return m_pArrayList;
        }
		/// <summary>
		/// Always returns null rather than a result flag, so callers cannot learn from the return
		/// value whether the value was stored.
		/// </summary>
		public override BoolEx SetAttrib(string AttribName, object Value)
		{
			SetAttribToHashTable(AttribName,Value);
			return null;
		}

		/// <summary>
		/// Subtracts the minimum from the raw score, divides by the width of the range and scales it
		/// to 100. Example: max 10, min 0, score 7 gives 70.
		/// </summary>
		public DoubleEx ToSTDScore(IScore Score)
		{
			// Both bounds must already be set, because their values are read directly without a
			// null check. Example with max 5, min 1 and score 3: (3-1)*100/(5-1) = 50.
			DoubleEx pSTDScore=new DoubleEx();
			double MaxValue=System.Convert.ToDouble(nMaxValue.Value);
			double MinValue=System.Convert.ToDouble(nMinValue.Value);
			double CScore=System.Convert.ToDouble(Score.Value);
			// The result is stored as text, so a caller gets a string form of the double.
			pSTDScore.Value=System.Convert.ToString(((CScore-MinValue)*100/(MaxValue-MinValue)));
			return pSTDScore;
		}
		/// <summary>
		/// Inverse of ToSTDScore: multiplies a 100-point score by the range width and adds the minimum. Example: max 10,
		/// min 0, standard 70 gives 7. A null or blank input yields a score with an empty value.
		/// </summary>
		public IScore ToActualScore(DoubleEx Score)
		{
			NumberScore pNumberScore=new NumberScore();
			// With max 5, min 1 and standard score 50: 50*(5-1)/100+1 = 3.
			if(Score!=null&&!(Score.IsNull)&&Score.Value.Trim()!="")
			{
				double MaxValue=System.Convert.ToDouble(nMaxValue.Value);
				double MinValue=System.Convert.ToDouble(nMinValue.Value);
				double CScore=System.Convert.ToDouble(Score.Value);
				pNumberScore.Value=new StringEX(System.Convert.ToString((CScore*(MaxValue-MinValue)/100+MinValue)));
				return pNumberScore;
			}
			else
			{
				pNumberScore.Value=new StringEX();
				return pNumberScore;
			}

		}
		#region attributes
		/// <summary>
		/// Each property below is a typed view over the shared hashtable. The key's prefix names
		/// the table and the suffix names the field.
		/// </summary>
		public StringEX vGradeModeCode
		{
			get
			{
				return (StringEX)GetAttrib("hr_pf_GradeMode-vGradeModeCode");
			}
			set
			{
				SetAttrib("hr_pf_GradeMode-vGradeModeCode",value);
			}
		}
		public StringEX vGradeModeName
		{
			get
			{
				return (StringEX)GetAttrib("hr_pf_GradeMode-vGradeModeName");
			}
			set
			{
				SetAttrib("hr_pf_GradeMode-vGradeModeName",value);
			}
		}
		public StringEX rGradeModeType
		{
			get
			{
				return (StringEX)GetAttrib("hr_pf_GradeMode-rGradeModeType");
			}
			set
			{
				SetAttrib("hr_pf_GradeMode-rGradeModeType",value);
			}
		}
		public StringEX vRemark
		{
			get
			{
				return (StringEX)GetAttrib("hr_pf_GradeMode-vRemark");
			}
			set
			{
				SetAttrib("hr_pf_GradeMode-vRemark",value);
			}
		}
		/// <summary>
		/// Overrides the base identity with the grade-mode primary key. The numeric record's own
		/// key is kept separately in NumObjectGUID.
		/// </summary>
		public override GuidEX ObjectGUID
		{
			get
			{
				return (GuidEX)GetAttrib("hr_pf_GradeMode-PK_hr_pf_GradeMode");
			}
			set
			{
				SetAttrib("hr_pf_GradeMode-PK_hr_pf_GradeMode",value);
			}
		}
		public override StringEX TimeFlag
		{
			get
			{
				return (StringEX)GetAttrib("hr_pf_GradeMode-hrts");
			}
			set
			{
				SetAttrib("hr_pf_GradeMode-hrts",value);
			}
		}


		public DoubleEx nMaxValue
		{
			get
			{
				return (DoubleEx)GetAttrib("hr_pf_NumMode-nMaxValue");
			}
			set
			{
				SetAttrib("hr_pf_NumMode-nMaxValue",value);
			}
		}
        public DoubleEx nMinValue
		{
			get
			{
				return (DoubleEx)GetAttrib("hr_pf_NumMode-nMinValue");
			}
			set
			{
				SetAttrib("hr_pf_NumMode-nMinValue",value);
			}
		}
		public GuidEX NumObjectGUID
		{
			get
			{
				return (GuidEX)GetAttrib("hr_pf_NumMode-PK_hr_pf_NumMode");
			}
			set
			{
				SetAttrib("hr_pf_NumMode-PK_hr_pf_NumMode",value);
			}
		}
		public StringEX NumTimeFlag{
			get
			{
				return (StringEX)GetAttrib("hr_pf_NumMode-hrts");
			}
			set
			{
				SetAttrib("hr_pf_NumMode-hrts",value);
			}
		}
        /// <summary>
        /// Links the numeric-mode record to its grade-mode header, so it should match ObjectGUID
        /// when both are saved.
        /// </summary>
        public GuidEX fk_PK_hr_pf_grademode
        {
            get
            {
                return (GuidEX)GetAttrib("hr_pf_NumMode-fk_PK_hr_pf_grademode");
            }
            set
            {
                SetAttrib("hr_pf_NumMode-fk_PK_hr_pf_grademode", value);
            }
        }
		#endregion
		#region Hash Table
		/// <summary>
		/// Keys are upper-cased and trimmed on both read and write, so "hr_pf_NumMode-nMaxValue"
		/// and " HR_PF_NUMMODE-NMAXVALUE " refer to the same entry.
		/// </summary>
		private Hashtable _NumGradeModeAtributes=new Hashtable();
		/// <summary>
		/// Returns null for a name that was never set. The casting properties then yield null,
		/// which Check treats as empty.
		/// </summary>
		public object GetAttribFromHashTable(string AttribName)
		{
			if(_NumGradeModeAtributes.ContainsKey(AttribName.ToUpper().Trim()))
				return _NumGradeModeAtributes[AttribName.ToUpper().Trim()];
			else
				return null;
		}
		public void SetAttribToHashTable(string AttribName,object Instance)
		{
			if(_NumGradeModeAtributes==null)
				_NumGradeModeAtributes=new Hashtable();
			// Removes any existing entry first, because Hashtable.Add throws on a duplicate key.
			// This makes a repeated set a replacement.
			if(_NumGradeModeAtributes.ContainsKey(AttribName.ToUpper().Trim()))
			{
				_NumGradeModeAtributes.Remove(AttribName.ToUpper().Trim());
			}
			_NumGradeModeAtributes.Add(AttribName.ToUpper().Trim(),Instance);

		}
		#endregion

		public ResultInfo CanBeModified()
		{
			ResultInfo pInfo=new ResultInfo(true);
			PersistBroker pBroker=new PersistBroker();
			ADODB.RecordsetClass pRecordset=null;
			string strSQL="";
			// Single quotes in the GUID text are doubled so the value stays inside the SQL string
			// literal.
			string strGUID=(this.ObjectGUID.Value==null)?null:this.ObjectGUID.Value.Replace("'","''");
			// Finds plans that use this mode directly or through a table index in one of their
			// performance tables.
			strSQL="select distinct PK_hr_pf_Plan from hr_pf_Plan where (rGradeMode='"+strGUID+"' " +
				" or PK_hr_pf_Plan in (select distinct fk_PK_hr_pf_Plan from hr_pf_PfTable "+
				" where PK_hr_pf_PfTable in (select distinct fk_PK_hr_pf_PfTable from hr_pf_TableIndex where rGradeMode='"+strGUID+"')))";
			pRecordset=pBroker.Query(strSQL);
			if(pRecordset!=null&&pRecordset.RecordCount>0)
			{
				PerformancePlanManager pMgr=new PerformancePlanManager();
				PlanStatus pStatus;
			 	while(!pRecordset.EOF)
				{
					pStatus=pMgr.GetPlanStatus(pRecordset.Fields["PK_hr_pf_Plan"].Value.ToString());
					// Any referencing plan that is neither in feedback nor closed stops the scan
					// at once and returns failure with a confirmation message for the user.
					if((pStatus!=PlanStatus.FeedBacking)&&(pStatus!=PlanStatus.Closed))
					{
						pInfo.ISSuccess=false;
						pInfo.ErrorMessage="存在尚未完成的绩效计划引用了此评分方式，修改此评分方式将对考评结果产生影响，是否确实要修改？";
						return pInfo;
					}

					pRecordset.MoveNext();
				}
				pRecordset.Close();
			}

			
			// Success is returned when no plan references the mode or when every referencing plan
			// is in feedback or closed.
			return pInfo;
		}
	}
}
