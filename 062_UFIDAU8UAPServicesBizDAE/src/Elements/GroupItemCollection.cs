/*
 * A typed list of GroupItem objects that ties each inserted item to the collection's owner node.
 * The untyped overrides inherited from VBArrayList cast their arguments and forward to typed
 * overloads with an empty project number. The typed Add and AddRange insert at Count, so every
 * path ends in Insert or InsertRange. Those two methods set each non-null item's Owner. When a
 * non-null project number differs from the owner's, according to SecDevUtil.BeSameProjectNo, they
 * also write that number onto the item before storing it in InnerList.
 */
using System;
using System.Runtime.InteropServices;



namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
    #region 分组项集合
    /// <summary>
    /// Summary description for GroupItemCollection.
    /// </summary>
    [Guid("430E84B9-757D-4242-8C65-3BC5F80E79F0"),
    ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.GroupItemCollection"),
    ClassInterface(ClassInterfaceType.AutoDual),
    Serializable]
    public class GroupItemCollection : VBArrayList
    {
        #region 字段
        /// <summary>
		/// 拥有者
		/// </summary>
		private IXmlFormatter _owner;    
        #endregion
        #region 构造函数
        /// <summary>
        /// The owner is stored once and given to every item added later. It may be null.
        /// </summary>
        public GroupItemCollection(IXmlFormatter owner)
        {
            _owner = owner;
        }
        #endregion

        #region VBArrayList重载方法
        public override void Add(object item)
        {
            // Throws InvalidCastException for anything that is not a GroupItem. A null reference
            // passes the cast and is stored as null.
            this.Add((GroupItem)item, "");
        }

        public override void AddRange(object[] items)
        {
            // The whole array goes through the typed InsertRange at Count, so each element gets
            // the same owner handling as a single Add.
            this.AddRange(CastAll<GroupItem>(items), "");
        }

        public override void Insert(int index, object item)
        {
            this.Insert(index, (GroupItem)item, "");
        }
        /// <summary>
        /// The member name InertRange is used as given and overrides the base member of the same
        /// name.
        /// </summary>
        public override void InertRange(int index, object[] items)
        {
            this.InsertRange(index, CastAll<GroupItem>(items), "");
        }
#endregion

        #region 重载自查询安全开发项目编号的传入项目编号的方法

        /// <summary>
        /// 添加一个子项
        /// </summary>
        /// <param name="item">要添加的子项</param>
        /// <param name="curProjectNo">当前的安全开发项目编号</param>
        public void Add(GroupItem item, string curProjectNo)
        {
            // Appending is done as an insert at Count, so owner and project handling live in one
            // place.
            this.Insert(this.Count, item, curProjectNo);
        }

        /// <summary>
        /// 添加子项数组
        /// </summary>
        /// <param name="items">要添加的子项数组</param>
        /// <param name="curProjectNo">当前的安全开发项目编号</param>
        public void AddRange(GroupItem[] items, string curProjectNo)
        {
            this.InsertRange(this.Count, items, curProjectNo);
        }

        /// <summary>
        /// 插入子项
        /// </summary>
        /// <param name="index">要插入的子项位置</param>
        /// <param name="item">要插入的子项</param>
        /// <param name="curProjectNo">当前的安全开发项目编号</param>
        public void Insert(int index, GroupItem item, string curProjectNo)
        {
            // Null items are stored with no owner or project changes. An empty project number from
            // the untyped overrides still reaches BeSameProjectNo; only a null number skips the
            // check.
            if (item != null)
            {
                ((IXmlFormatter)item).Owner = this._owner;
                //　两项目不一致才赋值，目标是：当XmlFormatter的安全开发项目编号为""时，"安全开发项目编号"的属性可以连带伸缩
                if (curProjectNo != null && !SecDevUtil.BeSameProjectNo(_owner, curProjectNo))
                {
                    ((IXmlFormatter)item).SecDevProjectNo = curProjectNo;
                }
            }
            // The item is stored only after its owner and project number are set, so any stored
            // item already reports this collection's owner.
            this.InnerList.Insert(index, item);
        }

        /// <summary>
		/// 插入子项数组
		/// </summary>
		/// <param name="index">要插入的子项数组位置</param>
		/// <param name="items">要插入的子项数组</param>
        /// <param name="curProjectNo">当前的安全开发项目编号</param>
        public void InsertRange(int index, GroupItem[] items, string curProjectNo)
        {
            // A null items array throws here, before anything is stored.
            foreach (GroupItem item in items)
            {
                if (item != null)
                {
                    ((IXmlFormatter)item).Owner = this._owner;
                    //　两项目不一致才赋值，目标是：当XmlFormatter的安全开发项目编号为""时，"安全开发项目编号"的属性可以连带伸缩
                    if (curProjectNo != null && !SecDevUtil.BeSameProjectNo(_owner, curProjectNo))
                    {
                        ((IXmlFormatter)item).SecDevProjectNo = curProjectNo;
                    }
                }
            }
            // Every element is prepared first. The whole array is then inserted at index in its
            // original order.
            this.InnerList.InsertRange(index, items);
        }       

#endregion
    }
    #endregion
}
