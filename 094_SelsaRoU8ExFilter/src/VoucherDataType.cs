/*
 * Holds the voucher field type names and the per-type rules built on them: which types are summed,
 * which allow unique and column-width edits, and the default length and precision. It also builds
 * the comma-joined type lists and localized captions for a combo box. GetCaptionLangByLikeResID
 * reads caption rows from the database through the connection string that IDataDictionary holds.
 * That means it needs the login to have been registered there, as ToolAuthManager's constructor
 * does.
 */
using System;
using System.Collections;
using System.Text;
using SelsaRo.U8.Ex.ResourceServer;
using System.Data;
using System.Data.SqlClient;
namespace SelsaRo.U8.Ex.Filter
{
    public class VoucherDataType
    {
        /// <summary>
        /// Every rule below compares against these exact, case-sensitive values; note that
        /// DataType_Volumn's value is "Volume".
        /// </summary>
        public const string DataType_Text = "Text";
        public const string DataType_DateTime = "DateTime";
        public const string DataType_Int = "Int";
        public const string DataType_Float = "Float";
        public const string DataType_Decimal = "Decimal";
        public const string DataType_Money = "Money";
        public const string DataType_GUID = "GUID";
        public const string DataType_Image = "Image";
        public const string DataType_Weight = "Weight";
        public const string DataType_Volumn = "Volume";
        public const string DataType_Quantity = "Quantity";
        public const string DataType_Num = "Num";
        public const string DataType_ExchangeRate = "ExchangeRate";
        public const string DataType_TaxRate = "TaxRate";
        public const string DataType_BillPrice = "BillPrice";
        /// <summary>
        /// Builds a new Hashtable on each call, with each type name as both key and value, so
        /// callers can test membership with ContainsKey. Text, DateTime, GUID, Image, ExchangeRate
        /// and TaxRate are left out.
        /// </summary>
        static public Hashtable GetDataTypeNeedSum()
        {
            Hashtable needSumTypes = new Hashtable();
            needSumTypes.Add(DataType_Int,DataType_Int);
            needSumTypes.Add(DataType_Float, DataType_Float);
            needSumTypes.Add(DataType_Decimal, DataType_Decimal);
            needSumTypes.Add(DataType_Money, DataType_Money);
            needSumTypes.Add(DataType_Weight, DataType_Weight);
            needSumTypes.Add(DataType_Volumn, DataType_Volumn);
            needSumTypes.Add(DataType_Quantity, DataType_Quantity);
            needSumTypes.Add(DataType_Num, DataType_Num);
            needSumTypes.Add(DataType_BillPrice, DataType_BillPrice);


            return needSumTypes;
        }
        /// <summary>
        /// Only the exact string "Text" returns true; any other value, including null, returns
        /// false.
        /// </summary>
        static public bool CanModifyUnique(string type)
        {
            if(type==DataType_Text)
            {
                return true;
            }
            return false;
        }
        static public bool CanModifyColWidth(string type)
        {
            if(type == DataType_Text)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Lists all fifteen type names, joined with commas in the order of their declarations.
        /// </summary>
        static public string GetVoucherDataTypeForCombox()
        {
            return DataType_Text + "," + DataType_DateTime + "," + DataType_Int + "," + DataType_Float + "," + DataType_Decimal + "," + DataType_Money + "," + DataType_GUID + "," +
               DataType_Image + "," + DataType_Weight + "," + DataType_Volumn + "," + DataType_Quantity + "," + DataType_Num + "," + DataType_ExchangeRate + "," + DataType_TaxRate + "," + DataType_BillPrice;
        }
        //临时解决货币别的显示问题
        //文本,日期型,整型,数字型,货币型,图像,重量,体积,数量,片数,汇率,税率,单价
        static public string GetVoucherDataTypeForComboxCaption()
        {
            // Joins thirteen localized captions with commas, with none for Float or GUID. Index i
            // here lines up with index i of GetVoucherDataTypeForCombox only for the first three
            // entries. For example, index 3 is the Decimal caption here but Float in the type
            // list.
            string retStr = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SaveType.Text")
            + "," + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SaveType.DateTime")
            + "," + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SaveType.Int")
            + "," + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SaveType.Decimal")
            + "," + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SaveType.Money")
            + "," + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SaveType.Image")
            + "," + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SaveType.Weight")
            + "," + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SaveType.Volumn")
            + "," + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SaveType.Quanlity")
            + "," + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SaveType.PieceNum")
            + "," + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SaveType.ExchangeRate")
            + "," + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SaveType.TaxRate")
            + "," + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SaveType.BillPrice");
 
            return retStr;
        }
        /// <summary>
        /// Text gives 50, DateTime 8 and Int 4, and the eight decimal-like types give 38. Float,
        /// Money, GUID, Image, unknown names and null fall through to 0. For example, Quantity
        /// gives 38.
        /// </summary>
        static public int GetDefaultLenByType(string type)
        {
            switch(type)
            {
                case DataType_Text:
                    return 50;
                case DataType_DateTime:
                    return 8;
                case DataType_Int:
                    return 4;
                case DataType_Float:
                    return 0;
                case DataType_Decimal:
                case DataType_Weight:
                case DataType_Volumn:
                case DataType_Quantity:
                case DataType_Num:
                case DataType_ExchangeRate:
                case DataType_TaxRate:
                case DataType_BillPrice:
                    return 38;
                case DataType_Money:
                    return 0;
                case DataType_GUID:
                    return 0;
                case DataType_Image:
                    return 0;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Pairs with GetDefaultLenByType: the same eight decimal-like types give precision 12, so
        /// Quantity becomes 38 with 12, and every other value gives 0.
        /// </summary>
        static public int GetDefaultPricisionByType(string type)
        {
            switch(type)
            {
                case DataType_Text:
                    return 0;
                case DataType_DateTime:
                    return 0;
                case DataType_Int:
                    return 0;
                case DataType_Float:
                    return 0;
                case DataType_Decimal:
                case DataType_Weight:
                case DataType_Volumn:
                case DataType_Quantity:
                case DataType_Num:
                case DataType_ExchangeRate:
                case DataType_TaxRate:
                case DataType_BillPrice:
                    return 12;
                case DataType_Money:
                    return 0;
                case DataType_GUID:
                    return 0;
                case DataType_Image:
                    return 0;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// 根据参数返回DataTable:列为resid、caption
        /// </summary>
        /// <param name="resid"></param>
        /// <returns></returns>
        static public DataTable GetCaptionLangByLikeResID(string resid)
        {
            DataSet ds = new DataSet();

            // The connection is disposed at the end of the using block, after the explicit Close
            // in finally.
            using (SqlConnection conn = new SqlConnection(IDataDictionary.ConnString))
            {
                // A newly constructed connection starts closed, so Open runs on every call.
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                // ReadUncommitted lets the read see rows that other transactions have not yet
                // committed.
                SqlTransaction tran = conn.BeginTransaction(IsolationLevel.ReadUncommitted);
                try
                {
                    SqlCommand comm = new SqlCommand();
                    comm.Parameters.Add(new SqlParameter("@resid", SqlDbType.NVarChar));
                    // A null argument becomes the empty string, so the pattern is just '%' and
                    // matches every row for the current locale.
                    comm.Parameters["@resid"].Value = resid ?? string.Empty;
                    comm.Connection = conn;
                    comm.Transaction = tran;
                    comm.CommandType = CommandType.Text;
                    // The query drops the first nine characters, len('SaveType.'), whatever the
                    // prefix was. For example, "SaveType.Money" comes back as "Money". Any % or _
                    // in the argument acts as a LIKE wildcard.
                    comm.CommandText = "select right(resid,len(resid) - len('SaveType.')) as resid,caption from vqd_captionlang where vqd_captionlang.localid = dbo.UDF_GetLocaleID() and resid like @resid + '%'";
                    
                    SqlDataAdapter adapter = new SqlDataAdapter(comm);
                    // Fill puts the rows into one new table in the DataSet, with the columns resid
                    // and caption.
                    adapter.Fill(ds);

                    tran.Commit();
                }
                catch (Exception ex)
                {
                    // On any failure the transaction is rolled back and the exception passes on to
                    // the caller.
                    tran.Rollback();
                    throw ex;
                }
                finally
                {
                    conn.Close();
                }
            }

           


            // The table exists even when no rows match, so callers get an empty table rather than
            // null.
            return ds.Tables[0];
        }
    }
}
