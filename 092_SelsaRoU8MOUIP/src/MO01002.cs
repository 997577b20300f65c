/*
 * Keeps every production-type record in one editable archive under the "MOM" module. Loading and
 * undo both fetch all records through MOMExecutor.BFMoType_LoadAll and wrap the dataset in a
 * MoType entity held in __moType. The private detail properties read and write the row chosen by
 * _CurrentDetailPropertyRow, turning empty strings into null columns and back. Saving sends the
 * same dataset to the server only when it has changes. Deleting removes the entity on the server
 * first and then from the local container. Every member except the constructor dereferences
 * __moType, so a load or undo must come first.
 */
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.MO.BE;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DP;

namespace SelsaRo.U8.MO.UIP
{
    /// <summary>
    /// 生产类型维护DP
    /// </summary>
    public class MO01002 : DPArchive
    {
        #region "私有变量"

        /// <summary>
        /// 维护对象
        /// </summary>
        private MoType __moType = null;

        #endregion
        /// <summary>
        /// 构造对象
        /// </summary>
        public MO01002()
            : base("MOM")
        {

        }

        #region"私有基本信息列的属性"

        /// <summary>
        /// 明细行生产类型编码
        /// </summary>
        private string __detailMotypeCode
        {
            get
            {
                MoTypeItem item = __moType.MoTypeItems[_CurrentDetailPropertyRow];
                // A null column reads as string.Empty, so callers never receive null from this
                // property.
                return !item.IsPropertyNull("MotypeCode") ? item.MotypeCode : string.Empty;
            }
            set
            {
                MoTypeItem item = __moType.MoTypeItems[_CurrentDetailPropertyRow];
                // An empty value clears the column instead of storing "", so reading it back still
                // gives string.Empty.
                if (value.Length == 0)
                    item.SetPropertyNull("MotypeCode");
                else
                    item.MotypeCode = value;
            }

        }

        /// <summary>
        /// 明细行生产类型描述
        /// </summary>
        private string __detailDescription
        {
            get
            {
                MoTypeItem item = __moType.MoTypeItems[_CurrentDetailPropertyRow];
                return !item.IsPropertyNull("Description") ? item.Description : string.Empty;
            }
            set
            {
                MoTypeItem item = __moType.MoTypeItems[_CurrentDetailPropertyRow];
                if (value.Length == 0)
                    item.SetPropertyNull("Description");
                else
                    item.Description = value;
            }

        }
        #endregion

        #region"继承方法"

        /// <summary>
        /// 撤销
        /// </summary>
        protected override void _UnDo()
        {
            MoTypeDs moTypeDs;   

            try 
            {
                // Undo throws away local edits by reloading every record. Only UFArgumentException
                // is rewrapped here, so a no-data exception propagates and leaves __moType
                // unchanged, unlike in _LoadData.
                moTypeDs = MOMExecutor.BFMoType_LoadAll(this);
            }
            catch (SelsaRo.U8.Framework.Exceptions.UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call MOMExecutor.BFMoType_LoadAll!", ex);
            }

            __moType = new MoType(moTypeDs);          
        }

        /// <summary>
        ///  保存bill
        /// </summary>
        /// <returns></returns>
        protected override int _Save()
        {
            MoTypeDs dataSet = (MoTypeDs)this.__moType.DataObject;
            // With no pending changes it returns 0 without calling the server.
            if (!dataSet.HasChanges())
                return 0;
            // The blank check and packing run only when items exist. An empty collection that
            // still has changes, for example after every row was deleted, goes straight to the
            // server save.
            if (this.__moType.MoTypeItems.Count > 0)
            {
                if (this.__moType.IsBlank())
                    return 0;
                // The structure is checked before Pack, so an invalid entity fails before anything
                // is sent.
                this.__moType.CheckStructureIntegrity();
                this.__moType.Pack();
            }
            MOMExecutor.BFMoType_Save(dataSet, this);

            return 1;
        }

        /// <summary>
        /// 删除明细行
        /// </summary>
        /// <param name="row"></param>
        protected override void _Delete(int row)
        {
            IBusinessRowItemContainer container = this.__moType.MoTypeItems;
            // The id is read before Remove, because after removal this row index no longer points
            // at the same item.
            int moTypeId = this.__moType.MoTypeItems[row].MoTypeId;
            SelsaRo.U8.WELNOREN.BFDispatcher.BASExecutor.BFEntityRemover_Remove(SelsaRo.U8.WELNOREN.Common.EnumEntityRemoverType.MoType, moTypeId, this);
            container.Remove(row); 
        }

        /// <summary>
        ///  加载数据
        /// </summary>
        /// <returns></returns>
        protected override DataSet _LoadData()
        {
            MoTypeDs moTypeDs;

            try 
            {  
                moTypeDs = MOMExecutor.BFMoType_LoadAll(this);
                
            }
            catch (SelsaRo.U8.Framework.Exceptions.UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call MOMExecutor.BFMoType_LoadAll!", ex);
            }
            catch (SelsaRo.U8.Framework.Exceptions.UFNoDataException ex)
            {
                // On no data an empty entity is still installed, so later property access and
                // saves work on an empty dataset, and the exception is then passed on to the
                // caller.
                moTypeDs = new MoTypeDs();
                __moType = new MoType(moTypeDs);
                throw ex;
            }

            // A null result returns null and leaves the previous __moType in place.
            if (moTypeDs != null)
            {
                __moType = new MoType(moTypeDs);
                return this.__moType.DataObject;
            }
            return null;
        }

        #endregion
    }
}
