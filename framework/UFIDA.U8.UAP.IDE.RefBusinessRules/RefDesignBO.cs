using System;
using System.Data;
using UFIDA.U8.UAP.Services.BizDAE.ConfigureServices;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.IDE.RefBusinessRules
{
    /// <summary>
    /// The reference designer's business rules. A reference object is a business entity of the metadata
    /// database; the columns it returns are the entity's properties.
    /// </summary>
    public class RefDesignBO
    {
        /// <summary>
        /// The column set of reference refID: one row per column, cFld its field and cCaption its caption.
        /// False, with the reason in message, when the entity can't be read.
        /// </summary>
        public bool GetColSetTable(string metaConStr, string refID, ref DataTable colSet, ref string message)
        {
            try
            {
                Entity entity = new ConfigureServiceProxy("", metaConStr).GetEntity(refID);
                if (entity == null)
                {
                    message = "参照对象不存在。";
                    return false;
                }
                colSet = new DataTable("ColSet");
                colSet.Columns.Add("cFld", typeof(string));
                colSet.Columns.Add("cCaption", typeof(string));
                foreach (Property p in entity.Properties)
                    colSet.Rows.Add(p.Name, p.Description == null || p.Description.Trim() == "" ? p.Name : p.Description);
                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }
    }
}
