/*
 * Checks, loads, imports and saves rows of price data, passing database work to a DAPRPrice held
 * in the base class's _daSrv. GetPRTableData fills the shared _prTD and _prFields, and the checks
 * read both, so it must run before them. A row is a repeat if its type-1 element values match
 * another non-deleted row, in memory or in the database, with a different key. Excel import reads
 * the first sheet into a new table and runs the single-row check on each row, leaving failing rows
 * marked Error.
 */
using System;
using System.Globalization;
using EVVOLIN.HR.PR.Model;
using EVVOLIN.HR.PR.DAL;
using Excel;

namespace EVVOLIN.HR.PR.BLL
{
	public class SetPRPrice : SetPRBaseClass
	{
		public SetPRPrice()
		{
			this._daSrv = new DAPRPrice();
		}
		
		/// <summary>
		/// Casts _daSrv back to DAPRPrice; this holds because the constructor is the only place
		/// shown that assigns it.
		/// </summary>
		private DAPRPrice DASrv
		{
			get{return (DAPRPrice)this._daSrv;}
		}

		/**
		 * 根据选择条件、排序方式 获取考核表格数据
		 * <param name="sqlWhere">选择条件</param>
		 * <param name="sqlOrder">排序方式</param>
		 * <returns>U8DA.Result</returns>
		 */
		public Result GetPRTableData(string sqlWhere, string sqlOrder)
		{
			// Only an empty string becomes the always-true "1=1"; a null sqlWhere is passed on
			// unchanged.
			if(sqlWhere == "")
				sqlWhere = "1=1";
			Result ret = this.DASrv.GetPRData(ref this._prTD, sqlWhere, sqlOrder);
			// Caches the loaded columns in _prFields, which the repeat, null-element and import
			// methods iterate.
			this._prFields = this._prTD.ColFields;
			return ret;
		}

		public override Result CheckPRDatas()
		{
			return this.CheckPRDatas(this._prTD);
		}
		
		/**
		 * 检查考核表格数据
		 * <param name="td">需要检查的考核表格数据</param>
		 * <returns>U8DA.Result</returns>
		 */
		public Result CheckPRDatas(PRTableData td)
		{
			Result ret = new Result();
			int index = 0;
			int repeIndex;
			// index counts non-deleted rows from 1, so the row numbers in messages follow the same
			// numbering as CheckPRPriceRepeat.
			foreach(PRRowData rd in td)
			{
				if(rd.Operate == OperateType.Delete)
					continue;

				index++;
				//先检查RowData价格要素是否为空
				if(rd.Operate != OperateType.View)
				{
					ret = this.CheckRowData(rd);
					if(!ret.Success) return ret;
					if(rd.NeedCheck)
					{
						ret = this.CheckPRPriceRepeat(rd,out repeIndex);
						if(!ret.Success)
						{
							// -1 means the repeat was found in the database, so message 00090
							// carries only this row's number; otherwise 00081 names both rows.
							if(repeIndex != -1)
								ret.ErrMsg = MultiLan.MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprprice.00081",index.ToString(),repeIndex.ToString());
							else
								ret.ErrMsg = MultiLan.MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprprice.00090",index.ToString());
							return ret;
						}
					}						
					ret = this.CheckPriceElementIsNull(this._prFields,rd);
					if(!ret.Success)
					{
						ret.ErrMsg = MultiLan.MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprprice.00084",index.ToString());
						return ret;
					}
				}
			}
			// Success is decided from the messages of the last check run; an empty table leaves a
			// fresh Result with no messages and returns true.
			if((ret.ErrMsg != null && ret.ErrMsg != "") || (ret.ExceptionMsg != null && ret.ExceptionMsg != ""))
				ret.Success = false;
			else
				ret.Success = true;
			return ret;
		}
		
