/*
 * Forwards every call to a single clsBillComponent instance created in the constructor, passing
 * arguments and results through unchanged. The one-argument GetNumber and GetNumberWithOutMTS
 * overloads fill in true for the second argument. The class has no Dispose, and its finalizer only
 * drops the reference.
 */
namespace SelsaRo.U8.U8VBInterface 
{
    public class BillComponent
    {
        /// <summary>
        /// Every member calls through this field. The constructor sets it, and only the finalizer
        /// clears it.
        /// </summary>
        private U8InterfaceNet.clsBillComponent oBillComponent;

        public BillComponent()
        {
            oBillComponent = new U8InterfaceNet.clsBillComponentClass();
        }

        /// <summary>
        /// Only clears the reference. Nothing here releases the wrapped object explicitly, unlike
        /// the Dispose methods of the other wrappers.
        /// </summary>
        ~BillComponent()
        {
            oBillComponent = null;
        }

        // 连接ＵＲＬ字符串
        public string ConnectString
        {
            get
            {
                return oBillComponent.ConnectString;
            }
            set
            {
                this.oBillComponent.ConnectString = value;
            }
        }

        // 初始化单据信息
        public bool InitBill(string connectionString, string billName)
        {
            return oBillComponent.InitBill(connectionString, billName);
        }

        // 数据自身同步 
        public bool DataSynchronization(string sTableName, string sFieldName, string sVoucherCode, string sSeed, string strWhere)
        {
            return this.oBillComponent.DataSynchronization(sTableName, sFieldName, sVoucherCode, sSeed, strWhere);
        }

        // 获取单据格式
        public string GetBillFormat()
        {
            return this.oBillComponent.GetBillFormat();
        }

        // 获取最后出错信息
        public int GetLastErrorA()
        {
            return this.oBillComponent.GetLastErrorA();
        }

        // 取单据号 
        public string GetNumber(string strXML)
        {
            // Defaults bSaveAndValidate to true, so GetNumber(xml) behaves exactly like
            // GetNumber(xml, true).
            return oBillComponent.GetNumber(strXML, true);
        }
        public string GetNumber(string strXML,bool bSaveAndValidate)
        {
            return oBillComponent.GetNumber(strXML, bSaveAndValidate);
        }
        // 取单据号 
        public string GetNumberWithOutMTS(string strXML)
        {
            // Same defaulting as GetNumber: GetNumberWithOutMTS(xml) is GetNumberWithOutMTS(xml,
            // true).
            return oBillComponent.GetNumberWithOutMTS(strXML, true);
        }
        public string GetNumberWithOutMTS(string strXML, bool bSaveAndValidate)
        {
            return oBillComponent.GetNumberWithOutMTS(strXML, bSaveAndValidate);
        }
        // 单据格式设置
        public void SetupBill(string strBillName)
        {
            this.oBillComponent.SetupBill(strBillName);
        }
    }
}
