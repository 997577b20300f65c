/*
 * Keeps one report table in memory together with its field list, and passes loading, counting,
 * saving and lookups to a data-access object that derived classes supply. GetPRTableData fills the
 * shared table and takes its field list from it. That field list then drives building new rows,
 * checking each changed row by data type and through overridable business hooks, and saving. The
 * same field list also maps Excel columns for import, where each cell is converted by field type.
 * Rows that failed or were deleted are written back to a worksheet with their error text in column
 * A.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;
using EVVOLIN.HR.PR.DAL;
using EVVOLIN.HR.PR.Model;
using EVVOLIN.HR.PR.MultiLan;

using System.Text.RegularExpressions;
using ADODB;

namespace EVVOLIN.HR.PR.BLL
{
    /// <summary>
    /// AutoDual gives COM clients a dual interface built from the public members, so adding,
    /// removing or reordering public members changes what those clients see.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
	public class SetPRBaseClass
	{
		//薪资报表的数据访问对象
		protected DAPRBaseClass _daSrv;
		//用于绑定到用户界面数据列表的数据
		protected PRTableData _prTD;
		//用于绑定到用户界面数据列表的数据
		protected PRFields _prFields;
        /// <summary>
        /// Checks reference values against their lookup tables. It is used both by row checking and
        /// by Excel import.
        /// </summary>
        protected DARef _daRef = new DARef();

		#region 构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
		public SetPRBaseClass()
		{
		}
		
		#endregion

		#region 公共的属性和方法
		/// <summary>
		/// 关键字
		/// </summary>
		public string KeyCode
		{
			get{return _daSrv.KeyCode;}
		}
		/// <summary>
		/// 薪资报表表名
		/// </summary>
		public string PRTableCode
		{			
			get{return _daSrv.PRTableCode;}
		}
		/// <summary>
		/// 表字段信息
		/// </summary>
		public PRFields PRFieldsArrayList
		{			
			get
			{
				return _prFields;
			}
			set
			{
				_prFields=value;
			}
		}
		/// <summary>
		/// 表数据
		/// </summary>
		public PRTableData PRTableArrayList
		{
			get
			{
				return _prTD;
			}
			set
			{
				_prTD=value;
			}
		}

		/// <summary>
		/// 获得报表数据，根据传过来得条件
		/// </summary>
		/// <param name="sqlWhere"></param>
		/// <param name="sqlOrder"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageIndex"></param>
		/// <returns></returns>
		public virtual Result GetPRTableData(String sqlWhere,String sqlOrder,int pageSize, int pageIndex)
		{
			// The table is passed by ref so the data layer can fill or replace it. Right after
			// that, the field list is re-read from the loaded table's ColFields, so new-row
			// building and checking always use the columns of the last load.
			Result returnVal=_daSrv.GetPRData(ref _prTD,sqlWhere,sqlOrder,pageSize,pageIndex);
			// Any field list set earlier through PRFieldsArrayList is replaced here.
			this._prFields=this._prTD.ColFields;
			return returnVal;
			
		}
		//分页用，获得薪资报表的行数
		public virtual int GetPRDataCount(string sqlWhere)
		{
			int count=_daSrv.GetPRDataCount(sqlWhere);
			
			return count;
		}
		//保存表格数据
		public virtual Result SavePRTableData()
		{
			// Hands the whole in-memory table to the data layer. The save does not check anything
			// itself; CheckAndSavePRTableData runs the checks first.
			return _daSrv.SavePRData(_prTD);
		}
		//检查并保存数据
		public virtual Result CheckAndSavePRTableData()
		{
			// The save is reached only when every checked row passes. Otherwise the first failing
			// Result is returned unchanged and nothing is saved.
			Result resVal=this.CheckPRDatas();
			if(resVal.Success)
				resVal=this.SavePRTableData();	
			return resVal;
		}
		//新建一个薪资报表数据
		public PRTableData GetNewPRTableData()
		{
			// The new table has no rows. It reuses the current field list object as its column
			// definition.
			PRTableData td=new PRTableData(this.KeyCode);
			td.ColFields=this._prFields;
			return td;
		}
		//按照基类定义的行内容的数据类型
		public virtual Result GetNewPRRowData(out PRRowData rd)
		{
			// Builds the row from the shared field list, so GetPRTableData, or an assignment to
			// PRFieldsArrayList, must come first.
			return this.GetNewPRRowData(this._prFields,out rd);
		}
        /// <summary>
        /// 根据薪资档案字段列表新建一个行数据 获得行内容长度
        /// </summary>
        /// <param name="rdByCopy"></param>
        /// <param name="rd"></param>
        /// <returns></returns>
        public Result GetNewPRRowData(PRRowData rdByCopy, out PRRowData rd) 
        {
            Result resVal = new Result();
            rd = new PRRowData();
            // With no source row this falls back to a blank row built from the shared field list.
            if (rdByCopy == null)
            {
                resVal = this.GetNewPRRowData(out rd);
            }
            else
            {
                try
                {
                    PRField fld;
                    PRValue pv;
                    foreach (object o in this._prFields)
                    {
                        fld = (PRField)o;
                        // Unlike the field-list overload, this comparison is case-sensitive and
                        // ignores the key field's data type. A matching field always gets a fresh
                        // upper-case GUID, so a copied row never shares the source row's key.
                        if (fld.Code == this.KeyCode)
                        {
                            rd.Key = System.Guid.NewGuid().ToString().ToUpper().Trim();
                            rd.Add(fld.Code, rd.Key);
                        } 
                        else
                        {
                            // Fields of data type 9 get a new PRValue holding the source's Value
                            // and Display, stored under the lower-cased field code. Every other
                            // field takes the source entry as it is.
                            if (fld.DataType == 9)
                            {
                                pv = new PRValue();
                                pv.Value = ((PRValue)rdByCopy[fld.Code]).Value;
                                pv.Display = ((PRValue)rdByCopy[fld.Code]).Display;
                                rd.Add(fld.Code.ToLower(), pv);
                            } 
                            else
                            {
                                rd.Add(fld.Code, rdByCopy[fld.Code]);
                            }
                        }

                        
                    }
                    // The copy is marked as an added row that still needs checking, so
                    // CheckPRDatas will check it on the next save.
                    rd.NeedCheck = true;
                    rd.Operate = OperateType.Add;
                    // The key is read back from the key field's entry. If no field matched
                    // KeyCode, the lookup fails and the catch reports the failure in the Result.
                    rd.Key = rd[this.KeyCode].ToString();
                    resVal.Success = true;
                }
                catch (Exception e)
                {
                    resVal.Success = false;
                    resVal.ExceptionMsg = "增加一个新的行数据 GetNewPRRowData " + e.Message;
                }
            }

            return resVal;
        }
		//根据薪资档案字段列表新建一个行数据 获得行内容长度
		public virtual Result GetNewPRRowData(PRFields flds,out PRRowData rd)
		{
			Result resVal=new Result();
			rd=new PRRowData();
			try
			{
                PRField fld;
                PRValue pv;
				foreach (Object o in flds)
				{
					fld=(PRField)o;
					// Only a string-typed key field gets a GUID at this point. A key field of
					// another type falls into the switch below and gets that type's default value.
					if (fld.Code.ToLower()==this.KeyCode.ToLower() && fld.DataType==(int)EVVOLIN.HR.PR.Model.DataType.PRString)
					{
						rd.Key=System.Guid.NewGuid().ToString().ToUpper().Trim();
						rd.Add(fld.Code,rd.Key);
					}
                    else
                    {
                        // Defaults by type: dates and varchars get an empty string, numbers and
                        // booleans get "0", and references get an empty PRValue. A field whose
                        // type is none of these gets no entry in the row.
                        switch (fld.DataType)
                        {
                            case (int)DataType.PRDate:
                                rd.Add(fld.Code, "");
                                break;
                            case (int)DataType.PRDecimal:
                            case (int)DataType.PRInt:
                            case (int)DataType.PRBoolean:
                                rd.Add(fld.Code, "0");
                                break;
                            case (int)DataType.PRRef:                                
                                pv = new PRValue();                               
                                rd.Add(fld.Code, pv);
 
                                break;
                            case (int)DataType.PRVarchar:
                                rd.Add(fld.Code, "");
                                break;
                        }
                    }
				}
				rd.NeedCheck=true;
				rd.Operate=OperateType.Add;
				// The key field is looked up by KeyCode in the field list. If it is not a string
				// field, the row key becomes a new GUID, while the row's own entry keeps its typed
				// default, such as "0". Otherwise the key is the GUID already stored.
				if (((PRField)flds[this.KeyCode]).Code.ToLower()==this.KeyCode.ToLower() && ((PRField)flds[this.KeyCode]).DataType!=(int)DataType.PRString)
					rd.Key=System.Guid.NewGuid().ToString().ToUpper().Trim();
				else
					rd.Key=rd[this.KeyCode].ToString();
				resVal.Success=true;
			}
			catch (Exception e)
			{
				resVal.Success=false;
				resVal.ExceptionMsg="增加一个新的行数据 GetNewPRRowData "+e.Message;
			} 
			return resVal;
		}
        //校验一个行数据
        public virtual Result CheckRowData(PRRowData rd)
        {
            Result returnVal = new Result();
            try
            {
                // Fields are checked in field-list order, and the loop stops at the first field
                // that fails.
                foreach (PRFieldBaseClass fld in _prFields)
                {
                    if (fld.Code.ToLower() == this.KeyCode.ToLower())
                    {
                        // The key field is tested only for an empty row key; its value is not
                        // checked against its type or length.
                        if ((rd.Key.ToString() == null) || (rd.Key.ToString() == ""))
                        {
                            returnVal.Success = false;
                            returnVal.ExceptionMsg = "主键为空";
                            return returnVal;
                        }
                    }
                    else
                    {
                        // The returned Result is a failure when ErrMsg has text. Its ExceptionMsg
                        // then holds the row key so callers can find the row.
                        returnVal = this.CheckValueByDataType(fld, rd);
                        if ((returnVal.ErrMsg != "") && (returnVal.ErrMsg != null))
                        {
                            returnVal.Success = false;
                            return returnVal;
                        }
                    }
                }
                returnVal.Success = true;
                return returnVal;
            }
            catch (Exception e)
            {
                // Errors thrown inside CheckValueByDataType end up here, for example a number that
                // will not convert. They are reported as a failed Result rather than raised.
                returnVal.ExceptionMsg = "校验数据 CheckRowData " + e.Message;
                returnVal.Success = false;
                return returnVal;
            }
        }

        //检查几个需要检查的行记录
        public virtual Result CheckPRDatas()
        {
            Result resVal = new Result();
            // Rows in state Init, Del or CheckError skip the value and business checks. Add and
            // other edited states are checked. Deleted rows only go through the delete hook.
            foreach (PRRowData rd in this._prTD)
            {
                //校验几个需要校验的行记录
                if (rd.Operate != OperateType.Init && rd.Operate != OperateType.Del && rd.Operate != OperateType.CheckError)
                {
                    // Value checks come before the business hook, so the hook only ever sees rows
                    // whose values already passed.
                    resVal = this.CheckRowData(rd);
                    if (resVal.Success == false) return resVal;
                    resVal = this.CheckPRDatasByBusiness(rd);
                    if (resVal.Success == false) return resVal;
                }
                //删除行时
                if (rd.Operate == OperateType.Del)
                {
                    resVal = this.CheckDelPRDatasByBusiness(rd);
                    if (resVal.Success == false) return resVal;
                }
            }
            // Only the last Result is judged here, because any earlier failure has already
            // returned. If no row was checked, the judgement falls on the fresh Result created at
            // the top.
            if ((resVal.ErrMsg == null || resVal.ErrMsg == "") && (resVal.ExceptionMsg == null || resVal.ExceptionMsg == ""))
                resVal.Success = true;
            else
                resVal.Success = false;
            return resVal;
        }
		//检查一个行， 根据业务逻辑检查保存时需要检查的相关项目
		virtual protected Result CheckPRDatasByBusiness(PRRowData rd)
		{
			// The base version returns null. CheckPRDatas reads Success from whatever this returns
			// for every checked row, so derived classes override this method.
			return null;
        }
        //删除一个行之前的检查
        virtual protected Result CheckDelPRDatasByBusiness(PRRowData rd)
        {
            // The base version allows every delete. Derived classes can override it to block one
            // by returning a Result with Success false.
            Result resVal = new Result();
            resVal.Success = true;
            return resVal;
        }
		/// <summary>
		/// 根据字段的类型和长度进行校验
		/// </summary>
		/// <param name="fld"></param>
		/// <param name="rd"></param>
		/// <returns></returns>
		protected Result CheckValueByDataType(PRFieldBaseClass fld,PRRowData rd)
		{
			  try
                {
				System.Text.RegularExpressions.Match mt;

				string sValue;
				Result resVal=new Result();
				// Thousands separators are removed from numbers before length checks, so "1,234"
				// counts as four digits.
				if(fld.DataType==(int)DataType.PRDecimal||fld.DataType==(int)DataType.PRInt)
					sValue=rd[fld.Code].ToString().Replace(",","");
                else
                {
                    if (fld.DataType != (int)DataType.PRRef)
                        sValue = rd[fld.Code].ToString();
                    else
                    {
                        // For references, the stored code is checked; the display text is used
                        // only when the code is empty, as with rows read from Excel whose lookup
                        // failed.
                        sValue = ((PRValue)rd[fld.Code]).Value;
                        if (sValue == "")
                            sValue = ((PRValue)rd[fld.Code]).Display;
                    }
                }
					switch (fld.DataType)
					{
						case (int)DataType.PRVarchar:
							// Messages are appended with a line-break prefix, while ExceptionMsg
							// is overwritten with the row key. Either one being non-empty makes
							// the final Result fail.
							if (sValue.Length>fld.DataLength)
							{
								resVal.ErrMsg+="\n\r"+MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprbaseclass.00021",fld.Name,fld.DataLength.ToString());
								resVal.ExceptionMsg=rd.Key.ToString();
							}							
							break;
						case (int)DataType.PRInt:
							// Minus signs are left out of the digit count. With DataLength 5,
							// "-12345" passes the length check and "123456" fails it.
							if (sValue.Replace("-","").Length>fld.DataLength)
							{							
								resVal.ErrMsg+="\n\r"+MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprbaseclass.00023",fld.Name,fld.DataLength.ToString());
								resVal.ExceptionMsg=rd.Key.ToString();				
							}
								// An empty value counts as zero for the sign check. A value that
								// is not a whole number makes ToInt64 throw, and that is rethrown
								// to CheckRowData.
								if (sValue.Trim()==""|| sValue==null) sValue="0";
							if (System.Convert.ToInt64(sValue)<0 && fld.EleType!=(int)EleType.Plus && fld.EleType!=(int)EleType.Minus)
							{
								resVal.ErrMsg+="\n\r"+MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprbaseclass.00025",fld.Name);
								resVal.ExceptionMsg=rd.Key.ToString();
							}
							break;
						case (int)DataType.PRDecimal:
							if (sValue==null || sValue=="") sValue="0";
							// The regex finds the first dot. The integer part may then hold
							// DataLength minus DataDec minus 1 digits, and the fraction at most
							// DataDec digits.
							mt=System.Text.RegularExpressions.Regex.Match(sValue, @"[\.]");
							if (mt.Length>0)
							{
								// Worked case: with DataLength 10 and DataDec 2 the integer part
								// may have 7 digits. "12345678.123" then adds two messages, one
								// for 8 integer digits and one for 3 decimals.
								if (sValue.Substring(0,mt.Index).Replace("-","").Length>(fld.DataLength-fld.DataDec-1))
								{
									resVal.ErrMsg+="\n\r"+MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprbaseclass.00026",fld.Name,System.Convert.ToString(fld.DataLength-fld.DataDec-1));
									resVal.ExceptionMsg=rd.Key.ToString();
								}
								if (sValue.Substring(mt.Index+1).Length>fld.DataDec)
								{
									resVal.ErrMsg+="\n\r"+MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprbaseclass.00028",fld.Name,fld.DataDec.ToString());
									resVal.ExceptionMsg=rd.Key.ToString();
								}
							}
							else
							{
								// With no dot, the whole value, minus any minus signs, is held to
								// the same integer-digit limit.
								if (sValue.Replace("-","").Length>(fld.DataLength-fld.DataDec-1))
								{
									resVal.ErrMsg+="\n\r"+MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprbaseclass.00030",fld.Name,System.Convert.ToString(fld.DataLength-fld.DataDec-1));
									resVal.ExceptionMsg=rd.Key.ToString();								
								}
							}
							if (sValue.Trim()==""|| sValue==null) sValue="0";
							// Negative amounts are rejected unless the field's EleType is Plus or
							// Minus.
							if (System.Convert.ToDouble(sValue)<0 && fld.EleType!=(int)EleType.Plus && (fld.EleType!=(int)EleType.Minus))
							{
								resVal.ErrMsg+="\n\r"+MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprbaseclass.00032",fld.Name);
								resVal.ExceptionMsg=rd.Key.ToString();
							}
							break;
						case (int)DataType.PRDate:
                            try
                            {
                                if (sValue.Trim() != "" && sValue != null)
                                {
                                    // The value is rebuilt from year, month and day, so any time
                                    // part is dropped before the range comparison.
                                    sValue = System.Convert.ToDateTime(sValue).Year + "-" + System.Convert.ToDateTime(sValue).Month + "-" + System.Convert.ToDateTime(sValue).Day;
                                    // Dates on or outside the two fixed bounds are rejected. Both
                                    // bounds are exclusive.
                                    if (System.Convert.ToDateTime(sValue) >= System.Convert.ToDateTime("2099-1-1") || System.Convert.ToDateTime(sValue) <= System.Convert.ToDateTime("1900-1-1"))
                                    {
                                        resVal.ErrMsg += "\n\r" + MngMultiLan.LoadFormat("EVVOLIN.HR.HT.HTSQL.frmhtover.00307", fld.Name);
                                        resVal.ExceptionMsg = rd.Key.ToString();
                                    }
                                }
                                else
                                    sValue = "";
                            }
                            catch
                            {
                                // A value that cannot be parsed as a date lands here and adds a
                                // message. It does not throw.
                                resVal.ErrMsg += "\n\r" + MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprbaseclass.00033", fld.Name);
                                resVal.ExceptionMsg = rd.Key.ToString();
                            }
							break;
						case (int)DataType.PRRef:
							string sValueCode="";
							// An empty reference passes without a lookup.
							if (sValue=="")
							{
								resVal.Success=true;								
								break;
							}
							else
							{
                                string strSql = "";
                                // Some lookups are narrowed by an extra SQL condition built from
                                // the row's cgzgradenum value. Single quotes are doubled inside
                                // that value. Other reference tables get an empty condition.
                                switch (fld.RefObject.ToLower())
                                { 
                                    case "hr_hi_person":
                                        // Person lookups on cpsn_num or cpsn_name are limited to
                                        // people in wa_psn for the row's cgzgradenum with bprcal
                                        // set. This filter is skipped when the current table is
                                        // wa_prworkgroupmember.
                                        if ((fld.Code.ToLower() == "cpsn_num" || fld.Code.ToLower() == "cpsn_name") && this.PRTableCode.ToLower() != "wa_prworkgroupmember")
                                            strSql = " hr_hi_person.cpsn_num in(select cpsn_num from wa_psn where cgzgradenum = '" + ((Hashtable)rd)["cgzgradenum"].ToString().Replace("'", "''") + "' and bprcal = 1) ";
                                        break;
                                    case "wa_prworkgroup":
                                        if ((fld.Code.ToLower() == "cwgcode" || fld.Code.ToLower() == "cwgname") && rd["cgzgradenum"] != null)
                                            strSql = " wa_prworkgroup.cgzgradenum = '" + ((Hashtable)rd)["cgzgradenum"].ToString().Replace("'", "''") + "' ";
                                        break;
                                    case "department":
                                        // When the field list has no cgzgradenum field, the
                                        // condition is a single space. Otherwise, for cdeptcode
                                        // outside wa_prworkgroupmember, departments are limited to
                                        // those listed in wa_dept for the row's grade with bdepend
                                        // set.
                                        if (this._prFields["cgzgradenum"] == null)
                                        {
                                            strSql = " ";
                                        }
                                        else if (fld.Code.ToLower() == "cdeptcode" && this.PRTableCode.ToLower() != "wa_prworkgroupmember")
                                        {
                                            strSql = " cdepcode in(select cdept_num from wa_dept where cgzgradenum = '" + ((Hashtable)rd)["cgzgradenum"].ToString().Replace("'", "''") + "') and bdepend = 1 ";
                                        }
                                        break;                                     
                                }
								// sValue and sValueCode are passed by ref, and the Result of this
								// lookup replaces resVal for this field.
								resVal=this._daRef.CheckRefContent(fld.RefObject,ref sValue,ref sValueCode, strSql , false);
							}
							if ((!resVal.Success))
							{
								// On a failed lookup, ErrMsg is replaced with one message, not
								// appended, and the row key goes into ExceptionMsg.
								resVal.ErrMsg=MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprbaseclass.00034",fld.Name);
								resVal.ExceptionMsg=rd.Key.ToString();			
							}
							break;
					}		
				
				// Success is worked out from the messages, not from any earlier Success value. So
				// a failed reference Result also ends up false here.
				if ((resVal.ErrMsg==null || resVal.ErrMsg=="")&& (resVal.ExceptionMsg==null || resVal.ExceptionMsg==""))
					resVal.Success=true;
				else
					resVal.Success=false;
				return resVal;
			}
			catch(Exception ex)
			{
				// Any exception is passed on to the caller. CheckRowData catches it and turns it
				// into a failed Result.
				throw ex;
			}


		}
		/// <summary>
		/// 取得部门信息 根据薪资类别
		/// </summary>
		/// <param name="sqlWhere"></param>
		/// <returns></returns>
		public PRTableData GetDepartment(string sqlWhere)
		{
			return _daSrv.GetDepartment(sqlWhere);
		}
        /// <summary>
        /// 返回取得账套启用会计月
        /// </summary>
        /// <returns></returns>
        public PRTableData GetAccMonth(string cGZGradeNum)
        {
            return _daSrv.GetAccMonth(cGZGradeNum);
        }

        public void GetAccMonthDate(string sYear, string sMonth,ref string startDate,ref string endDate) 
        {
            _daSrv.GetAccMonthDate(sYear, sMonth,ref startDate, ref endDate);
        }

        /// <summary>
        /// 根据日期取得月份是否封存
        /// </summary>
        /// <param name="m"></param>
        /// <param name="cGZGradeNum"></param>
        /// <returns></returns>
        public Result CheckWAAccMonthIsOff(Month m,string cGZGradeNum)
        {
            return _daSrv.CheckWAAccMonthIsOff(m,cGZGradeNum);
        }

        public PRTableData GetGZNum()
        {
            return this._daSrv.GetGZNum();
        }

        public Result CheckHaveGZNum()
        {
            Result r = new Result();
            // Fails with a localized message when the data layer returns no rows. Otherwise it
            // succeeds.
            if (GetGZNum().Count < 1)
            {
                r.Success = false;
                r.ErrMsg = MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.SetPRBaseClass.00093");
            }
            else
            {
                r.Success = true;
            }

            return r;

        }

		//刷新与其它资料相关的数据
		public void RefreshAssociateItem(ref PRRowData rd,PRField fldChg)
		{
			_daSrv.RefreshAssociateItem(this._prFields,ref rd,fldChg);
		}

               
        //刷新与其它资料相关的数据
		public void RefreshAssociateItem(ref PRTableData td,PRField fldChg)
		{
			_daSrv.RefreshAssociateItem(this._prFields,ref td,fldChg);
		}

        /// <summary>
        /// 取得通过SQL存储的Excel导入文件设置数据
        /// </summary>
        /// <param name="cGZGradeNum"></param>
        /// <param name="cUser"></param>
        /// <returns></returns>
        public string GetXmlSetFromSql(string cGZGradeNum, string cUser) 
        {
            string sXml = _daSrv.GetXmlSetFromSql(cGZGradeNum, cUser);
            // With no stored setting, for an empty or null result, a default XML with an empty
            // FilePath element is returned, so callers always get a parseable document.
            if(sXml=="" || sXml==null){
                sXml = "<ufinterface sender=''  roottag='WAImportExcelSet'><WAImportExcelSet>"
                 + "<SetElement Code='FilePath'  Value='' />"
                 + "</WAImportExcelSet></ufinterface>";
            }
            return sXml;
        }

        /// <summary>
        /// 导入Excel的数据编辑设置
        /// </summary>
        /// <param name="cGZGradeNum"></param>
        /// <param name="cUser"></param>
        /// <param name="nXml"></param>
        public void SetXmlSetToSql(string cGZGradeNum, string cUser, string nXml)
        {
            _daSrv.SetXmlSetToSql(cGZGradeNum, cUser, nXml);
        }
        #endregion 

        /// <summary>
        /// 取得Excel的数据
        /// </summary>
        /// <param name="xlbook"></param>
        /// <returns></returns>
        public PRTableData GetHeadFromExcel(object xlbook)
        {
            PRTableData tdExcelFld = new PRTableData();            
            
            // The argument must be an Excel Workbook COM object; any other type makes this cast
            // throw.
            Excel.Workbook wb = (Excel.Workbook) xlbook;
            Excel.Sheets shs = wb.Worksheets;

            if(shs.Count==0){
                return tdExcelFld;
            }
            // Only the first worksheet is read, using Excel's 1-based index.
            Excel.Worksheet firstSheet = (Excel.Worksheet)wb.Sheets[1];
            this.GetHeadFromSheet(firstSheet, ref tdExcelFld);
            
            return tdExcelFld;
        }

        private void GetHeadFromSheet(Excel.Worksheet sheet, ref PRTableData td)
        {
            PRRowData rd;
            string col = "A";

            // Headers are read from row 1, column A onward. Reading stops at the first empty
            // header, at a cell access that throws, or when the column name reaches IW.
            while (col != "IW")
            {
                Excel.Range arr;
                try
                {
                    arr = (Excel.Range)sheet.Cells[1, col.ToUpper()];
                }
                catch (Exception ex) 
                {
                    return;                    
                }
                if (arr.Text.ToString() == "")
                {
                    return;
                }
                rd = new PRRowData();
                // Each header becomes a row keyed by its column letters. "excelcol" holds the
                // letters and "value" holds the cell's displayed text.
                rd.Key = col;
                rd.Add("excelcol", col);
                rd.Add("value", arr.Text.ToString());
                td.Add(rd);
                // For example, a header in Z is followed by a read of AA.
                col = this.PlusExcelCol(col);
            }

        }

        /// <summary>
        /// Returns the next Excel column name after the given one. An empty or blank name returns
        /// "A", and letters are upper-cased first.
        /// </summary>
        protected string PlusExcelCol(string excelCol)
        {
            if (excelCol.Trim() == "")
            {
                return "A";
            }
            
            excelCol = excelCol.ToUpper();
            
            ASCIIEncoding ascii = new ASCIIEncoding();
            int bytes = ascii.GetByteCount(excelCol.ToCharArray(), 0, excelCol.Length);

            byte[] byteArray = new byte[bytes];
            ascii.GetBytes(excelCol, 0, bytes, byteArray, 0);
            
            bool up = false;

            string newExcelCol = "";
            
            for (int i = bytes - 1; i >= 0; i--)
            {
                
                byte b = byteArray[i];
                // Only the last letter is always increased. Earlier letters are increased only
                // while a carry is pending from the letter to their right.
                if (i == bytes - 1 || up) b++;
                up = false;
                // A byte above 90 has passed 'Z'. It wraps to 'A' and carries one to the letter on
                // its left. Tracing "AZ": Z wraps to A with a carry, then A becomes B, giving
                // "BA".
                if (b > 90)
                {

                    b = 65;
                    up = true;
                }

                newExcelCol = ((char)b) + newExcelCol;
                
            }
            // A carry left over after the first letter adds a new leading "A". So "Z" becomes
            // "AA", and "ZZ" becomes "AAA".
            if (up)
                newExcelCol = "A" + newExcelCol;
            if (newExcelCol == "")
                return "A";
            return newExcelCol;
        }

        /// <summary>
        /// Reads row i of the sheet into rd[fld.Code], converted by the field's data type. A field
        /// with no Excel column takes its default value instead.
        /// </summary>
        protected void ReadCellValue(int i, Excel.Worksheet sheet, ref PRRowData rd, PRField fld,string cGZGradeNum,string depAuth)
        {
            object cell_value;
            if (fld.ExcelCol.Length == 0)
                cell_value = fld.DefaultValue;
            else
                cell_value = ((((Excel.Range)sheet.Cells[i, fld.ExcelCol.ToUpper()]).Text)).ToString();

            switch (fld.DataType)
            { 
                case (int)DataType.PRDate:
                    if (cell_value.ToString() != "")
                    {
                        try
                        {
                            // Parsed dates are rewritten as year-month-day with two-digit month
                            // and day, so month 3 becomes "03". Text that does not parse is kept
                            // as it is and left for CheckValueByDataType to reject.
                            string cell_month = System.Convert.ToDateTime(cell_value.ToString()).Month.ToString();
                            if (cell_month.Length == 1) cell_month = "0" + cell_month;
                            string cell_day = System.Convert.ToDateTime(cell_value.ToString()).Day.ToString();
                            if (cell_day.Length == 1) cell_day = "0" + cell_day;
                            cell_value = System.Convert.ToDateTime(cell_value).Year + "-" + cell_month + "-" + cell_day;
                        }
                        catch
                        {
                            cell_value = cell_value.ToString();
                        }
                    }
                    else 
                    {
                        // An empty date cell becomes today's date, built without zero padding.
                        cell_value = System.DateTime.Today.Year + "-" + System.DateTime.Today.Month + "-" + System.DateTime.Today.Day;
                    }
                    rd[fld.Code] = cell_value;
                    break;
                case (int)DataType.PRBoolean:
                    // A boolean is true only for "1" or the localized text loaded here. Anything
                    // else, including an empty cell, is false.
                    if (cell_value.ToString() == "1" || cell_value.ToString() == MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.mngprdetail.00011"))
                        rd[fld.Code] = true;
                    else
                        rd[fld.Code] = false;
                    break;
                case (int)DataType.PRRef:
                    Result res = new Result();

                    string sValue = System.Convert.ToString(cell_value);
                    string sValueCode = "";                    
                    
                    if (sValue == "")
                    {
                        res.Success = true;
                    }
                    else
                    {
                        string strSql = "";
                        switch (fld.RefObject.ToLower())
                        { 
                            case "hr_hi_person":
                                // Person lookups are limited to people of the given cGZGradeNum
                                // with bprcal set. Single quotes in the grade number are doubled.
                                strSql = " hr_hi_person.cpsn_num in(select cpsn_num from wa_psn where cgzgradenum = '" + (cGZGradeNum == null ? null : cGZGradeNum.Replace("'", "''")) + "' and bprcal = 1) ";
                                break;
                            case "department":
                                // depAuth is appended as it is, right after "cdepcode", so it has
                                // to be a complete condition on that column.
                                strSql = " cdepcode in(select cdept_num from wa_dept where cgzgradenum = '" + (cGZGradeNum == null ? null : cGZGradeNum.Replace("'", "''")) + "') and bdepend = 1 and cdepcode " + depAuth ;
                                break;
                        }
                        res = this._daRef.CheckRefContent(fld.RefObject, ref sValue, ref sValueCode, strSql , false);
                    }
                    if (!res.Success)
                    {
                        // A failed lookup marks the row CheckError. The message is appended, and
                        // the cell text is kept only as Display, with an empty Value. That is the
                        // case CheckValueByDataType handles by falling back to Display.
                        rd.Operate = OperateType.CheckError;
                        rd.ErrMsg = rd.ErrMsg + '\n' + (char)('\r') + MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.mngprdetail.00012", fld.Name, fld.RefObject,sValue);
                        PRValue pv = new PRValue();
                        pv.Display = sValue;
                        rd[fld.Code] = pv;
                    }
                    else
                    {
                        PRValue pv = new PRValue();
                        pv.Value = sValueCode;
                        pv.Display = sValue;
                        rd[fld.Code] = pv;
                        // A matched person name also fills cpsn_num with the code the lookup
                        // returned.
                        if (fld.Code == "cpsn_name")
                            rd["cpsn_num"] = sValueCode;
                    }
                    break;
                case (int)DataType.PRInt:
                    // An empty numeric cell is read as zero.
                    if (cell_value.ToString() == "")
                        cell_value = "0";
                    try
                    {
                        rd[fld.Code] = System.Convert.ToInt64(cell_value).ToString();
                    }
                    catch
                    {
                        // Text that is not a number appends a message to the row. The row's
                        // Operate state is not changed here.
                        rd.ErrMsg = rd.ErrMsg + '\n' + (char)('\r') + MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.mngprdetail.00014", fld.Name);
                    }
                    break;
                case (int)DataType.PRDecimal:
                    if (cell_value.ToString() == "")
                        cell_value = "0";
                    try
                    {
                        rd[fld.Code] = System.Convert.ToDecimal(cell_value).ToString();
                    }
                    catch
                    {
                        rd.ErrMsg = rd.ErrMsg + '\n' + (char)('\r') + MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.mngprdetail.00014", fld.Name);
                    }
                    break;
                default:
                    rd[fld.Code] = System.Convert.ToString(cell_value);
                    break;
            }
 
        }

        /// <summary>
        /// 将有错误的数据保存到Excel中
        /// </summary>
        /// <param name="xlbook"></param>
        /// <param name="flds"></param>
        /// <param name="td"></param>
        /// <param name="isExcel"></param>
        /// <returns></returns>
        public Result SaveWrongDataToSheet(ref object xlbook,PRFields flds,ref PRTableData td,bool isExcel)
        {
            Result resVal = new Result();
            Excel.Workbook wb = (Excel.Workbook)xlbook;
            // The first worksheet of the passed workbook receives the header row and the failed
            // rows.
            Excel.Worksheet sheet = (Excel.Worksheet)wb.Worksheets.get_Item(1);

            this.SaveDataToSheet(sheet, flds,ref td, isExcel);
            resVal.Success = true;
            return resVal;
        }

        private void SaveDataToSheet(Excel.Worksheet sheet, PRFields flds, ref PRTableData td, bool isExcel)
        {
            PRRowData rd;
            // Row 1 holds the header, so data starts at row 2. Only rows in state CheckError or
            // Del are written, one after another, with no blank rows in between.
            int row = 2;

            this.SaveHeadToCell(sheet, flds, isExcel);

            for (int i = 0; i < td.Count; i++)
            {
                rd = (PRRowData)td[i];
                if (rd.Operate == OperateType.CheckError  || rd.Operate == OperateType.Del)
                {                    
                    this.SaveRowDataToCell(sheet, flds, rd, row, isExcel);
                    row++;
                }
            }

        }

        private void SaveRowDataToCell(Excel.Worksheet sheet, PRFields flds, PRRowData rd, int row, bool isExcel)
        {
            string col = "";

            ((Excel.Range)sheet.Cells[row, "A"]).Value2 = rd.ErrMsg;
            
            foreach (PRField fld in flds)
            {
                // Without an Excel column mapping, fields are written in field-list order starting
                // at column B, since PlusExcelCol("A") returns "B".
                if (!isExcel)
                {
                    if (col == "")
                        col = this.PlusExcelCol("A");
                    else
                        col = this.PlusExcelCol(col);
                    if (fld.DataType != (int)DataType.PRRef)
                        ((Excel.Range)sheet.Cells[row, col]).Value2 = rd[fld.Code].ToString();
                    else
                        ((Excel.Range)sheet.Cells[row, col]).Value2 = ((PRValue)rd[fld.Code]).Display;                                    
                }
                else
                {
                    if (fld.ExcelCol != "")
                    {
                        if (fld.DataType != (int)DataType.PRRef)
                            ((Excel.Range)sheet.Cells[row, this.PlusExcelCol(fld.ExcelCol)]).Value2 = rd[fld.Code].ToString();
                        else
                            ((Excel.Range)sheet.Cells[row, this.PlusExcelCol(fld.ExcelCol)]).Value2 = ((PRValue)rd[fld.Code]).Display;                        
                    }
                }
            }
        }

        private void SaveHeadToCell(Excel.Worksheet sheet, PRFields flds, bool isExcel)
        {
            string col = "";

            ((Excel.Range)sheet.Cells[1, "A"]).Value2 = MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.mngprdetail.00010");
            ((Excel.Range)sheet.Cells[1, "A"]).ColumnWidth = 30;
            
            foreach (PRField fld in flds)
            {
                // The header uses the same column layout as SaveRowDataToCell, so each name sits
                // above its values.
                if (!isExcel)
                {
                    if (col == "")
                        col = this.PlusExcelCol("A");
                    else
                        col = this.PlusExcelCol(col);
                    ((Excel.Range)sheet.Cells[1, col]).Value2 = fld.Name;                    
                }
                else
                {
                    if (fld.ExcelCol != "" && isExcel)
                    {                        
                        ((Excel.Range)sheet.Cells[1, this.PlusExcelCol(fld.ExcelCol)]).Value2 = fld.Name;                        
                    }
                }
            }
        }

        public PRTableData GetXmlImporterData(int type)
        {
            // Importer settings are stored per report table, and the list is filtered by the
            // current user and the given type.
            DAXmlImporter da = new DAXmlImporter(this.PRTableCode);
            return da.GetXmlList(MngDataAccess.GetCurrentUserID(), type);
        }

        public Result SaveXmlImporterData(XmlImporter imp)         
        {
            DAXmlImporter da = new DAXmlImporter(this.PRTableCode);
            return da.SaveXmlList(imp);
        }

        public XmlImporter GetNewXmlImporter(int type) 
        {
            XmlImporter imp = new XmlImporter();
            // The new importer gets a fresh GUID, the current user and this table's code, and is
            // marked as added so a save inserts it.
            imp.Key = Guid.NewGuid().ToString();
            imp.UserID = MngDataAccess.GetCurrentUserID();
            imp.TableKey = this.PRTableCode;
            imp.Operate = OperateType.Add; 
            imp.Type = type;
            return imp;
        }

        public Result CheckDescIsRepeat(string sDesc, int type) 
        {
            Result r = new Result();
            DAXmlImporter da = new DAXmlImporter(this.PRTableCode);
            
            // Success is taken directly from the data layer's answer. A false answer makes the
            // Result fail with a localized message.
            r.Success = da.CheckDescIsRepeat(sDesc,MngDataAccess.GetCurrentUserID(),type);
            if (!r.Success) 
                r.ErrMsg = MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.SetPRBaseClass.00153");
            return r;
        }         
	}
}
