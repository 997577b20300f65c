using System;
using SelsaRo.U8.Framework.Resource;

namespace Selsaro.U8.Framework.VMG
{
    /// <summary>
    /// Shows the differences of one tracked table. Its caption is the one given, else the text of the
    /// table's caption resource; a bill type overrides Caption to show its own resource.
    /// </summary>
    [Serializable]
    public class VariationDisplayCategory : IVariationDisplayCategory
    {
        private readonly IVariationBillTable _table;
        private string _caption;

        public VariationDisplayCategory(IVariationBillTable table)
        {
            _table = table;
        }

        public virtual string Caption
        {
            get { return _caption ?? ResourceFormatter.Format(CResource.CreateResource(_table.Caption)); }
            set { _caption = value; }
        }

        public IVariationBillTable Table
        {
            get { return _table; }
        }
    }
}
