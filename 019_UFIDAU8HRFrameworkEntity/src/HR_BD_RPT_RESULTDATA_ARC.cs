/*
 * Presents entries of the inherited Items collection through read-only properties named after
 * their keys. Each getter performs a fresh Items lookup with a literal matching its name, so the
 * class holds no state of its own. The keys include a row and column pair, a year and period pair,
 * and two gather flags.
 */
using UFIDA.U8.HR.Framework.EM;

/*本类由CodeSmith产生，请不要修改*/
namespace UFIDA.U8.HR.Framework.Entity
{
    public class HR_BD_RPT_RESULTDATA_ARC : EntityManaged //类名必须和实体集名相同
	{
		/*字段*/
        public EntityItem iRptCode
        {
            get
            {
                return Items["iRptCode"];
            }
        }

        public EntityItem vUnit
        {
            get
            {
                return Items["vUnit"];
            }
        }

        public EntityItem dtStatDate
        {
            get
            {
                return Items["dtStatDate"];
            }
        }

        public EntityItem iRow
        {
            get
            {
                // iRow and iCol are separate entries. This class does not combine them or check
                // their range, so any meaning as a grid position comes from callers.
                return Items["iRow"];
            }
        }

        public EntityItem iCol
        {
            get
            {
                return Items["iCol"];
            }
        }

        public EntityItem vResultValue
        {
            get
            {
                return Items["vResultValue"];
            }
        }

        public EntityItem bIsGather
        {
            get
            {
                return Items["bIsGather"];
            }
        }

        public EntityItem bCanGather
        {
            get
            {
                return Items["bCanGather"];
            }
        }

        public EntityItem iDataType
        {
            get
            {
                return Items["iDataType"];
            }
        }

        public EntityItem iDividedBy
        {
            get
            {
                return Items["iDividedBy"];
            }
        }

        public EntityItem iYear
        {
            get
            {
                // iYear and iPeriod are likewise read independently, and no check ties one to the
                // other here.
                return Items["iYear"];
            }
        }

        public EntityItem iPeriod
        {
            get
            {
                return Items["iPeriod"];
            }
        }
	}
}
