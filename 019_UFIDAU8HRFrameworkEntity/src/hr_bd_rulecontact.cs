/*
 * Exposes three items of an EntityManaged record. The all-lower-case key localeid and the
 * mixed-case cRuleId and cItem are read from Items exactly as spelled.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class hr_bd_rulecontact : EntityManaged
    {
        public EntityItem cRuleId { get { return Items["cRuleId"]; } }
        public EntityItem localeid { get { return Items["localeid"]; } }
        public EntityItem cItem { get { return Items["cItem"]; } }
    }
}
