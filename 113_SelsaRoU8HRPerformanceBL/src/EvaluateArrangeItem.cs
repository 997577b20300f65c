/*
 * Represents one row of the check-object table (Table.HR_PF_CHECKOBJECT) as a business item whose
 * columns appear as typed properties over attributes keyed "table-field". GetAttrib and SetAttrib
 * add the table prefix to bare names. SetAttrib also copies the key column into ObjectGUID and
 * HRTS into TimeFlag. The principal methods read and rewrite level-1 rows of hr_pf_principal for
 * this item's PFTableKey and ObjectGUID, so both values must be set before they are called.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using ADODB;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Performance.TableSchema;
using Common = SelsaRo.U8.HR.Common;

namespace SelsaRo.U8.HR.Performance.BL
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class EvaluateArrangeItem : BaseBussinessItem
	{
		/// <summary>
		/// Does no checking and always returns a successful result.
		/// </summary>
		public override Common.ResultInfo Check()
		{
			Common.ResultInfo objResultInfo = new Common.ResultInfo();
            objResultInfo.ISSuccess = true;
            //返回检查结果信息
			return (objResultInfo);
		}

   		public override Common.ResultInfo CheckCell(string CellName, object CellValue)
		{
			// Checks one cell against the check-object table's field rules; CellValue must be an
			// ExtendDataType or the cast throws.
			return (TableRecordAccesser.FieldCheck(Table.HR_PF_CHECKOBJECT.TableName, CellName, (Common.DataType.ExtendDataType)CellValue));
		}

		/// <summary>
		/// A name without "-" is taken as a bare check-object field and prefixed, so "X" and
		/// "&lt;table&gt;-X" reach the same stored instance.
		/// </summary>
		public override Common.DataType.ExtendDataType GetAttrib(string AttribName)
		{
            string u = AttribName;
            if ((u.IndexOf("-", 0, u.Length)) < 0)
			{
				u = Table.HR_PF_CHECKOBJECT.TableName + "-" + u;
			}
            return (Common.DataType.ExtendDataType)GetUniqueInstance(u);
		}

		public override ArrayList GetAttribNameList()
		{
			// Lists only the attributes that belong to the check-object table.
			return GetTableAttribNameList(Table.HR_PF_CHECKOBJECT.TableName);
		}

		/// <summary>
		/// This property and those below each read and write one check-object column through
		/// GetAttrib/SetAttrib and cast to the declared type, so a stored value of another type
		/// throws on get.
		/// </summary>
		public Common.DataType.StringEX Principal
		{
			get
			{
				return ((Common.DataType.StringEX)GetAttrib(Table.HR_PF_CHECKOBJECT.RPRINCIPAL));
			}
			set
			{
				SetAttrib(Table.HR_PF_CHECKOBJECT.RPRINCIPAL, value);
			}
		}

        public Common.DataType.BoolEx ReleaseState
        {
            get
            {
                return ((Common.DataType.BoolEx)GetAttrib(Table.HR_PF_CHECKOBJECT.BRELEASESTATE));
            }
            set
            {
                SetAttrib(Table.HR_PF_CHECKOBJECT.BRELEASESTATE, value);
            }
        }

        public Common.DataType.BoolEx AuditState
        {
            get
            {
                return ((Common.DataType.BoolEx)GetAttrib(Table.HR_PF_CHECKOBJECT.BAUDITSTATE));
            }
            set
            {
                SetAttrib(Table.HR_PF_CHECKOBJECT.BAUDITSTATE, value);
            }
        }

        public Common.DataType.StringEX DepartmentID
        {
            get
            {
                return ((Common.DataType.StringEX)GetAttrib(Table.HR_PF_CHECKOBJECT.RDEPARTMENT));
            }
            set
            {
                SetAttrib(Table.HR_PF_CHECKOBJECT.RDEPARTMENT, value);
            }
        }

        public Common.DataType.StringEX DepartmentCheckPerson
        {
            get
            {
                return ((Common.DataType.StringEX)GetAttrib(Table.HR_PF_CHECKOBJECT.RDPTCHECKPSN));
            }
            set
            {
                SetAttrib(Table.HR_PF_CHECKOBJECT.RDPTCHECKPSN, value);
            }
        }

        /// <summary>
        /// 考核对象
        /// </summary>
        public Common.DataType.StringEX Quizzee
        {
            get
            {
                return ((Common.DataType.StringEX)GetAttrib(Table.HR_PF_CHECKOBJECT.RPERSON));
            }
            set
            {
                SetAttrib(Table.HR_PF_CHECKOBJECT.RPERSON, value);
            }
        }

        public Common.DataType.StringEX PFTableKey
        {
            get
            {
                return ((Common.DataType.StringEX)GetAttrib(Table.HR_PF_CHECKOBJECT.FK_HR_PF_PFTABLE));
            }
            set
            {
                SetAttrib(Table.HR_PF_CHECKOBJECT.FK_HR_PF_PFTABLE, value);
            }
        }

        public string sPrincipalCodeList = "";

        /// <summary>
        /// Returns the level-1 principals' person codes for this check object and PFTableKey as a
        /// comma list; rows "001", blank, "002" give "001,002". No rows give an empty string, and a
        /// null recordset or a failed query gives null.
        /// </summary>
        public string GetPrincipalCodeList()
        {
            string PsnList = null;
            PersistBroker db = new PersistBroker();
            string sSql = "select cPsn_Num from hr_pf_principal where fk_PK_hr_pf_PfTable=" + SqlDb.QuotedStr(this.PFTableKey.Value) + " and iLevel=1 and fk_PK_hr_pf_checkobject=" + SqlDb.QuotedStr(this.ObjectGUID.Value);
            ADODB.RecordsetClass rs;
            string sPsnNum;
            try
            {
                rs = db.Query(sSql);
                if (rs != null)
                {
                    PsnList = "";
                    while (!rs.EOF)
                    {
                        sPsnNum = "" + rs.Fields[0].Value;
                        if (sPsnNum.Trim() != "")
                        {
                            PsnList = PsnList + "," + sPsnNum;
                        }
                        rs.MoveNext();
                    }
                    // Each code was added with a leading comma, so the first character is dropped.
                    if (PsnList != "") { PsnList = PsnList.Substring(1); }
                    rs.Close();
                }
            }
            catch (Exception e)
            { }
            return PsnList;
        }

        /// <summary>
        /// 得到中文名称列表
        /// </summary>
        public string GetPrincipalNameList()
        {
            string PsnList = null;
            PersistBroker db = new PersistBroker();
            string sSql = "select cPsn_Name from hr_pf_principal,hr_hi_person where hr_pf_principal.cPsn_Num=hr_hi_person.cPsn_Num and fk_PK_hr_pf_PfTable=" + SqlDb.QuotedStr(this.PFTableKey.Value) + " and iLevel=1 and fk_PK_hr_pf_checkobject=" + SqlDb.QuotedStr(this.ObjectGUID.Value);
            ADODB.RecordsetClass rs;
            string sPsnNum;
            try
            {
                rs = db.Query(sSql);
                if (rs != null)
                {
                    PsnList = "";
                    while (!rs.EOF)
                    {
                        sPsnNum = "" + rs.Fields[0].Value;
                        if (sPsnNum.Trim() != "") { PsnList = PsnList + "，" + sPsnNum; }
                        rs.MoveNext();
                    }
                    if (PsnList != "") { PsnList = PsnList.Substring(1); }
                    rs.Close();

                }
            }
            catch (Exception e)
            { }
            return PsnList;
        }

        /// <summary>
        /// 设置部门主管列表
        /// </summary>
        public ResultInfo SetPrincipalCodeList(string PsnCodeList)
        {
            ResultInfo objResultInfo = new ResultInfo(true);
            PersistBroker objCover = new PersistBroker();
            string sSQL = "";
            try
            {
                if (PsnCodeList != null)
                {
                    string[] sPsnCodeList;
                    //先删再插入
                    if (PsnCodeList.Trim() == "")
                    {
                        sSQL = "delete hr_pf_principal where fk_PK_hr_pf_PfTable=" + SqlDb.QuotedStr(this.PFTableKey.Value) + " and iLevel=1 and fk_PK_hr_pf_checkobject=" + SqlDb.QuotedStr(this.ObjectGUID.Value) + ";";
                    }
                    else
                    {
                        sPsnCodeList = PsnCodeList.Split(',');
                        // A length above 1 means the text contains a comma: "A,B" gives a delete
                        // and two inserts, and "A," also takes this path and inserts only A.
                        if (sPsnCodeList.Length > 1)
                        {
                            sSQL = "delete hr_pf_principal where fk_PK_hr_pf_PfTable=" + SqlDb.QuotedStr(this.PFTableKey.Value) + " and iLevel=1 and fk_PK_hr_pf_checkobject=" + SqlDb.QuotedStr(this.ObjectGUID.Value) + ";";
                            foreach (string sPsn in sPsnCodeList)
                            {
                                if (sPsn.Trim() != "")
                                {
                                    // Each inserted row gets bLastFlag '1', iLevel 1 and
                                    // bLastLevel '0'.
                                    sSQL = sSQL + "insert hr_pf_principal(fk_PK_hr_pf_PfTable,cPsn_Num,bLastFlag,iLevel,bLastLevel,fk_PK_hr_pf_checkobject) values(" + SqlDb.QuotedStr(this.PFTableKey.Value) + "," + SqlDb.QuotedStr(sPsn) + ",'1',1,'0'," + SqlDb.QuotedStr(this.ObjectGUID.Value) + ");";
                                }
                            }
                        }
                        else
                        {
                            foreach (string sPsn in sPsnCodeList)
                            {
                                if (sPsn.Trim() != "")
                                {
                                    // The IF EXISTS batch sets cPsn_num on every matching level-1
                                    // row without deleting anything, or inserts a row when none
                                    // exists.
                                    sSQL += string.Format("if exists(select 1 from hr_pf_principal where fk_pk_hr_pf_pftable={0} and iLevel=1 and fk_PK_hr_pf_checkobject={1}) begin update hr_pf_principal set cPsn_num={2} where fk_pk_hr_pf_pftable={0} and iLevel=1 and fk_PK_hr_pf_checkobject={1}  end else begin insert hr_pf_principal(fk_PK_hr_pf_PfTable,cPsn_Num,bLastFlag,iLevel,bLastLevel,fk_PK_hr_pf_checkobject) values({0},{2},'1',1,'0',{1}) end;", 
                                        SqlDb.QuotedStr(this.PFTableKey.Value),
                                        SqlDb.QuotedStr(this.ObjectGUID.Value),
                                        SqlDb.QuotedStr(sPsn)
                                        );
                                }
                            }
                        }
                    }
                }
                // The whole batch runs in one ExecNoData call; any exception is caught and
                // returned as a failed result with its message.
                objResultInfo = objCover.ExecNoData(sSQL);
            }
            catch (Exception e)
            {
                objResultInfo.ISSuccess = false;
                objResultInfo.ErrorMessage = e.Message;
            }
            return objResultInfo;
        }

        /// <summary>
        /// Stores the value under the same prefixed key GetAttrib uses and always returns true. A
        /// key-column value must be a GuidEX and an HRTS value a StringEX, or the cast throws.
        /// </summary>
        public override Common.DataType.BoolEx SetAttrib(string AttribName, object Value)
        {
            string u = AttribName;
            if ((u.IndexOf("-", 0, u.Length)) < 0)
            {
                u = Table.HR_PF_CHECKOBJECT.TableName + "-" + u;
            }
			SetUniqueInstance(u, Value);
            // Keys are compared upper-cased and trimmed, so a key in any case still updates
            // ObjectGUID or TimeFlag.
            if (u.ToUpper().Trim() == ((Table.HR_PF_CHECKOBJECT.TableName + "-" + Table.HR_PF_CHECKOBJECT.PK_HR_PF_CHECKOBJECT).ToUpper().Trim()))
			{
				this.ObjectGUID = (GuidEX)Value;
			}
            if (u.ToUpper().Trim() == (Table.HR_PF_CHECKOBJECT.TableName + "-" + Table.HR_PF_CHECKOBJECT.HRTS).ToUpper().Trim())
			{
				this.TimeFlag = (StringEX)Value;
			}
			return new Common.DataType.BoolEx(true);
		}
	}
}
