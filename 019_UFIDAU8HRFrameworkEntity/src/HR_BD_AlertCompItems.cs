/*
 * Gives read-only, named access to entries of the Items collection inherited from EntityManaged,
 * with one property per string key. Nothing is stored in this class. Each getter indexes Items
 * with a literal equal to its own name and hands back the EntityItem found there. The keys form a
 * Left set and a Right set with matching suffixes (TableName, FieldName, FieldDesc, FieldDataType,
 * Func, RtnType, Description), linked by two Mid keys.
 */
using UFIDA.U8.HR.Framework.EM;

/*本类由CodeSmith产生，请不要修改*/
namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// Declares no fields, constructors or setters, so all state read through this class is
    /// whatever EntityManaged holds in Items.
    /// </summary>
    public class HR_BD_AlertCompItems : EntityManaged //类名必须和实体集名相同
	{
		/*字段*/
        public EntityItem iAlertID
        {
            // No setter is declared, so callers cannot swap the entry through this property.
            get
            {
                // The lookup uses the literal below, not the property name. Renaming the property
                // keeps the same key, while editing the string changes which entry is read. The
                // lookup runs again on every read, because nothing is cached.
                return Items["iAlertID"];
            }
        }

        public EntityItem iQueryItemID
        {
            get
            {
                return Items["iQueryItemID"];
            }
        }

        public EntityItem iItemID
        {
            get
            {
                return Items["iItemID"];
            }
        }

        public EntityItem vLeftTableName
        {
            get
            {
                // For example, reading entity.vLeftTableName evaluates Items["vLeftTableName"] at
                // that moment. The result for a key the collection lacks is decided by
                // EntityManaged, not here.
                return Items["vLeftTableName"];
            }
        }

        public EntityItem vLeftFieldName
        {
            get
            {
                return Items["vLeftFieldName"];
            }
        }

        public EntityItem vLeftFieldDesc
        {
            get
            {
                return Items["vLeftFieldDesc"];
            }
        }

        public EntityItem iLeftFieldDataType
        {
            get
            {
                return Items["iLeftFieldDataType"];
            }
        }

        public EntityItem vLeftFunc
        {
            get
            {
                return Items["vLeftFunc"];
            }
        }

        public EntityItem iLeftRtnType
        {
            get
            {
                return Items["iLeftRtnType"];
            }
        }

        public EntityItem vLeftDescription
        {
            get
            {
                return Items["vLeftDescription"];
            }
        }

        public EntityItem vMidOper
        {
            get
            {
                // vMidOper and vMidOperDesc are the only keys outside the Left and Right sets.
                return Items["vMidOper"];
            }
        }

        public EntityItem vMidOperDesc
        {
            get
            {
                return Items["vMidOperDesc"];
            }
        }

        public EntityItem vRightValue
        {
            get
            {
                return Items["vRightValue"];
            }
        }

        public EntityItem vRightDesc
        {
            get
            {
                return Items["vRightDesc"];
            }
        }

        public EntityItem vRightTableName
        {
            get
            {
                // Each Right key is a separate literal mirroring a Left key, such as
                // vRightTableName beside vLeftTableName. Editing one side's string does not touch
                // its partner.
                return Items["vRightTableName"];
            }
        }

        public EntityItem vRightFieldName
        {
            get
            {
                return Items["vRightFieldName"];
            }
        }

        public EntityItem vRightFieldDesc
        {
            get
            {
                return Items["vRightFieldDesc"];
            }
        }

        public EntityItem iRightFieldDataType
        {
            get
            {
                return Items["iRightFieldDataType"];
            }
        }

        public EntityItem vRightFunc
        {
            get
            {
                return Items["vRightFunc"];
            }
        }

        public EntityItem iRightRtnType
        {
            get
            {
                return Items["iRightRtnType"];
            }
        }

        public EntityItem vRightDescription
        {
            get
            {
                return Items["vRightDescription"];
            }
        }
	}
}