		/// <summary>
		/// Checks one row and records any failure on the row itself, appending "\n\r" plus the
		/// message to rd.ErrMsg and setting Operate to Error.
		/// </summary>
		public Result CheckPRDatas(ref PRRowData rd,int index)
		{
			Result ret = new Result();
			int repeIndex;
						
			if(rd.Operate != OperateType.View && rd.Operate!= OperateType.Delete)
			{
				//先检查RowData价格要素是否为空
				ret = this.CheckRowData(rd);
				if(!ret.Success)
				{
					rd.ErrMsg += "\n\r" + ret.ErrMsg;
					rd.Operate = OperateType.Error;
					return ret;
				}

				if(rd.NeedCheck)
				{
					ret = this.CheckPRPriceRepeat(rd,out repeIndex);
					if(!ret.Success)
					{
						if(repeIndex != -1)
							ret.ErrMsg = MultiLan.MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprprice.00081",index.ToString(),repeIndex.ToString());
						else
							ret.ErrMsg = MultiLan.MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprprice.00090",index.ToString());
						rd.ErrMsg += "\n\r" + ret.ErrMsg;
						rd.Operate = OperateType.Error;
						return ret;
					}
				}						
				ret = this.CheckPriceElementIsNull(this._prFields,rd);
				if(!ret.Success)
				{
					ret.ErrMsg = MultiLan.MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprprice.00084",index.ToString());
					rd.ErrMsg += "\n\r" + ret.ErrMsg;
					rd.Operate = OperateType.Error;
					return ret;
				}
			}
			// A row that passes, or a View row that was never checked, has its ErrMsg cleared;
			// Error and Delete rows report failure.
			if(rd.Operate != OperateType.Error && rd.Operate != (OperateType.Delete))
			{	
				ret.Success = true;
				rd.ErrMsg = "";
			}
			else
			{
				ret.Success = false;
			}

			return ret;
		}

		/**
		 * 检查导致价格是否可以保存（不能重复且所有价格要素需要填写）
		 * <param name="rd">需要检查的价格数据行</param>
		 * <param name="index">如果检查不通过时，返回的关联行数</param>
		 * <returns>U8DA.Result</returns>
		 */
		public Result CheckPRPriceRepeat(PRRowData rd,out int index)
		{
			Result ret = new Result();
			bool equal = false;
			// index ends as the 1-based position of the matching row among non-deleted rows, or
			// the count of those rows if none matched.
			index=0;
			foreach(PRRowData tmpP in this._prTD)
			{
				if(tmpP.Operate != OperateType.Delete)
				{
					index++;
					if(tmpP.NeedCheck)
					{					
						equal = this.ComparePRPrice(rd,tmpP);
						if(equal)
							break;
					}
				}
			}
			//如果在列表中存在，则直接判定错误
			if(!equal)
			{
				//检查数据中可能是修改后与除自身外某行重复
				PRTableData TD = new PRTableData();
				string sqlWhere = " 1=1 ";
				foreach(PRField fld in this._prFields)
				{
					// DataType 2 and 9 are compared as text, 3 and 4 as numbers; other types add
					// no condition.
					if(fld.EleType == 1)
					{
						switch (fld.DataType)
						{
							case 2:
								// SqlText doubles single quotes, so a value such as O'Neil is
								// written as N'O''Neil'.
								sqlWhere = sqlWhere + " and isnull(" + this.PRTableCode + "." + fld.Code + ",'') = " + "N'" + SqlText(rd[fld.Code]) + "' ";
								break;
							case 9:
								sqlWhere = sqlWhere + " and isnull(" + this.PRTableCode + "." + fld.Code + ",'') = " + "N'" + SqlText(((PRValue)rd[fld.Code]).Value) + "' ";
								break;
							case 3:
							case 4:
								sqlWhere = sqlWhere + " and isnull(" + this.PRTableCode + "." + fld.Code + ",0) = ";
								// An empty number is matched as 0, the same default isnull gives a
								// missing column.
								if (rd[fld.Code].ToString() == "" || rd[fld.Code].ToString() == null)
									sqlWhere = sqlWhere + "0 ";
								else
								{
									decimal number;
									// For example "1,234.5" loses its comma and is written as
									// 1234.5.
									if (TryParseSqlNumber(rd[fld.Code], out number))
										sqlWhere = sqlWhere + number.ToString(CultureInfo.InvariantCulture) + " ";
									else
										sqlWhere = sqlWhere + "0 and 1=0 ";
								}
								break;
						}
					}
				}
				this.DASrv.GetPRData(ref TD,sqlWhere,"");
				foreach(PRRowData trd in TD)
				{
					if(trd.Operate != OperateType.Delete)
					{
						equal = this.ComparePRPrice(rd,trd);
						if(equal)
						{
							// -1 tells callers the duplicate came from the database, not from the
							// in-memory table.
							index = -1;
							break;
						}
					}
				}

				if(equal)
				{
					ret.Success = false;
					ret.ErrMsg = MultiLan.MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.setprprice.00089");
				}
				else
					ret.Success = true;
			}
			else
			{
				ret.Success = false;
				ret.ErrMsg = MultiLan.MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprprice.00086",index.ToString());
			}
	
			return ret;
		}

