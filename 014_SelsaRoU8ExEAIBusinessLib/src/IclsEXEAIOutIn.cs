using System;
using System.Runtime.InteropServices;
using ADODB;


namespace SelsaRo.U8.Ex.EAI.BusinessLib
{
    /// <summary>
    /// COM-visible import/export contract. Changing the Guid or member order breaks existing COM
    /// clients.
    /// </summary>
    [Guid("198278E5-9E82-4033-86AA-3B6B0F03FC74")]
    public interface IclsEXEAIOutIn
    {
        /// <summary>
        /// 导入数据
        /// </summary>
        /// <param name="RecordSet">数据集合</param>
        /// <param name="type">业务类型</param>
        /// <returns></returns>
        string EaiRecordSetIn(Recordset common, string type);

        /// <summary>
        /// 导入数据
        /// </summary>
        /// <param name="RecordSet">数据集合</param>
        /// <param name="type">业务类型</param>
        /// <returns></returns>
        string EaiRecordsIn(Recordset header, Recordset body, string type);

        /// <summary>
        /// 根据类型和ID获取表头信息RECORDSET
        /// </summary>
        /// <param name="# QueryString">条件语句</param>
        /// <returns></returns>
        Recordset EaiCommonSetOut(string xmlCondition, string type);

        /// <summary>
        /// 根据类型获取表头信息RECORDSET
        /// </summary>
        /// <param name="QueryString">条件语句</param>
        /// <returns></returns>
        Recordset EaiHeaderSetOut(string xmlCondition, string type);

        /// <summary>
        /// 根据类型和ID获取表体信息RECORDSET
        /// </summary>
        /// <param name="ID">表头ID</param>
        /// <returns></returns>
        Recordset EaiBodySetOut(int id, string type);

        /// <summary>
        /// 作废将生成的单据
        /// </summary>
        /// <param name="taskID">任务号</param>
        /// <returns></returns>
        bool EaiLogin(string taskid);
    }
}
