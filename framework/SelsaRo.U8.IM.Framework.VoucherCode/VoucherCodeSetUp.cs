using System;

namespace SelsaRo.U8.IM.Framework.VoucherCode
{
    /// <summary>The numbering setting of a voucher type and the rule it was read from (the component's XML).</summary>
    [Serializable]
    public class VoucherCodeSetUp
    {
        private readonly VoucherCodeSetUpEnum setUp;
        private readonly string setUpXml;

        public VoucherCodeSetUp(VoucherCodeSetUpEnum setUp, string setUpXml)
        {
            this.setUp = setUp;
            this.setUpXml = setUpXml;
        }

        public VoucherCodeSetUpEnum SetUp
        {
            get { return setUp; }
        }

        public string SetUpXml
        {
            get { return setUpXml; }
        }
    }
}
