/*
 * Models the result returned for a batch of vouchers as XML. A Root element holds Vouchers/Voucher
 * entries, and each entry carries status, error text, card number and dates as attributes plus a
 * Tables/Table list. ReturnData and ReturnVoucher both keep their children in a private List
 * exposed through an array property. XmlSerializer reads and writes that array, while Add and
 * Remove change the list directly. Serial turns the whole object into an XML string through
 * XmlSerialUtil.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace UFIDA.U8.UAP.Voucher.Elements.Comm
{
    [XmlRoot("Root", Namespace ="")]
    public class ReturnData
    {

        [XmlArray("Vouchers", IsNullable = true)]
        [XmlArrayItem("Voucher", IsNullable = true)]
        public ReturnVoucher[] ReturnVouchers
        {
            // ToArray returns a new array, so changing the returned array does not change the
            // stored list.
            get { return returnVouchers.ToArray(); }
            set
            {

                // Assigning does not replace the list. Items are appended, and any item already
                // found by IndexOf (Equals) is skipped, so setting the same array twice keeps one
                // copy of each.
                foreach (ReturnVoucher item in value)
                {
                    if (returnVouchers.IndexOf(item) > -1)
                        continue ;
                    returnVouchers.Add(item);
                }
            }
        }

        public ReturnData()
        {
           returnVouchers = new List<ReturnVoucher>();
        }
         [XmlIgnore]
        private List<ReturnVoucher> returnVouchers;

         /// <summary>
         /// Duplicates are ignored, using the same IndexOf check as the property setter.
         /// </summary>
         public void Add(ReturnVoucher voucher)
         {
             if (returnVouchers.IndexOf(voucher) < 0)
                 returnVouchers.Add(voucher);
         }

         public void Remove(ReturnVoucher voucher)
         {
             if (returnVouchers.IndexOf(voucher) > -1)
                 returnVouchers.Remove(voucher);
         }

         /// <summary>
         /// 序列化当前ReturnData对象.为WS按照格式，直接应用此API进行转换。
         /// </summary>
         /// <returns></returns>
         public string Serial()
         {
             return XmlSerialUtil.SerialObject(this, typeof(ReturnData));
         }
    }

    [XmlRoot("Voucher", Namespace="")]
    public class ReturnVoucher
    {
        private bool success ;
        private string errorMsg;
        private string cardNumber ;
        private DateTime createDate;
        private string createDateField;
        private DateTime modifyDate;
        private string modifyDateField;
        [XmlAttribute]
        public bool Success
        {
            get { return success; }
            set { success = value; }
        }

        

        [XmlAttribute]
        public string ErrorMsg
        {
            get { return errorMsg; }
            set { errorMsg = value; }
        }

        [XmlAttribute]
        public string CardNumber
        {
            get { return cardNumber; }
            set { cardNumber = value; }
        }


        [XmlAttribute]
        public DateTime CreateDate
        {
            get { return createDate; }
            set { createDate = value; }
        }
        [XmlAttribute]
        public string CreateDateField
        {
            get { return createDateField; }
            set { createDateField = value; }
        }
        [XmlAttribute]
        public DateTime ModifyDate
        {
            get { return modifyDate; }
            set { modifyDate = value; }
        }
        [XmlAttribute]
        public string ModifyDateField
        {
            get { return modifyDateField; }
            set { modifyDateField = value; }
        }

        [XmlArray("Tables", IsNullable = true)]
        [XmlArrayItem("Table", IsNullable = true)]
        public ReturnTable[] ReturnTables
        {
            get { return returnTables.ToArray(); }
            set
            {

                // Same merge as ReturnData.ReturnVouchers: tables are appended, not replaced, and
                // ones already present are skipped.
                foreach (ReturnTable item in value)
                {
                    if (returnTables.IndexOf(item) > -1)
                        continue ;
                    returnTables.Add(item);
                }
            }
        }
         [XmlIgnore]
        private List<ReturnTable> returnTables;
        /// <summary>
        /// New vouchers start as successful with an empty card number. CreateDate and ModifyDate
        /// stay DateTime.MinValue until set, and they are still written out as attributes.
        /// </summary>
        public ReturnVoucher() {
             success=true;
             cardNumber = "";
             returnTables = new List<ReturnTable>();
         }

         public void Add(ReturnTable table) {
             if (returnTables.IndexOf(table) < 0)
                 returnTables.Add(table);
         }
         public void Remove(ReturnTable table) {
             if (returnTables.IndexOf(table) > -1)
                 returnTables.Remove(table);
         }
    }
}
