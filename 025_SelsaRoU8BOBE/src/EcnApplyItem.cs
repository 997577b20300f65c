/*
 * Wraps a StandardBomRow to expose the engineering change application line it refers to. The line
 * is stored as ApplyDId and resolved through the shared EcnApplyRef cache. A null ApplyDId reads
 * as 0 through ApplyDId and as null through ApplyDetail. SetEcnApplyDid validates an application
 * code and sequence before storing the resolved line ID.
 */
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using static SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.BR;

namespace SelsaRo.U8.BO.BE
{
    public class EcnApplyItem : BusinessItem
    {

        #region 构造函数
        public EcnApplyItem(object aName, StandardBomRow aData)
            : base(aName, aData)
        { }


        public EcnApplyItem(object aName, StandardBomRow aData, string[] aColNames)
            : base(aName, aData, aColNames)
        { }
        #endregion

        #region 属性
        private StandardBomRow __DataRow
        {
            // Recovers the typed row from the base data source; the constructors accept only
            // StandardBomRow.
            get { return this._DataSource as StandardBomRow; }
        }

        /// <summary>
        /// 变更申请单头的ID
        /// </summary>
        public int ApplyDId
        {
            get
            {
                if (__DataRow.IsApplyDIdNull())
                {
                    return 0;
                }
                // Returns 0 when the column is null, so callers cannot tell "unset" from a stored
                // 0 through this property.
                return __DataRow.ApplyDId;
            }
            set
            {
                this._SetProperty("ApplyDId", value);
            }
        }

        /// <summary>
        /// 变更申请单
        /// </summary>
        public EcnApplyRefItem ApplyDetail
        {
            get
            {
                if (__DataRow.IsApplyDIdNull())
                {
                    return null;
                }
                // Looked up by ApplyDId each time it is read; nothing is cached here.
                return EcnApplyRef.Instance[this.ApplyDId];
            }
        }

        public void SetEcnApplyDid(string applyCode, int applySeq)
        {
            
            //检查单据编码
            BRReferenceBEChecker.EcnApplyCheck(applyCode, applySeq);
            // Stores the detail ID from the cache entry for this code and sequence pair, not the
            // code itself.
            this._SetProperty("ApplyDId", EcnApplyRef.Instance[applyCode, applySeq].ApplyDId);
        }
        #endregion

    }
}
