/*
 * Maintains a list of field definitions: it loads the list through a data-access object, keeps a
 * deep-cloned snapshot of it, generates new field codes and validates one field at a time. Each
 * protected Check method builds its own Result and writes messages into ErrMsg. At the end it sets
 * Success only from whether ErrMsg and ExceptionMsg are empty, so a later rule's message replaces
 * an earlier one and only the last failing rule is reported. The edit checks compare a field
 * against the snapshot taken by GetPRField, so that call must come first.
 */
using System;
using System.Text;
using EVVOLIN.HR.PR.Model;
using System.Text.RegularExpressions;
using EVVOLIN.HR.PR.DAL;

namespace EVVOLIN.HR.PR.BLL
{
	/// <summary>
	/// SetPRFields 的摘要说明。
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public abstract class SetPRFieldBaseClass
	{
        /// <summary>
        /// This is a single regex character class, so one listed ASCII or full-width punctuation or
        /// symbol character anywhere in a name makes it fail. Inside the brackets the | separators
        /// are themselves literal members, and . matches only a period.
        /// </summary>
        private const string invalidString = @"[\*|%|\^|&|\(|\)|:|;|\||<|=|>|\?|'|""|\|/|.|,|'|\{|}|\+|\-|^|。|．|，|“|”|，|＜|＞|〉|、|；|：|·|||｛|｝|？|＼|／|＊|＇|＋]";
        /// <summary>
        /// Left null here. GetPRField and SavePRField call through it, so it must be assigned
        /// before either of them runs.
        /// </summary>
        protected DAPRFieldBaseClass _daSrv = null;
        protected PRFields _prFields = new PRFields();
        /// <summary>
        /// Baseline for the edit checks, which look up a field's old DataType, DataLength, DataDec,
        /// EleType and RefObject here by Code. It is a deep clone so that later edits to _prFields
        /// do not reach it.
        /// </summary>
        protected PRFields _prFieldsOld = new PRFields();

        /// <summary>
        /// Confirms that a data type, element type or reference object exists in the named
        /// reference table.
        /// </summary>
        private DARef _daRef = new DARef();



        public SetPRFieldBaseClass()
        {}

		public PRFields PRFieldsArrayList
		{
            get {  return _prFields; }
            set { _prFields = value; }
		}

        /// <summary>
        /// The snapshot is taken whatever the load Result is, so after a failed load _prFieldsOld
        /// simply mirrors whatever _prFields then holds.
        /// </summary>
        public virtual Result GetPRField()
        {
            Result rs = new Result();

            rs = _daSrv.GetPRField(ref _prFields);
            _prFieldsOld = this.MemberDeepClone(_prFields);

            return rs;            
        }

        /// <summary>
        /// The base version returns null for both the field and the Result, so a caller that tests
        /// the Result gets no object unless this is overridden.
        /// </summary>
        public virtual Result GetNewPRField(out PRFieldBaseClass prFld)
        {
            prFld = null;

            return null;
        }

        /// <summary>
        /// Scans the working list for an exact, case-sensitive match on Code. Codes that exist only
        /// in storage are not checked here.
        /// </summary>
        protected bool CodeRepeat(string codePostfix)
        {
            PRFieldBaseClass tmpField;
            foreach (PRFieldBaseClass prField in this._prFields)
            {
                tmpField = prField;
                if (tmpField.Code == codePostfix)   //如果存在，则返回true
                {
                    return true;
                }
            }
            return false;   //如果没找到则返回false
        }

        /// <summary>
        /// The data-access object returns the latest number for a type filter. The number is
        /// incremented and left-padded to four digits behind a prefix until no field in the working
        /// list uses the result. For example, a returned 12 for EleAmount gives EleAmount0013, and
        /// if that code is taken the loop goes on to EleAmount0014.
        /// </summary>
        public Result GetPRFieldCode(ElementType eleType, out string code, DAPRFieldBaseClass _dAPRField)
        {
            string strFilter = "";
            string strCode = "";
            string strCodePrefix = "";
            Result r = new Result();

            if (eleType == ElementType.EleAmount)
            {
                strCodePrefix = "EleAmount";
                strFilter = " ieletype = 4 ";
            }
            else if ((eleType == ElementType.EleConsult) || (eleType == ElementType.EleQuantity) ||
               (eleType == ElementType.EleRatio) || (eleType == ElementType.EleStatic))
            {
                strCodePrefix = "Ele";
                strFilter = " ieletype in(1,2,3,5)";
            }
            else if (eleType == ElementType.EleAssign)
            {
                strCodePrefix = "EleAssign";
                strFilter = " ieletype =6 ";
            }
            else if (eleType == ElementType.EleVariable)
            {
                strCodePrefix = "EleVariable";
                strFilter = " ieletype = 7 ";
            }

            r = _dAPRField.GetPRFieldCode(strFilter, out strCode);
            if (r.Success == false)
            {
                code = "";
                return r;
            }
            do
            {
                // An empty value starts numbering at 0001. Otherwise strCode must parse as an int,
                // and after the first pass it holds the unpadded number, such as 13.
                if (strCode == "")
                {
                    strCode = "0001";
                }
                else
                {
                    strCode = System.Convert.ToString(int.Parse(strCode) + 1);
                }
                code = strCodePrefix + strCode.ToString().PadLeft(4, '0');
            } while (CodeRepeat(code));

            // Only the number the loop stopped on is tested. Reaching 9999 returns failure with an
            // empty code, and amount elements get their own message.
            if (strCode == "9999")
            {
                r.Success = false;
                if (eleType == ElementType.EleAmount)
                    r.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadID("U8.HR.WA.Bll.setprfieldbaseclass.00043");
                else
                    r.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadID("U8.HR.WA.Bll.setprfieldbaseclass.00044");
                code = "";

                return r;
            }
            else
            {
                r.Success = true;
                return r;
            }

        }

        public virtual Result CheckPRFields()
        {
            return null;
        }

        /// <summary>
        /// A name fails if it is longer than 20 characters, is empty, starts with an ASCII digit,
        /// contains an invalidString character, or is already used by another field in the working
        /// list.
        /// </summary>
        protected Result CheckPRName(PRFieldBaseClass ele)
        {
            Result rs = new Result();

            try
            {
                if(ele.Name.Length>20)
                {
                    rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00045",ele.Name);
                }

                if (ele.Name.Length <= 0)
                {
                    rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00046",ele.Name);
                }

                if (ele.Name.Length > 0)
                {
                    ASCIIEncoding ascii = new ASCIIEncoding();

                    // ASCIIEncoding turns any non-ASCII character into '?' (63), so a name that
                    // starts with a Chinese character passes the digit test.
                    int tempLen = ascii.GetByteCount(ele.Name.ToCharArray(), 0, 1);

                    byte[] tempBytes = new byte[tempLen];

                    ascii.GetBytes(ele.Name, 0, 1, tempBytes, 0);

                    byte firstbyte = tempBytes[0];
                    int intValue = Convert.ToInt16(firstbyte.ToString());
                    // The values 48 to 57 are the ASCII codes for 0 to 9.
                    if (intValue >= 48 && intValue <= 57)
                    {
                        rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00047",ele.Name);
                    }

                    Regex invalidRegEx = new Regex(invalidString, RegexOptions.IgnoreCase);
                    Match matchResults = invalidRegEx.Match(ele.Name);
                    if (matchResults.Success)
                    {
                        rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00048",ele.Name);
                    }

                }

                // A field counts as another field when its Code differs ignoring case, which keeps
                // the field from matching itself. Names are compared case-sensitively.
                foreach (PRFieldBaseClass mytab in this._prFields)
                {
                    if ((mytab.Code.ToLower() != ele.Code.ToLower() ) &&  (mytab.Name == ele.Name))
                    {
                        rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00049",ele.Name);
                    }
                }

                // Success is set from the message fields and overrides any Success set earlier, so
                // a rule fails only by leaving a message.
                if ((rs.ErrMsg == null || rs.ErrMsg == "") && !(rs.ExceptionMsg != null && rs.ExceptionMsg != ""))
                {
                    rs.Success = true;
                }
                else
                {
                    rs.Success = false;
                }

                return rs;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

		/// <summary>
		/// DataType must be in hr_sys_datatype. It must be 2, 3, 4 or 9, and element types 2 and 3
		/// accept only data types 3 and 4. An edited field may not change its type from the
		/// snapshot.
		/// </summary>
		protected Result CheckPRDataType(PRFieldBaseClass ele)
		{
            Result rs = new Result();

            try
            {
                string str = ele.DataType.ToString();
                string strMapName = "";
                // The lookup's Result becomes rs, so an ExceptionMsg it carries also fails the
                // check at the end.
                rs = this._daRef.CheckRefContent("hr_sys_datatype", ref str, ref strMapName);
                if (rs.Success == false)
                {
                    rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00050",ele.Name);
                }

                if((ele.EleType == 2 || ele.EleType == 3) && !(ele.DataType == 4 || ele.DataType == 3))
                {
                    rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00051",ele.Name);
                }

                if(!(ele.DataType == 2 || ele.DataType == 3 || ele.DataType == 4 || ele.DataType == 9))
                {
                    rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00052",ele.Name);
                }

                //变动数据字段不允许修改类型
                if(ele.Operate == OperateType.EditField )
                {
                    // Edited fields are looked up in the snapshot by Code, so the field must have
                    // been loaded by GetPRField.
                    PRFieldBaseClass oldVarField = (PRFieldBaseClass)_prFieldsOld[ele.Code];
                    if (oldVarField.DataType != ele.DataType)
                    {
                        rs.Success = false;
                        rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00053",ele.Name);
                    }
                }

                if ((rs.ErrMsg == null || rs.ErrMsg == "") && !(rs.ExceptionMsg != null && rs.ExceptionMsg != ""))
                {
                    rs.Success = true;
                }
                else
                {
                    rs.Success = false;
                }

                return rs;
            }
            catch (Exception ex)
            {
                throw ex;
            }
		}

        /// <summary>
        /// DataLength must be 1 to 4000 for type 2 and 1 to 9 for type 3. For type 4 it must be 2
        /// to 26 and leave at least two places beside DataDec. For type 9 it must be at least 40,
        /// except for three codes. On edit, the places beside DataDec may not shrink, and system
        /// fields other than type 4 may not change length.
        /// </summary>
        protected Result CheckPRDataLength(PRFieldBaseClass ele)
        {
            Result rs = new Result();

            try
            {
                if(ele.DataType == 2 && (ele.DataLength > 4000 || ele.DataLength <= 0))
                {
                    rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00054",ele.Name);
                }

                if(ele.DataType == 3 && (ele.DataLength > 9 || ele.DataLength <= 0))
                {
                    rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00055",ele.Name);
                }

                if(ele.DataType == 4 && (ele.DataLength > 26 || ele.DataLength < 2))
                {
                    rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00056",ele.Name);
                }

                // The codes cprocedureid, cinvcode and ceqcode, compared in lower case, are exempt
                // from the type 9 minimum.
                if(ele.DataType == 9 && ele.DataLength < 40
					&& ele.Code.ToLower() != "cprocedureid" &&ele.Code.ToLower() != "cinvcode"
					&&ele.Code.ToLower() != "ceqcode")
                {
                    rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00057",ele.Name);
                }
                
                // For example, DataLength 10 with DataDec 9 leaves 1 place, so the check fails and
                // the message gives DataDec + 2 = 11.
                if(ele.DataType ==4 && (ele.DataLength - ele.DataDec) <2)
                {
                    rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00058",ele.Name, System.Convert.ToString(ele.DataDec + 2));
                }
                
                //变动数据字段不允许减短长度
                if(ele.Operate == OperateType.EditField)
                {
                    PRFieldBaseClass oldVarField = (PRFieldBaseClass)_prFieldsOld[ele.Code];
                    // With an old length of 10, an old DataDec of 2 and a new DataDec of 4, the
                    // field needs 10 + 4 - 2 = 12 places, so a new length of 10 fails and 12 is
                    // reported.
                    if ((oldVarField.DataLength + ele.DataDec - oldVarField.DataDec)  > ele.DataLength)
                    {
                        rs.Success = false;
                        rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00058", ele.Name, System.Convert.ToString((oldVarField.DataLength + ele.DataDec - oldVarField.DataDec)));
                    }
                    //变动数据字段不允许修改长度,除了自定义的输入项目可以修改
                    if(oldVarField.DataLength != ele.DataLength && ele.IsSys == 1 && ele.DataType != 4)
                    {
                        rs.Success = false;
                        rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00059",ele.Name);
                    }
                }

                if ((rs.ErrMsg == null || rs.ErrMsg == "") && !(rs.ExceptionMsg != null && rs.ExceptionMsg != ""))
                {
                    rs.Success = true;
                }
                else
                {
                    rs.Success = false;
                }

                return rs;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only type 4 may have a nonzero DataDec, and for it the value must be 0 to 6. On edit,
        /// DataDec may not decrease, and system fields of other types may not change it.
        /// </summary>
        protected Result CheckPRDataDec(PRFieldBaseClass ele)
        {
            Result rs = new Result();

            try
            {
                if(ele.DataType != 4 && ele.DataDec != 0)
                {
                    rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00060",ele.Name);
                }

                if(ele.DataType == 4 && (ele.DataDec > 6 || ele.DataDec < 0))
                {
                    rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00061",ele.Name);
                }
                
                //变动数据字段不允许减少小数数字位数
                if(ele.Operate == OperateType.EditField)
                {
                    PRFieldBaseClass oldVarField = (PRFieldBaseClass)_prFieldsOld[ele.Code];
                    if (Convert.ToInt16(oldVarField.DataDec)  > ele.DataDec )
                    {
                        rs.Success = false;
                        rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00062", ele.Name, oldVarField.DataDec.ToString());
                    }
                    //变动数据字段不允许修改小数长度,除了自定义的输入项目可以修改
                    if (oldVarField.DataDec != ele.DataDec && ele.IsSys == 1 && ele.DataType != 4)
                    {
                        rs.Success = false;
                        rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00063",ele.Name);
                    }
                }

                if ((rs.ErrMsg == null || rs.ErrMsg == "") && !(rs.ExceptionMsg != null && rs.ExceptionMsg != ""))
                {
                    rs.Success = true;
                }
                else
                {
                    rs.Success = false;
                }

                return rs;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks EleType up in hr_ct360.
        /// </summary>
        protected Result CheckPRElementType(PRFieldBaseClass ele, bool isElement)
        {
            Result rs = new Result();     

            try
            {
                string str = ele.EleType.ToString();
                string strMapName = "";
                rs = this._daRef.CheckRefContent("hr_ct360", ref str, ref strMapName);
                if (rs.Success == false)
                {
                    rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00064",ele.Name);
                }

                // When isElement is false, only the reference lookup applies, and the range, edit
                // and AssID rules are skipped.
                if (isElement) 
                {
                    if (!(ele.EleType == 1 || ele.EleType == 2 || ele.EleType == 3 || ele.EleType == 5) && isElement)
                    {
                        rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00065",ele.Name);
                    }
                    //变动数据字段不允许修改变量类型
                    if(ele.Operate == OperateType.EditField )
                    {
                        PRFieldBaseClass oldVarField = (PRFieldBaseClass)_prFieldsOld[ele.Code];
                        if (oldVarField.EleType != ele.EleType)
                        {
                            rs.Success = false;
                            rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00066",ele.Name);
                        }
                    }
					//辅助核算暂时禁止
                    if (!(ele.EleType == 5 || ele.AssID < 0))
					{
                        rs.Success=false;
                        rs.ErrMsg=EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadID("U8.HR.WA.Bll.setprfieldbaseclass.00118");
					}
                }

                if ((rs.ErrMsg == null || rs.ErrMsg == "") && !(rs.ExceptionMsg != null && rs.ExceptionMsg != ""))
                {
                    rs.Success = true;
                }
                else
                {
                    rs.Success = false;
                }

                return rs;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only fields marked DeleteField are affected. Used or system fields outside the amount,
        /// assign and variable types are refused, and so are system fields of those three types.
        /// Any other field is refused when FieldUsedInDetail fails, with a separate message for
        /// amount fields.
        /// </summary>
        protected Result CheckPROperate(PRFieldBaseClass ele, DAPRFieldBaseClass _dAPRField)
        {
            Result rs = new Result();

            try
            {
                if (ele.Operate == OperateType.DeleteField && ((ele.IsUsed == 1 || ele.IsSys == 1) && 
                    (ele.EleType != (int)ElementType.EleAmount && ele.EleType != (int)ElementType.EleAssign && ele.EleType != (int)ElementType.EleVariable)))
                {
                    rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00068",ele.Name);
                }

                if (ele.Operate == OperateType.DeleteField && (ele.IsSys == 1 && 
                         (ele.EleType == (int)ElementType.EleAmount || ele.EleType == (int)ElementType.EleAssign || ele.EleType == (int)ElementType.EleVariable)))
                {
                    rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00069",ele.Name);
                }

                //用户定义的变动数据字段进行删除操作时，如果变动数据表中存在变动数据则禁止删除
                if (ele.Operate == OperateType.DeleteField && (ele.IsUsed != 1 && ele.IsSys != 1))
                {
                    // This replaces rs, but no earlier message is lost: the branch needs IsUsed
                    // and IsSys both to differ from 1, which the two rules above cannot match.
                    rs = _dAPRField.FieldUsedInDetail(ele);
                    if (rs.Success == false)
                    {
						if(ele.EleType!=(int)ElementType.EleAmount)	//只有金额字段需要进一步判断。
						{
							//要素已经在工资变动表中使用，不能删除。
							rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00070",ele.Name);
						}
						else
						{
                            //变动数据表存在变动记录，无法删除金额字段“金额1”!
                            rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00071",ele.Name);
						}
                    }


                }

                //系统要素不能删除
                if (ele.Operate == OperateType.DeleteField && ele.IsSys == 1  && ele.EleType == (int)ElementType.EleAmount)
                {
                    rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00072",ele.Name);
                }

                if ((rs.ErrMsg == null || rs.ErrMsg == "") && !(rs.ExceptionMsg != null && rs.ExceptionMsg != ""))
                {
                    rs.Success = true;
                }
                else
                {
                    rs.Success = false;
                }

                return rs;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// RefObject must exist in hr_sys_setdict. It is allowed only on type 9 fields, it is
        /// required on type 9 fields, and on an edited system field it may not differ from the
        /// snapshot.
        /// </summary>
        protected Result CheckPRRefObject(PRFieldBaseClass fld)
        {
            Result rs = new Result();

            try
            {
                string str = fld.RefObject;
                string strMapName = "";
                rs = this._daRef.CheckRefContent("hr_sys_setdict", ref str, ref strMapName);
                if (rs.Success == false)
                {
                    rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00073",fld.Name);
                }

                // The empty branch is the accepted case, a type 9 field or no RefObject. Anything
                // else is a reference on a field of another type.
                if (fld.DataType == 9 || fld.RefObject == "" || fld.RefObject == null)
                {
                }
                else
                {
                    rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00074",fld.Name);
                }

                if (fld.DataType == 9 && (fld.RefObject == "" || fld.RefObject == null))
                {
                    rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00075",fld.Name);
                }

                if (fld.IsSys == 1 && fld.Operate == OperateType.EditField)
                {
                        PRFieldBaseClass oldVarField = (PRFieldBaseClass)_prFieldsOld[fld.Code];
                        if(oldVarField.RefObject != fld.RefObject)
                        {
                            rs.ErrMsg = EVVOLIN.HR.PR.MultiLan.MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprfieldbaseclass.00076",fld.Name);
                        }
                }

                if ((rs.ErrMsg == null || rs.ErrMsg == "") && !(rs.ExceptionMsg != null && rs.ExceptionMsg != ""))
                {
                    rs.Success = true;
                }
                else
                {
                    rs.Success = false;
                }

                return rs;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetPRField uses this to build the snapshot that the edit checks compare against.
        /// </summary>
        public PRFields MemberDeepClone(PRFields objs)
        {
            return objs.MemberDeepClone();
        }

        /// <summary>
        /// _prFieldsOld is not refreshed here, so later edit checks still compare against the list
        /// as it was loaded.
        /// </summary>
        public virtual Result SavePRField()
        {
            return _daSrv.SavePRField(_prFields);
        }

  
    }
}
