/*
 * Declares, under a fixed interface Guid, the contract for adding voucher data and for querying
 * vouchers by type, filter text and login object.
 */
using System;
using System.Runtime.InteropServices;
using ADODB;

namespace SelsaRo.U8.Ex.EAI.BusinessLib
{
    [Guid("4BF84A70-DA12-4e0c-8FC8-4D98BE8DDFBE")]
    public interface IEAITransfer
    {

        string AddVoucher(object data ,string vouchertype, object login);

        string Query(string vouchertype,string filterstring ,object login);
     
    }
}