		private static string SqlText(object value)
		{
			return Convert.ToString(value).Replace("'", "''");
		}

		/// <summary>
		/// Commas are stripped before parsing with the invariant culture, so they act as group
		/// separators.
		/// </summary>
		private static bool TryParseSqlNumber(object value, out decimal number)
		{
			return decimal.TryParse(Convert.ToString(value).Replace(",", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
		}

		/// <summary>
		/// Returns true only when every used type-1 field other than KeyCode matches
		/// case-insensitively. A row is never equal to one with the same key, ignoring case, so a
		/// row does not match itself. With no used fields the result stays true.
		/// </summary>
		private bool ComparePRPrice(PRRowData rd,PRRowData rdCmp)
		{
			bool Equal = true;
			foreach(PRField fld in this._prFields)
			{
				if(fld.IsUsed == 1)
				{
					if(fld.Code != KeyCode && fld.EleType == 1 && rd.Key.ToLower() != rdCmp.Key.ToLower())
					{
						if(fld.DataType == 9)
						{
							if(((PRValue)rd[fld.Code]).Value.ToString().ToLower() 
								!= ((PRValue)rdCmp[fld.Code]).Value.ToString().ToLower())
								Equal = false;
						}
						else
						{
							if(rd[fld.Code].ToString().ToLower() != rdCmp[fld.Code].ToString().ToLower())
								Equal = false;
						}
					}
					if(rd.Key.ToLower() == rdCmp.Key.ToLower())
					{
						Equal = false;
						break;
					}
				}
			}
			return Equal;
		}

		/**
		 * 获取表行的简易式
		 * <param name="flds">需要获取数据的字段列</param>
		 * <returns>U8DA.Result</returns>
		 */
		public Result GetStandard(out PRFields flds)
		{
			Result ret;
			flds = null;
			DAPRElement daEle = new DAPRElement();
			// Loads used fields of element types 1, 2 and 5, then adds a key column with Code
			// KeyCode.
			ret = daEle.GetPRField(" iEleType in(1,2,5) and bIsUsed = 1 ",ref flds);
			PRElement keyElement = new PRElement();
			keyElement.Code = KeyCode;
			flds.Add(keyElement);
			return ret;
		}
		
		/**
		 * 根据价格要素批量获取价格数据
		 * <param name="eles">价格要素数据列</param>
		 * <param name="td">需要返回的价格数据行集</param>
		 * <param name="wLGYLX">物料供应类型</param>
		 * <returns>U8DA.Result</returns>
		 */
		public Result GetBatchPrice(PRFields eles,out PRTableData td,bool wLGYLX)
		{
			PRTableData ptd = null;
			Result ret = this.DASrv.GetBatchPrice(eles,ref ptd,wLGYLX);
			//最后将数据进行检查
			Result tret;
			int index;
			// Rows that would repeat existing data are marked Delete instead of being returned as
			// errors.
			foreach(PRRowData rd in ptd)
			{
				tret = this.CheckPRPriceRepeat(rd,out index);
				if(!tret.Success)
					rd.Operate = OperateType.Delete;
			}
			// Associated items are refreshed after repeat checking, using the columns cached in
			// _prFields.
			this.DASrv.RefreshAssociateItem(this._prFields,ref ptd);
			td = ptd;
			return ret;
		}

		/**
		 * 判断一行价格数据是否至少有一个价格要素不为空
		 * <param name="rd">需要检查的价格数据行</param>
		 * <returns>U8DA.Result</returns>
		 */
		private Result CheckPriceElementIsNull(PRFields flds,PRRowData rd)
		{
			// Fails unless at least one used type-1 field has a non-empty value, so an empty field
			// list fails.
			Result ret = new Result();
			ret.Success = false;
			foreach(PRField fld in flds)
			{
				if(fld.DataType == 9)
				{
					if(((PRValue)(rd[fld.Code])).Value.Length > 0 && fld.IsUsed == 1 && fld.EleType == 1)
					{
						ret.Success = true;
						break;
					}
				}
				else
				{
					if(rd[fld.Code].ToString().Length > 0 && fld.IsUsed == 1 && fld.EleType == 1)
					{
						ret.Success = true;
						break;
					}
				}
			}
			return ret;
		}

		/**
		 * 从excel导入价格数据
		 * <param name="xlbook">需要导入excel对象</param>
		 * <param name="flds">选择条件</param>
		 * <param name="captionRow">数据起始行</param>
		 * <returns>值</returns>
		 */
		public PRTableData GetDataFromExcel(object xlbook,PRFields flds,int captionRow)
		{
			PRTableData td = new PRTableData();

			//对列请求进行赋值
			td.ColFields = flds;
			Workbook wb;
			wb=(Workbook)xlbook;
			Sheets shs;
			shs=wb.Worksheets;

			Worksheet sht;
			int i;
			int Cnt = shs.Count;
			// The break after the first pass means only sheet 1 is read.
			for(i = 1;i<= Cnt; i++)
			{
				sht=(Worksheet)wb.Sheets[i];
				this.GetDataFromSheet(sht,flds,captionRow,ref td);
				break;
			}
			//最后检查数据
			int index=0;
			PRRowData rd;
			foreach (PRRowData prd in td)
			{
				index++;
				rd = prd;
				this.CheckPRDatas(ref rd,index);
				//检查出错后更改行状态 
				if(prd.Operate == OperateType.New)
					prd.Operate = OperateType.View;
			}

			return td;
		}		

		/**
		 * 保存考核表格的数据
		 * <param name="td">考核数据集</param>
		 * <returns>值</returns>
		 */
		public Result SavePRTableData(ref PRTableData td)
		{
			return this.DASrv.SavePRData(td);
		}
		
		/**
		 * 从excel表格中读取价格数据
		 * <param name="sheet">表格</param>
		 * <param name="flds">选择价格要素</param>
		 * <param name="captionRow">数据起始行</param>
		 * <param name="td">返回价格数据集</param>
		 */
	    private void GetDataFromSheet(Worksheet sheet, PRFields flds,int captionRow,ref PRTableData td)
		{
            PRRowData rd;
			// Type-5 fields are taken from _prFields, not flds, and are refreshed after each
			// imported cell instead of being read from the sheet.
			PRFields irefFlds = new PRFields();
			foreach(PRField fld in this._prFields)
			{
				if(fld.EleType == 5)
					irefFlds.Add(fld);
			}

            int index = captionRow + 1;//从起始行的下一行开始读取数据
            // Reading stops at the first row whose column A shows empty text, or after row 65536.
            while (index <= 65536)
            {
                Range cellTmp = (Range)sheet.Cells[index, "A"];
                if (cellTmp.Text.ToString() != "")
                {
                    this.GetNewPRRowData(out rd);
                    foreach (PRField fld in flds)
                    {						
						// Key, record id, last-flag and type-5 columns are never read from the
						// sheet, nor are fields that are unused or not chosen for import.
						if(fld.Code != "ckey" && fld.Code != "irecordid" && fld.Code != "blastflag" 
					            && fld.EleType != 5 && fld.IsUsed == 1 && fld.SelByImport)
						{
							this.ReadCellValue(index, sheet, ref rd, fld,"","");
							if(irefFlds.Count > 0)
								this.DASrv.RefreshAssociateItem(irefFlds,ref rd,fld);
						}
                    }
                    td.Add(rd);
                }
                else
                {
                    break;
                }
                index++;
            }			
		}
		public Result UpdateByFormula(PRField fld, string sFormula, PRTableData td)
		{
			return this.DASrv.UpdateByFormula(fld, sFormula, td);
		}
	}
}
