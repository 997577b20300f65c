/*
 * Wraps one location row of a component as a business item named "ComponentLoc", each property
 * reading or writing the column of the same name through the base item. LocationId can only be
 * read, while OpComponentId, SortSeq and Loc are written with _SetProperty.
 */
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.BE;
namespace SelsaRo.U8.BO.BE
{
	/// <summary>
	/// ComponentLoc的业务实体类。
	/// 此对象是一个主要的业务对象。
	/// </summary>
	[WELNORENSortSeqAttribute]
    public class ComponentLoc : BusinessRowItem
    {
        #region 构造函数
         public ComponentLoc(DataRow aComponentLocRow)
            : base("ComponentLoc", aComponentLocRow)
        { }
        #endregion

        #region 成员属性
        public int LocationId
        {
            get
            {
                return (int)_GetPropertyValue("LocationId");
            }
        }
        public int OpComponentId
        {
            get
            {
                return (int)_GetPropertyValue("OpComponentId");
            }
            set
            {
                // OpComponentId ties the location to its component row; ComponentLocCollection
                // fills it in for rows it creates.
                _SetProperty("OpComponentId", value);
            }
		}
        public int SortSeq
        {
            get
            {
                return (int)_GetPropertyValue("SortSeq");
            }
            set
            {
                _SetProperty("SortSeq", value);
            }
        }
        public string Loc
        {
            get
            {
                return (string)_GetPropertyValue("Loc");
            }
            set
            {
                _SetProperty("Loc", value);
            }
        }

        #endregion
        
    }
}
