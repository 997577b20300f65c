using System;
using System.Data;
using System.Collections;

namespace SelsaRo.U8.IM.Server.DAC.Interfaces
{
    /// <summary>Reads vouchers of one kind: a voucher, a list, the next/previous id and the voucher templates.</summary>
    public interface IQueryDAC
    {
        DataSet GetData(int id);
        DataSet GetDataList(string filter);
        int GetSequenceID(string objectId, int id, string sequenceType, string filter);
        Hashtable GetVoucherAllVtid(string objectId, string filter);
    }
}
