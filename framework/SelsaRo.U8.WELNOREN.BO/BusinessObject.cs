using System;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.U8COM;

namespace SelsaRo.U8.WELNOREN.BO
{
    /// <summary>
    /// Base of the business objects (BO) of the manufacturing modules: the caller's context, handed
    /// on to the DACs it calls, and the signed-in user. A BO whose documents are numbered says how a
    /// number is found taken (_IsAutoDocNoExist) and written (_UpdateDocNo); UpdateAutoDocNo then
    /// numbers a document that its save stored under a temporary number.
    /// </summary>
    public abstract class BusinessObject : IContextContainer
    {
        private Context __context;

        public Context context
        {
            get { return __context; }
            set { __context = value; }
        }

        /// <summary>The signed-in user of the call: user, account and operating date.</summary>
        protected U8LoginInfo _ContextHelper
        {
            get { return UserContextGetter.U8LoginInfo; }
        }

        /// <summary>A data access object (DAC) of the type, handed this object's context.</summary>
        protected T _DAC<T>() where T : IContextContainer, new()
        {
            T dac = new T();
            UserContextHelper.TransUserContext(this, dac);
            return dac;
        }

        /// <summary>
        /// Gives the saved document param.DocId its number: an automatic number of the voucher type
        /// is taken from the document number service (the next one while a number is already used),
        /// and set in param.DocNo; a number typed or changed by the user (param.DocNo) is kept, and
        /// is refused when another document has it.
        /// </summary>
        public void UpdateAutoDocNo(AutoDocNoGenerateParam param)
        {
            if (param.AutoDocNoType == EnumAutoDocNoType.Auto && !param.DocNoChanged)
            {
                VoucherHelper voucher = new VoucherHelper();
                voucher.context = __context;
                string formula = Convert.ToString(voucher.GetVoucherIDFormula(param.VoucherType)["Formula"]);
                string docNo;
                do
                {
                    docNo = voucher.GetVoucherIDUsingBillField(param.VoucherType, formula, param.FieldValues, true);
                }
                while (_IsAutoDocNoExist(docNo));
                param.DocNo = docNo;
            }
            else if (_IsAutoDocNoExist(param.DocNo))
            {
                throw new UFBusinessException(new CResource(CResource.Prefix_SingleString + "The document number " + param.DocNo + " is already used."));
            }
            _UpdateDocNo(param.DocId, param.DocNo);
        }

        /// <summary>Numbers several saved documents of one kind: ids[i] had the number docNos[i] when it was entered.</summary>
        public void UpdateAutoDocNo(AutoDocNoGenerateParam param, int[] ids, string[] docNos)
        {
            for (int i = 0; i < ids.Length; i++)
            {
                param.DocId = ids[i];
                param.DocNo = docNos[i];
                UpdateAutoDocNo(param);
            }
        }

        /// <summary>Whether a document already has the number.</summary>
        protected virtual bool _IsAutoDocNoExist(string docNo)
        {
            throw new NotSupportedException(GetType().FullName + " numbers no documents.");
        }

        /// <summary>Writes the number onto the document of the id.</summary>
        protected virtual void _UpdateDocNo(int id, string docNo)
        {
            throw new NotSupportedException(GetType().FullName + " numbers no documents.");
        }
    }
}
