/*
 * Serves custom archive definitions, their columns and their item content, reading through a
 * lazily built CustomArchiveAccess and sending every save or delete through a lazily built
 * CustomArchiveRules. Both helpers are created on first use from the facade's login data and then
 * reused for the life of the facade instance. Several read methods combine access calls, such as
 * fetching an archive and then appending its columns. The content read also checks that the stored
 * column data still lines up with the archive's column list. Write methods take XML strings, load
 * them into business objects and hand those to the rules object.
 */
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 自定义档案外观类
    /// </summary>
    public class CustomArchiveFacade : FacadeBase
    {

        private Access.CustomArchiveAccess mCustomArchiveAccessInstance;
        /// <summary>
        /// Every read in this facade goes through this property, so one access object built with
        /// this login is shared across calls on the same facade.
        /// </summary>
        private Access.CustomArchiveAccess CustomArchiveAccessInstance
        {
            get 
            {
                if (mCustomArchiveAccessInstance == null)
                {
                    mCustomArchiveAccessInstance = new Access.CustomArchiveAccess(GetLoginData(), null);
                }
                return mCustomArchiveAccessInstance; 
            }
        }

        private Rules.CustomArchiveRules mCustomArchiveRulesInstance;
        /// <summary>
        /// All save and delete calls pass through this one rules object, built with the same login
        /// data as the access helper.
        /// </summary>
        private Rules.CustomArchiveRules CustomArchiveRulesInstance
        {
            get
            {
                if (mCustomArchiveRulesInstance == null)
                {
                    mCustomArchiveRulesInstance = new Rules.CustomArchiveRules(GetLoginData(), null);
                }
                return mCustomArchiveRulesInstance;
            }
        }

        public CustomArchiveFacade(LoginData objLogin):base(objLogin)
		{
		}

        /// <summary>
        /// 返回所有自定义档案，按需包括栏目数据
        /// </summary>
        /// <returns></returns>
        public ArchiveCollection GetCustomArchives(bool bColumnNeeded)
        {
            // Archives come back without columns, and when bColumnNeeded is false they are
            // returned exactly as loaded.
            ArchiveCollection archives = CustomArchiveAccessInstance.GetArchives();
            if(bColumnNeeded)//如果需要栏目数据
            {
                foreach(Archive archive in archives)
                {
                    // One extra access call per archive fetches its columns by Key, so ten
                    // archives cost eleven reads when columns are requested.
                    ArchiveColumnCollection columns = CustomArchiveAccessInstance.GetArchiveColumns(archive.Key);
                    foreach(ArchiveColumn column in columns)
                    {
                        archive.Columns.Add(column);
                    }
                }
            }
            return archives;
        }

        public ArchiveContent GetArchiveContent(string cKey, string xmlItemCodes, string xmlColumnNames)
        {
            CodeNameCollection itemCodes = new CodeNameCollection();
            itemCodes.ReadXml(xmlItemCodes);
            System.Xml.XmlDocument docColumnNames = new System.Xml.XmlDocument();
            docColumnNames.LoadXml(xmlColumnNames);
            System.Collections.ArrayList columnNames = new System.Collections.ArrayList();
            System.Xml.XmlNodeList nodeList = docColumnNames.DocumentElement.ChildNodes;
            foreach(System.Xml.XmlNode node in nodeList)
            {
                columnNames.Add(node.InnerText);
            }

            return null;
        }


        /// <summary>
        /// 返回档案以及栏目信息
        /// </summary>
        /// <param name="cKey"></param>
        /// <returns></returns>
        public Archive GetArchiveWithColumns(string cKey)
        {
            // The archive is read first and its columns are appended afterwards, in the order the
            // access layer returns them.
            Archive archive = this.CustomArchiveAccessInstance.GetArchive(cKey);

            ArchiveColumnCollection columns = CustomArchiveAccessInstance.GetArchiveColumns(cKey);
            foreach (ArchiveColumn column in columns)
            {
                archive.Columns.Add(column);
            }
            return archive;
        }

        /// <summary>
        /// 返回档案信息
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public Archive GetArchive(string key)
        {
            return CustomArchiveAccessInstance.GetArchive(key);
        }

        /// <summary>
        /// 返回档案数据含ArchiveContext
        /// </summary>
        /// <param name="cKey"></param>
        /// <returns></returns>
        public ArchiveContent GetArchiveContent(string cKey)
        {
            // Columns come from GetArchiveWithColumns, so their order is the order used in the
            // comparison below.
            Archive archive = GetArchiveWithColumns(cKey);
            ArchiveColumnData archiveColumnData = this.CustomArchiveAccessInstance.GetArchiveColumnData(cKey);

            // The stored column data must hold exactly one more column than the archive, at index
            // 0, with the rest matching the archive's columns by position. For archive columns [A,
            // B] the data must be [x, A, B]; any other count or name order raises
            // Archive.ColumnChanged.
            if (archive.Columns.Count != archiveColumnData.Columns.Count - 1)
            {
                throw new AppException("Archive.ColumnChanged");
            }
            for (int i = 0; i < archive.Columns.Count; i++)
            {
                // Offset by one to skip the leading data column: archive column i is compared with
                // data column i + 1.
                if (archive.Columns[i].ColumnName != archiveColumnData.Columns[i + 1].ColumnName)
                {
                    throw new AppException("Archive.ColumnChanged");
                }
            }

            // Only reached when the columns agree, so the content always pairs an archive with
            // data whose layout matches it.
            ArchiveContent archiveContent = new ArchiveContent();
            archiveContent.Archive = archive;
            archiveContent.ColumnData = archiveColumnData;

            return archiveContent;
        }

        public ArchiveColumnData GetArchiveColumnData(string cKey, ArchiveItemCollection items, System.Collections.ArrayList columnNames)
        {
            return this.CustomArchiveAccessInstance.GetArchiveColumnData(cKey, items, columnNames);
        }

        /// <summary>
        /// 保存档案
        /// </summary>
        /// <param name="xmlArchive"></param>
        public void SaveArchive(string xmlArchive)
        {
            // Every archive field, including Source, starts from the XML sent by the caller.
            Archive archive = new Archive();
            archive.ReadXml(xmlArchive);
            //确保来源的正确性
            if (CustomArchiveAccessInstance.ContainArchive(archive.Key))
            {
                Archive temp = CustomArchiveAccessInstance.GetArchive(archive.Key);
                if (temp.Source == BGEnum.SourceEnum.CustomArchive)
                    archive.Source = BGEnum.SourceEnum.CustomArchive;
            }
            CustomArchiveRulesInstance.SaveArchive(archive);
        }

        /// <summary>
        /// 根据Key删除档案
        /// </summary>
        /// <param name="cKey"></param>
        public void DeleteArchive(string cKey)
        {
            CustomArchiveRulesInstance.DeleteArchive(cKey);
        }


        /// <summary>
        /// 保存档案内容
        /// </summary>
        /// <param name="XmlArchiveContent"></param>
        public void SaveArchiveContent(string XmlArchiveContent)
        {
            ArchiveContent objArchiveContent = new ArchiveContent();
            objArchiveContent.ReadXml(XmlArchiveContent);
            // The whole archive content is read from one XML string and saved in a single rules
            // call.
            CustomArchiveRulesInstance.SaveArchiveContent(objArchiveContent);
        }

        public void DeleteArchiveItems(string cKey, string xmlArchiveItems)
        {
            ArchiveItemCollection items = new ArchiveItemCollection();
            // The items to delete are read from XML and removed from the archive named by cKey.
            items.ReadXml(xmlArchiveItems);
            CustomArchiveRulesInstance.DeleteArchiveItems(cKey, items);
        }

        public void ImportU8Archive(string xmlArchive)
        {

        }

        public ArchiveItemCollection GetArchiveItems(string cKey, ArchiveItemCollection items)
        {
            return CustomArchiveAccessInstance.GetArchiveItems(cKey, items);
        }

        /// <summary>
        /// 获取档案内容
        /// </summary>
        /// <param name="cKey">档案编码</param>
        /// <returns></returns>
        public ArchiveItemCollection GetArchiveItems(string cKey)
        {
            return CustomArchiveAccessInstance.GetArchiveItems(cKey);
        }
    }
}
