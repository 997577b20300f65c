/*
 * Imports one nation archive record from an ADODB recordset and exports nation lists. AddEaiNation
 * copies the recordset into a DataTable and writes the first row's columns onto a new model from
 * the edit facade. It then validates the code and names, saves, and returns EX_EAI_OK or a message
 * text. GetNationList queries the v_ex_Nation view with a filter and returns the result as a
 * recordset, or null if the query fails.
 */
using System;
using SelsaRo.U8.EX.Server.BusinessFacade.Eai.Archives;
using System.Data;
using SelsaRo.U8.Ex.EAI.BusinessLib.Common;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.Ex.EAI.BusinessLib.Archives
{
    public class EaiArcNation
    {
        /// <summary>
        /// 基础数据
        /// </summary>
        private UFDataSet ufds;
        /// <summary>
        /// 导入数据
        /// </summary>
        private DataTable dtImport;
        private EaiArcNationQueryBF queryBF;
        private EaiArcNationEditBF bf;
        /// <summary>
        /// Recordset read by AddEaiNation and replaced by GetNationList.
        /// </summary>
        private ADODB.Recordset _obj;
        private CommonMethods _control;

        /// <summary>
        /// 数据的数据集供外部访问
        /// </summary>
        public ADODB.Recordset InnerRecordSet
        {
            get
            {
                return _obj;
            }
            set
            {
                _obj = value;
            }
        }
        /// <summary>
        /// Creates the helper on first use and reuses it afterwards.
        /// </summary>
        private CommonMethods control
        {
            get
            {
                if (_control == null)
                {
                    _control = new CommonMethods();
                }
                return _control;
            }
        }
        private string retStr = string.Empty;//用于反馈操作结果

        /// <summary>
        /// 异常处理
        /// </summary>
        private UFBizException ufe = new UFBizException();

        public EaiArcNation()
        {
        }
        /// <param name="obj">The obj.</param>
        public EaiArcNation(ADODB.Recordset obj)
        {
            _obj = obj;
        }
        /// <summary>
        /// 导入数据
        /// </summary>
        /// <returns>返回操作结果标识，操作成功返回"EX_EAI_OK"!操作失败返回失败提示！</returns>
        public string AddEaiNation()
        {
            // Cleared so that a result from an earlier call on this instance is not returned.
            retStr = string.Empty;
            try
            {
                bf = new EaiArcNationEditBF();
                dtImport = new DataTable();
                // Only row 0 is used; an empty recordset throws at Rows[0], and the general catch
                // turns that into a message.
                control.FillData(dtImport, _obj);
                LoginProductContext.SetContext(bf);
                ufds = bf.Create();
                // i stays 0, so each column is copied as-is into the model's first row, with no
                // enum conversion.
                int i = 0;
                DataRow row = dtImport.Rows[0];
                foreach (DataColumn col in dtImport.Columns)
                {
                    ufds.Tables[0].Rows[i][col.ColumnName] = row[col.ColumnName];
                }
                // The login context is reapplied before validation and save.
                LoginProductContext.SetContext(bf);
                SelsaRo.U8.EX.Framework.DataModel.Archives.ArcNation mdoel = (SelsaRo.U8.EX.Framework.DataModel.Archives.ArcNation)(Object)ufds;
                // CheckValidate throws on its first failed rule, so a failure reaches the
                // UFBizException catch instead of skipping the save quietly.
                if (CheckValidate(mdoel))
                {
                    bf.SaveArchive(ref mdoel);
                }
            }
            catch (UFBizException uBiz)
            {
                ufe.AddInnerUFBizException(uBiz);
                retStr = control.ReturnResourceString(ufe);
            }
            catch (Exception uEx)
            {
                retStr = control.GetResourceByResId(uEx.Message);
            }
            finally
            {
                // Any path that left retStr empty, including a normal save, reports EX_EAI_OK.
                if (retStr == string.Empty)
                {
                    retStr = "EX_EAI_OK";
                }
            }
            return retStr;
        }
        /// <summary>
        /// 根据过滤条件查询国家列表
        /// </summary>
        /// <param name="QueryString">查询条件</param>
        /// <returns>导出报文</returns>
        public ADODB.Recordset GetNationList(string QueryString)
        {
            // Cleared first, so a failed query returns null while retStr holds the reason.
            _obj = null;
            try
            {
                queryBF = new EaiArcNationQueryBF();
                LoginProductContext.SetContext(queryBF);
                ufds = queryBF.GetArchivesLists("v_ex_Nation", QueryString);
                _obj = control.GetRecordSet(ufds, "v_ex_Nation");
            }
            catch (UFBizException uBiz)
            {
                ufe.AddInnerUFBizException(uBiz);
                retStr = control.ReturnResourceString(uBiz);
            }
            catch (Exception)
            {
                retStr = "导出信息失败！";
            }
            return _obj;
        }
        #region 保存检查
        /// <summary>
        /// 增加档案的业务检查
        /// </summary>
        /// <param name="CArc">主表视图行</param>
        /// <returns>检查是否通过</returns>
        private bool CheckValidate(SelsaRo.U8.EX.Framework.DataModel.Archives.ArcNation CArc)
        {
            // All lengths are counted after trimming. The code must be 1 to 10 characters, the
            // name 1 to 30, and the English name at most 50, which may be blank. For example, a
            // 31-character name passes the blank check and then fails NameTooLong.
            bool checkFail = false;

            if (CArc.arcNationHeader.cnationcode.Trim() == "")
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcNation_CodeCanNotNull");
                checkFail = true;
                throw ufe;
            }
            if (CArc.arcNationHeader.cnationcode.Trim().Length > 10)
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcNation_CodeTooLong");
                checkFail = true;
                throw ufe;
            }
            if (CArc.arcNationHeader.cnationname.Trim() == "")
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcNation_NameCanNotNull");
                checkFail = true;
                throw ufe;
            }
            if (CArc.arcNationHeader.cnationname.Trim().Length > 30)
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcNation_NameTooLong");
                checkFail = true;
                throw ufe;
            }
            if (CArc.arcNationHeader.cnationenglish.Trim().Length > 50)
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcNation_ENameTooLong");
                checkFail = true;
                throw ufe;
            }
            return !checkFail;
        }

        #endregion
    }

}
