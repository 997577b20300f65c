/*
 * Gives access to caliber archives, where each archive key is served by an access object that
 * CaliberArchiveAccessFactory chooses for that key. Most methods fetch that object through
 * GetCaliberArchiveAccess and forward to it. The XML variants parse or build XML around the same
 * calls.
 */
using System;
using System.Collections;

using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 表样科目档案的业务逻辑类。
    /// </summary>
    public class CaliberArchiveFacade : FacadeBase
    {
        /// <summary>
        /// 构造函数，提供登录信息。
        /// </summary>
        /// <param name="objLogin">登录信息。</param>
        public CaliberArchiveFacade(LoginData objLogin)
            : base(objLogin)
        {
        }

        #region 独有方法

        /// <summary>
        /// 根据传入的标识得到相应的档案访问对象。
        /// </summary>
        /// <param name="cKey"></param>
        /// <returns></returns>
        private ICaliberArchiveAccess GetCaliberArchiveAccess(String cKey)
        {
            // A new factory and access object are made on every call; nothing is kept between
            // calls.
            return new CaliberArchiveAccessFactory(this.GetLoginData(), null).GetCaliberAccessInstance(cKey);
        }

        #endregion

        #region 查询

        /// <summary>
        /// 取所有表样档案信息
        /// </summary>
        /// <returns></returns>
        public ArchiveCollection GetCaliberArchives()
        {
            return new CaliberArchiveAccessFactory(GetLoginData(), null).GetArchives();
        }

        /// <summary>
        /// 取所有表样档案信息xml
        /// </summary>
        /// <returns></returns>
        public string GetCaliberArchivesXml()
        {
            // Each listed archive gets its columns through a separate GetArchiveWithColumn call,
            // which fetches the archive again by key and keeps only its column list. The second
            // facade shares this facade's login.
            CaliberArchiveFacade carchivefacade = new CaliberArchiveFacade(GetLoginData());
            ArchiveCollection areorsArchives = new CaliberArchiveAccessFactory(GetLoginData(), null).GetArchives();
            foreach (Archive ar in areorsArchives)
            {
                ar.Columns = carchivefacade.GetArchiveWithColumn(ar.Key).Columns;
            }
            return areorsArchives.GetXml();
        }

        /// <summary>
        /// 按档案标识及指定的档案项集合，返回表样档案明细的集合。
        /// </summary>
        /// <param name="cKey">档案标识</param>
        /// <param name="items">指定的档案项集合</param>
        /// <returns></returns>
        public CaliberItemCollection GetCaliberItems(string cKey, CaliberItemCollection items)
        {
            // A null or empty key returns null without creating an access object; the overload
            // below has no such check.
            if (cKey == null || cKey.Length == 0)
                return null;
            return this.GetCaliberArchiveAccess(cKey).GetCaliberItems(cKey, items);
        }

        /// <summary>
        /// 按档案标识返回表样档案明细的集合。
        /// </summary>
        /// <param name="cKey">档案标识</param>
        /// <returns></returns>
        public CaliberItemCollection GetCaliberItems(string cKey)
        {
            return this.GetCaliberArchiveAccess(cKey).GetCaliberItems(cKey);
        }

        /// <summary>
        /// 根据档案标识cKey返回档案对象。
        /// </summary>
        /// <param name="cKey">档案标识</param>
        /// <returns></returns>
        public Archive GetArchive(string cKey)
        {
            return this.GetCaliberArchiveAccess(cKey).GetArchive(cKey);
        }

        /// <summary>
        /// 根据档案标识cKey返回带有列属性信息的表样档案信息。
        /// </summary>
        /// <param name="cKey">档案标识</param>
        /// <returns></returns>
        public Archive GetArchiveWithColumn(string cKey)
        {
            // One access object serves both the archive and its column list.
            ICaliberArchiveAccess access = this.GetCaliberArchiveAccess(cKey);
            Archive archive = access.GetArchive(cKey);
            archive.Columns = access.GetArchiveColumns(cKey);
            return archive;
        }

        /// <summary>
        /// 根据档案的标识，档案项的组合（以xml形式描述），以及字段名集合（以xml形式描述）返回相关的档案明细数据。
        /// </summary>
        /// <param name="cKey">档案标识</param>
        /// <param name="xmlCaliberCodes">档案项的组合（以xml形式描述）</param>
        /// <param name="xmlColumnNames">指定的字段名集合（以xml形式描述）</param>
        /// <returns>返回表样档案数据对象</returns>
        public ArchiveColumnData GetCaliberArchiveColumnDataByXml(string cKey, string xmlCaliberCodes, string xmlColumnNames)
        {
            CaliberItemCollection items = new CaliberItemCollection();
            items.ReadXml(xmlCaliberCodes);
            System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
            // With no resolver, external resources referenced by the XML are not loaded.
            dom.XmlResolver = null;
            dom.LoadXml(xmlColumnNames);
            ArrayList columnNames = new ArrayList();
            // Each child of the root contributes its text as one column name, in document order;
            // <cols><c>Code</c><c>Name</c></cols> gives Code, Name.
            foreach (System.Xml.XmlNode node in dom.DocumentElement.ChildNodes)
            {
                columnNames.Add(node.InnerText);
            }
            return this.GetCaliberArchiveColumnData(cKey, items, columnNames);
        }

        /// <summary>
        /// 根据档案的标识，档案项的组合，以及字段名的列表返回相关的档案明细数据。
        /// </summary>
        /// <param name="cKey">档案标识</param>
        /// <param name="items">档案项的组合</param>
        /// <param name="columnNames">指定的字段名集合</param>
        /// <returns>返回表样档案数据对象</returns>
        public ArchiveColumnData GetCaliberArchiveColumnData(string cKey, CaliberItemCollection items, ArrayList columnNames)
        {
            return this.GetCaliberArchiveAccess(cKey).GetCaliberArchiveColumnData(cKey, items, columnNames);
        }

        /// <summary>
        /// 根据档案编码判断档案是否存在
        /// </summary>
        /// <param name="cKey"></param>
        /// <returns></returns>
        public bool ContainArchive(string cKey)
        {
            return this.GetCaliberArchiveAccess(cKey).ContainArchive(cKey);
        }
        #endregion

    }
}
