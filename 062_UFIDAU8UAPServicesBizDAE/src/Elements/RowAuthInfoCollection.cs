/*
 * Keeps an ordered list of RowAuthInfo entries for one IXmlFormatter owner and looks them up by
 * property name, business-object id and function id. Every add path funnels into the
 * three-argument Insert. Insert refuses an entry whose three ids match one already in the list,
 * then stamps the entry with a project number and this collection's owner. RemoveAt and Clear
 * route through Remove, which clears the entry's owner. All lookups compare ids after Trim and
 * ToLower, so matching ignores case and surrounding spaces.
 */
using System;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// RowAuthInfo的集合类
	/// </summary>
    [Serializable]
    [Guid("3AC023D4-C2EE-4772-8D5D-1CFD2AC0A9E9")]
    [ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.RowAuthInfoCollection")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class RowAuthInfoCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// Owner given at construction; it is assigned to each inserted entry's Owner and never
        /// changed by this class.
        /// </summary>
        private IXmlFormatter _owner;
        /// <summary>
        /// 根据索引取得行级权限信息
        /// </summary>
        public RowAuthInfo this[int index]
        {
            // The cast uses as, so an element that is not a RowAuthInfo reads as null instead of
            // throwing.
            get { return this.InnerList[index] as RowAuthInfo; }
        }

        /// <summary>
        /// 根据属性名称取得行级权限信息
        /// </summary>
        public RowAuthInfo[] this[string propertyName]
        {
            // Gives every entry whose PropertyName matches, in list order: an empty array when
            // none match, and null when propertyName is null.
            get { return GetAuthInfos(propertyName); }
        }
        /// <summary>
        /// 根据属性名称和业务对象标识取得行级权限信息
        /// </summary>
        public RowAuthInfo[] this[string propertyName, string authBusObId]
        {
            get { return GetAuthInfos(propertyName, authBusObId); }
        }
        /// <summary>
        /// 根据属性名称、业务对象标识和功能标识取得行级权限信息
        /// </summary>
        public RowAuthInfo this[string propertyName, string authBusObId, string authFunctionId]
        {
            // Unlike the other indexers, this yields a single entry, the first match, or null.
            get { return GetAuthInfo(propertyName, authBusObId, authFunctionId); }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="owner"></param>
        internal RowAuthInfoCollection(IXmlFormatter owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// 追加行级权限信息
        /// </summary>
        /// <param name="authInfo"></param>
        public void Add(RowAuthInfo authInfo)
        {
            // Passes the entry's own SecDevProjectNo back in, so Insert rewrites it with the same
            // value and the entry keeps it.
            this.Add(authInfo, ((IXmlFormatter)authInfo).SecDevProjectNo);
        }
        /// <summary>
        /// 追加行级权限信息
        /// </summary>
        /// <param name="authInfo"></param>
        /// <param name="curProjectNo"></param>
        public void Add(RowAuthInfo authInfo, string curProjectNo)
        {
            // Appends by inserting at Count, so the duplicate check and owner stamping apply just
            // as for Insert.
            Insert(this.Count, authInfo, curProjectNo);
        }
        /// <summary>
        /// 追加行级权限信息
        /// </summary>
        /// <param name="authInfos"></param>
        public void AddRange(RowAuthInfo[] authInfos)
        {
            // Each entry keeps its own project number, as with Add.
            if (authInfos == null)
                return;
            // Entries are added one at a time, so a duplicate part way through throws after the
            // earlier entries are already in the list.
            foreach (RowAuthInfo authInfo in authInfos)
                Add(authInfo);
        }
        /// <summary>
        /// 追加行级权限信息
        /// </summary>
        /// <param name="authInfos"></param>
        /// <param name="curProjectNo"></param>
        public void AddRange(RowAuthInfo[] authInfos, string curProjectNo)
        {
            if (authInfos == null)
                return;
            // Every entry is stamped with the same curProjectNo, overwriting its own project
            // number.
            foreach (RowAuthInfo authInfo in authInfos)
                Add(authInfo, curProjectNo);
        }

        /// <summary>
        /// 插入行级权限信息
        /// </summary>
        /// <param name="index"></param>
        /// <param name="authInfo"></param>
        public virtual void Insert(int index, RowAuthInfo authInfo)
        {
            this.Insert(index, authInfo, ((IXmlFormatter)authInfo).SecDevProjectNo);
        }
        /// <summary>
        /// 插入行级权限信息
        /// </summary>
        /// <param name="index"></param>
        /// <param name="authInfo"></param>
        /// <param name="curProjectNo"></param>
        public virtual void Insert(int index, RowAuthInfo authInfo, string curProjectNo)
        {
            // The duplicate test is by key, not reference: a different object with the same three
            // ids is rejected, ignoring case and surrounding spaces. Contains throws if authInfo
            // is null.
            if (this.Contains(authInfo))
                throw new System.Exception("the same RowAuthInfo is existed!");
            ((IXmlFormatter)authInfo).SecDevProjectNo = curProjectNo;
            ((IXmlFormatter)authInfo).Owner = _owner;
            // Writes go straight to InnerList, so CollectionBase's OnValidate, OnInsert and
            // OnInsertComplete hooks are not raised.
            this.InnerList.Insert(index, authInfo);
        }

        /// <summary>
        /// 移除某一行级权限信息
        /// </summary>
        /// <param name="authInfo"></param>
        public virtual void Remove(RowAuthInfo authInfo)
        {
            ((IXmlFormatter)authInfo).Owner = null;
            // ArrayList.Remove matches by Equals and removes only the first occurrence.
            this.InnerList.Remove(authInfo);
        }
        /// <summary>
        /// 根据索引移除行级权限信息
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            // Fetching the entry first lets Remove clear its Owner; an index outside 0..Count-1
            // throws ArgumentOutOfRangeException from the list.
            RowAuthInfo authInfo = this[index];
            this.Remove(authInfo);
        }
        /// <summary>
        /// 清空所有行级权限信息
        /// </summary>
        public void Clear()
        {
            // Removing from the end one entry at a time sends each through Remove, so every
            // entry's Owner is reset, which clearing InnerList directly would not do; on an empty
            // collection the loop does not run.
            while (this.Count > 0)
                this.RemoveAt(this.Count - 1);
        }

        /// <summary>
        /// 查询集合中是否包含指定的权限信息
        /// </summary>
        /// <param name="authInfo"></param>
        /// <returns></returns>
        public bool Contains(RowAuthInfo authInfo)
        {
            // A key match through GetAuthInfo counts, so this reports true for a different object
            // with the same three ids.
            if (this[authInfo.PropertyName, authInfo.AuthBusObId, authInfo.AuthFunctionId] == null)
                return false;

            return true;
        }

        /// <summary>
        /// 根据属性名称获取行级权限信息
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        private RowAuthInfo[] GetAuthInfos(string propertyName)
        {
            // A null propertyName gives null rather than an empty array, so callers of the string
            // indexers must handle both.
            if (propertyName == null) return null;
            propertyName = propertyName.Trim().ToLower();
            System.Collections.ArrayList visibleAuths = new System.Collections.ArrayList();
            foreach (RowAuthInfo authInfo in this.InnerList)
            {
                // Example: a stored PropertyName of " CCode " becomes "ccode" and matches a lookup
                // for "CCODE".
                if (authInfo.PropertyName.Trim().ToLower() == propertyName)
                    visibleAuths.Add(authInfo);
            }

            // Copying the matches into a new typed array hands the caller a snapshot that later
            // changes to the collection do not alter.
            RowAuthInfo[] authInfos = new RowAuthInfo[visibleAuths.Count];
            visibleAuths.CopyTo(authInfos);
            return authInfos;
        }
        /// <summary>
        /// 根据属性名称和业务对象标识获取行级权限信息
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="authBusObId"></param>
        /// <returns></returns>
        private RowAuthInfo[] GetAuthInfos(string propertyName, string authBusObId)
        {
            if (propertyName == null) return null;
            propertyName = propertyName.Trim().ToLower();
            // Only propertyName is null-checked, so a null authBusObId throws
            // NullReferenceException here.
            authBusObId = authBusObId.Trim().ToLower();
            System.Collections.ArrayList visibleAuths = new System.Collections.ArrayList();
            foreach (RowAuthInfo authInfo in this.InnerList)
            {
                if (authInfo.PropertyName.Trim().ToLower() == propertyName
                    && authInfo.AuthBusObId.Trim().ToLower() == authBusObId)
                    visibleAuths.Add(authInfo);
            }

            RowAuthInfo[] authInfos = new RowAuthInfo[visibleAuths.Count];
            visibleAuths.CopyTo(authInfos);
            return authInfos;
        }
        /// <summary>
        /// 根据属性名称、业务对象标识和功能标识获取行级权限信息
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="authBusObId"></param>
        /// <param name="authFunctionId"></param>
        /// <returns></returns>
        private RowAuthInfo GetAuthInfo(string propertyName, string authBusObId, string authFunctionId)
        {
            if (propertyName == null) return null;
            propertyName = propertyName.Trim().ToLower();
            authBusObId = authBusObId.Trim().ToLower();
            // As above, a null authBusObId or authFunctionId throws; only propertyName may be
            // null.
            authFunctionId = authFunctionId.Trim().ToLower();
            // Returns on the first match; when every entry comes through Insert, at most one entry
            // exists per key.
            foreach (RowAuthInfo authInfo in this.InnerList)
            {
                if (authInfo.PropertyName.Trim().ToLower() == propertyName
                    && authInfo.AuthBusObId.Trim().ToLower() == authBusObId
                    && authInfo.AuthFunctionId.Trim().ToLower() == authFunctionId)
                    return authInfo;
            }

            return null;
        }

    }
}   
