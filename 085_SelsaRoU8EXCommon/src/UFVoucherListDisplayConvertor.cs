/*
 * Converts a UFDataSet's inner DataSet into ADO recordsets with the DAC ConvertDataSet helper,
 * then returns the recordset built for the named table.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Common
{
    public class UFVoucherListDisplayConvertor
    {
        public static ADODB.Recordset GetVoucherListRecordSet(UFDataSet data,string tableName)
        {
            try
            {
                DataSet tempData = data.InnerDataSet as DataSet;
                SelsaRo.U8.AppSvr.DAC.DODataTypeConvert.ConvertDataSet convert = new SelsaRo.U8.AppSvr.DAC.DODataTypeConvert.ConvertDataSet();
                SelsaRo.U8.AppSvr.DAC.DODataTypeConvert.DOCollection paraObject = convert.ToRecordset(tempData);
                // The +1 turns the DataSet's zero-based table position into the index passed to
                // DOCollection.Item. An unknown name makes IndexOf return -1, so Item(0) is
                // requested.
                return paraObject.Item(tempData.Tables.IndexOf(tableName) + 1) as ADODB.Recordset;

            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
    }
}
