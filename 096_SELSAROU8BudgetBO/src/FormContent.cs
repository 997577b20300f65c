/*
 * Holds a budget form's definition and converts it to and from one XML document. The definition
 * covers the Form header, items, targets, item-target pairs, caliber archive contents and a table
 * of deleted caliber combinations. GetXmlDoc takes Form.GetXml as the root and adds a Constitute
 * element with an ItemGroup/ItemDetail/TargetDetail tree built from ItemTargets. It then adds
 * ArchiveContents holding a DelCombinations table, and calls the SetOtherXmlData hook last.
 * ReadXml reverses this, replaces every collection, and calls ReadOrtherXmlData last.
 * GetConstituteXml returns a copy stripped of names, column details and most header attributes.
 */
using System;
using System.Xml;
using System.Collections;
using System.Data;
using SELSARO.U8.Budget.SystemFramework;
using System.Collections.Generic;

namespace SELSARO.U8.Budget.BO
{
	public class FormContent : IXmlSerialization
	{
        private Form form;
        private ItemCollection items;
        private TargetCollection targets;
        private ItemTargetCollection itemTargets;
        private ArchiveContentCollection caliberContents;
        /// <summary>
        /// Columns are the caliber archive keys in CaliberContents order, preceded by an "Organ"
        /// column when the form's IsMakingDutyOrganSame is set; each row is one combination of
        /// codes.
        /// </summary>
        private DataTable delCaliberCombinations;

        public Form BgForm
		{
			get { return form; }
			set { form = value; }
        }
        public ItemCollection Items
        {
            get { return items; }
            set { items = value; }
        }
        public TargetCollection Targets
        {
            get { return targets; }
            set { targets = value; }
        }
        public ArrayList ItemGroups
        {
            get {
                // Rebuilt on every read as the distinct ItemGroup values of ItemTargets in
                // first-seen order, so pairs in groups G1, G2, G1 give [G1, G2]. Hashtable rejects
                // a null key, so a pair with a null ItemGroup throws here.
                Hashtable hashItemTargetGroup = new Hashtable();
                ArrayList myGroups = new ArrayList();
                foreach ( ItemTarget objItem in ItemTargets )
                {
                    if ( !hashItemTargetGroup.ContainsKey(objItem.ItemGroup) )
                    {
                        hashItemTargetGroup.Add(objItem.ItemGroup, true);
                        myGroups.Add(objItem.ItemGroup);
                    }
                }
                return myGroups;
            }
        }  
        public ItemTargetCollection ItemTargets       
		{
			get { return itemTargets; }
			set { itemTargets = value; }
        }
        public ArchiveContentCollection CaliberContents
        {
            get { return caliberContents; }
            set { caliberContents = value; }
        }
        public DataTable DelCaliberCombinations
        {
            get { return delCaliberCombinations; }
            set { delCaliberCombinations = value; }
        }

        /// <summary>
        /// GetXmlDoc calls this last, after the Constitute tree is complete, so an override can
        /// append elements to the document root; the base version adds nothing.
        /// </summary>
        protected virtual void SetOtherXmlData(XmlDocument doc)
        { }
        
        // 去除表头部分不需要的表头信息
        private void RemoveUnNeededFormHeadInfo(XmlNode formNode)
        {
            // Compared with the exact text "true", so the attribute must be present and lower-case
            // for the shift below to happen.
            if (formNode.Attributes["IsMakingDutyOrganSame"].Value == "true")
            {
                //结果表组织单位口径与被参照表的组织单位口径组成集合
                ArrayList arrTargetOrgan = new ArrayList();
                // Shifts the caliber keys down one place and blanks the last: "A", "B", "C" in
                // cCaliberKey1..3 become "B", "C" and "". All three attributes must exist.
                for (int nIndex = 2; nIndex <= 3; nIndex++)
                {
                    arrTargetOrgan.Add(formNode.Attributes["cCaliberKey"+nIndex.ToString()].Value);
                }
                arrTargetOrgan.Add("");
                
                for (int nIndex = 1; nIndex <= 3; nIndex++)
                {
                    formNode.Attributes["cCaliberKey"+nIndex.ToString()].Value = arrTargetOrgan[nIndex-1].ToString();
                }
            }

            ArrayList arrRemoveAttr = new ArrayList();
            // Attributes to drop are gathered first and removed in a second loop, because removing
            // from the collection while enumerating it would change it mid-iteration.
            foreach (XmlAttribute attr in formNode.Attributes)
            {
                if (attr.Name == "Code" || attr.Name == "cCaliberKey1" || attr.Name == "cCaliberKey2" || attr.Name == "cCaliberKey3")
                {
                    // 兼容V5.1和V8所以此处没有删除
                }
                else
                {
                    arrRemoveAttr.Add(attr);
                }
            }
            
            foreach (XmlAttribute attr in arrRemoveAttr)
            {
                formNode.Attributes.Remove(attr);
            }
        }

        // 去除预算指标与审核指标定义不需要的表头信息
        private void RemoveUnNeededItemTargetInfo(XmlNode constituteNode)
        {
            // Works on the tree built by GetXmlDoc. Each ItemDetail loses its Name, each
            // TargetDetail loses Name and ShowName, and IsInput is kept as an element but emptied.
            XmlNodeList objItemGroups = constituteNode.SelectNodes("ItemGroup/ItemDetail");
            foreach (XmlNode objItem in objItemGroups)
            {
                objItem.Attributes.Remove(objItem.Attributes["Name"]);//去除科目名称属性
                
                XmlNodeList objTargets = objItem.SelectNodes("TargetDetail");
                foreach (XmlNode objTarget in objTargets)
                {
                    objTarget.Attributes.Remove(objTarget.Attributes["Name"]);//去除指标名称属性
                    objTarget.Attributes.Remove(objTarget.Attributes["ShowName"]);//去除指标显示名称属性
                    objTarget.SelectSingleNode("IsInput").InnerText = "";//将是否输入属性值清空
                }
            }
        }

        // 去除口径组合表头不需要的表头信息
        private void RemoveUnNeededArchiveInfo(XmlNode arcsNode)
        {
            // Only ArchiveContent children are visited, so the DelCombinations element beside them
            // is kept unchanged.
            XmlNodeList arcNodes = arcsNode.SelectNodes("ArchiveContent");
            foreach (XmlNode arcNode in arcNodes)
            {
                //去除口径类型属性
                XmlNode archiveNode = arcNode.SelectSingleNode("Archive");
                archiveNode.Attributes.Remove(archiveNode.Attributes["Source"]);
                archiveNode.Attributes.Remove(archiveNode.Attributes["TimeStamp"]);

                XmlNodeList colNodes = archiveNode.SelectNodes("Columns/Column");
                foreach (XmlNode colNode in colNodes)
                {
                    //去除口径列数据类型、长度、小数位节点
                    
                    ArrayList removeNodes = new ArrayList();
                    // Children to remove are collected first and then removed, so ChildNodes is
                    // not altered while being walked; only ColumnName survives under each Column.
                    foreach (XmlNode node in colNode.ChildNodes)
                    {
                        if (node.Name != "ColumnName")
                        {
                            removeNodes.Add(node);
                        }
                    }
                    foreach (XmlNode node in removeNodes)
                    {
                        colNode.RemoveChild(node);
                    }
                }
                //去除列信息
                XmlNode columnDataNode = arcNode.SelectSingleNode("ColumnData");
                // The ColumnData child must exist, since it is removed unconditionally.
                arcNode.RemoveChild(columnDataNode);
            }
        }

        //取得结构Xml
        public string GetConstituteXml()
        {
            // Built without cell notes and from a new document on each call, so stripping it
            // leaves the object's own state untouched.
            XmlDocument doc = GetXmlDoc(false);
            XmlNode formNode = doc.DocumentElement;
            // 去除表头部分不需要的表头信息
            RemoveUnNeededFormHeadInfo(formNode);

            XmlNode constituteNode = formNode.SelectSingleNode("Constitute");
            // 去除预算指标与审核指标定义不需要的表头信息
            RemoveUnNeededItemTargetInfo(constituteNode);

            // 去除口径组合表头不需要的表头信息
            RemoveUnNeededArchiveInfo(constituteNode.SelectSingleNode("ArchiveContents"));
            return doc.InnerXml;
        }

        //取得Xml
        public XmlDocument GetXmlDoc(bool bNeedCellNote)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(form.GetXml());//加入账表属性节点
            
            XmlElement elmConstitute = doc.CreateElement("Constitute");
            doc.DocumentElement.AppendChild(elmConstitute);

            Hashtable hashItemGroupNodes = new Hashtable();
            Hashtable hashItemDetailNodes = new Hashtable();
            // The two hashtables make each group name and each item code produce one element.
            // Pairs (G1, I1, T1), (G1, I1, T2), (G2, I2, T1) give G1 with I1 holding T1 and T2,
            // and G2 with I2 holding T1. An item code seen again under another group stays under
            // the group of its first pair. Every pair adds its own TargetDetail.
            foreach (ItemTarget it in itemTargets )
            {
                //ItemGroup
                XmlElement elmItemGroup = null;
                if (hashItemGroupNodes.ContainsKey(it.ItemGroup))
                {
                    elmItemGroup = (XmlElement)hashItemGroupNodes[it.ItemGroup];
                }
                else
                {
                    elmItemGroup = doc.CreateElement("ItemGroup");
                    elmConstitute.AppendChild(elmItemGroup);
                    elmItemGroup.SetAttribute("Name", it.ItemGroup);
                    hashItemGroupNodes.Add(it.ItemGroup, elmItemGroup);
                }

                //ItemDetail
                XmlElement elmItemDetail = null;
                if (hashItemDetailNodes.ContainsKey(it.ItemCode))
                {
                    elmItemDetail = (XmlElement)hashItemDetailNodes[it.ItemCode];
                }
                else
                {
                    elmItemDetail = doc.CreateElement("ItemDetail");
                    hashItemDetailNodes.Add(it.ItemCode, elmItemDetail);

                    elmItemDetail.SetAttribute("Code", it.ItemCode);
                    // A code missing from Items, or from Targets below, gets an empty Name rather
                    // than failing.
                    if (this.Items.Contains(it.ItemCode))
                    {
                        elmItemDetail.SetAttribute("Name", this.Items[it.ItemCode].ItemName);
                    }
                    else
                    {
                        elmItemDetail.SetAttribute("Name", "");
                    }

                    elmItemGroup.AppendChild(elmItemDetail);
                }

                //TargetDetail
                XmlElement elmTarget = doc.CreateElement("TargetDetail");
                elmItemDetail.AppendChild(elmTarget);
                elmTarget.SetAttribute("Code", it.TargetCode);
                if (Targets.Contains(it.TargetCode))
                {
                    elmTarget.SetAttribute("Name", Targets[it.TargetCode].Name);
                }
                else
                {
                    elmTarget.SetAttribute("Name", "");
                }

                elmTarget.SetAttribute("ShowName", it.TargetShowName);

                //PeriodType
                XmlElement elmPt = doc.CreateElement("PeriodType");
                elmTarget.AppendChild(elmPt);
                // The period type is written as its integer value, and IsInput as lower-case
                // "true" or "false", which Convert.ToBoolean in ReadXml accepts.
                elmPt.InnerText = Convert.ToInt32(it.PeriodType).ToString();
                //IsInput
                XmlElement elmInput = doc.CreateElement("IsInput");
                elmTarget.AppendChild(elmInput);
                elmInput.InnerText = it.IsInputPoint.ToString().ToLower();
            }
            // Runs after the loop, because it attaches notes to the ItemDetail elements that the
            // loop registered in hashItemDetailNodes.
            if (bNeedCellNote)
            {
                SetItemTargetGroupNote(hashItemDetailNodes);
            }
            //ArchiveContent
            XmlElement elmCalibers = doc.CreateElement("ArchiveContents");
            elmConstitute.AppendChild(elmCalibers);
            foreach (ArchiveContent content in CaliberContents)
            {
                // Each += reparses the accumulated inner XML and rebuilds all children, so every
                // content.GetXml must return a well-formed fragment.
                elmCalibers.InnerXml += content.GetXml();  //在节点集合中加入指定杨口径节点xml,下边为处理这些口径
            }
            
            //Combinations
            XmlElement elmCombinations = doc.CreateElement("DelCombinations");
            // Appended after the InnerXml loop, because an assignment to InnerXml replaces all
            // children and would detach a DelCombinations element added earlier.
            elmCalibers.AppendChild(elmCombinations);

            int nBeginIndex = 0;
            // With IsMakingDutyOrganSame set, the first table column, the "Organ" column that
            // ReadXml adds, is left out of each row: columns Organ, K1, K2 produce Items for K1
            // and K2 only.
            if (BgForm.IsMakingDutyOrganSame)
            {
                nBeginIndex = 1;
            }
            int nColumnCount = DelCaliberCombinations.Columns.Count;
            foreach (DataRow row in DelCaliberCombinations.Rows)
            {
                XmlElement elmRow = doc.CreateElement("Row");
                elmCombinations.AppendChild(elmRow);
                
                for (int j = nBeginIndex; j < nColumnCount; j++)
                {
                    DataColumn col = DelCaliberCombinations.Columns[j];
                    XmlElement elmItem = doc.CreateElement("Item");
                    elmRow.AppendChild(elmItem);
                    elmItem.SetAttribute("Key", col.ColumnName);
                    // A DBNull cell is written as an empty Code, since its ToString is empty.
                    elmItem.SetAttribute("Code", row[col].ToString());
                }
            }
            
            SetOtherXmlData(doc);
            return doc;
        }

        public string GetXml(bool bNeedCellNote)
        {
            return GetXmlDoc(bNeedCellNote).InnerXml;
        }

        public string GetXml()
        {
            // The parameterless form includes cell notes; within this class only GetConstituteXml
            // asks for the document without them.
            return GetXml(true);
        }
        
        private void SetItemTargetGroupNote(Hashtable hashItemDetailNodes)
        {
            // For each item code, a small <Item> document collects one TargetGroup element per
            // group, with PeriodType as an integer and IsInput in lower case. Its serialized text
            // becomes the CellNote attribute of that item's ItemDetail.
            ItemTargetGroupCollection itemTargetGroups = ItemTargets.ItemTargetGroups;

            Hashtable hashItemNote = new Hashtable();
            foreach (ItemTargetGroup g in itemTargetGroups)
            {
                XmlDocument noteNode = null;
                if (hashItemNote.ContainsKey(g.ItemCode))
                {
                    noteNode = (XmlDocument)hashItemNote[g.ItemCode];
                }
                else
                {
                    noteNode = new XmlDocument();
                    noteNode.LoadXml("<Item/>");
                    hashItemNote.Add(g.ItemCode, noteNode);
                }

                XmlElement elmTargetGroup = noteNode.CreateElement("TargetGroup");
                noteNode.DocumentElement.AppendChild(elmTargetGroup);

                elmTargetGroup.SetAttribute("Code", g.TargetGroup);

                //PeriodType
                XmlElement elmPt = noteNode.CreateElement("PeriodType");
                elmTargetGroup.AppendChild(elmPt);
                elmPt.InnerText = Convert.ToInt32(g.PeriodType).ToString();
                //IsInput
                XmlElement elmInput = noteNode.CreateElement("IsInput");
                elmTargetGroup.AppendChild(elmInput);
                elmInput.InnerText = g.IsInput.ToString().ToLower();
            }
            foreach (string code in hashItemNote.Keys)
            {
                // Every item code in the groups must have an ItemDetail element from GetXmlDoc;
                // otherwise the lookup returns null and SetAttribute throws.
                XmlElement elmItemDetail = (XmlElement)hashItemDetailNodes[code];
                XmlDocument noteNode = (XmlDocument)hashItemNote[code];
                elmItemDetail.SetAttribute("CellNote", noteNode.InnerXml);
            }
        }

        public void ReadXml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            // No resolver is set, so external resources named in the input are not fetched.
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            ReadXml(doc.DocumentElement);
        }
        
        protected virtual void ReadOrtherXmlData(XmlNode formNode)
        {
        }

        public void ReadXml(XmlNode formNode)
        {
            // Every collection is replaced by a new one, so a read never merges with earlier
            // state; Form reads its own header from the same node.
            form = new Form();
            form.ReadXml(formNode);
            items = new ItemCollection();
            targets = new TargetCollection();
            itemTargets = new ItemTargetCollection();

            XmlNodeList itdNodes = formNode.SelectNodes("Constitute/ItemGroup/ItemDetail");
            foreach (XmlNode itemDetailNode in itdNodes)
            {
                // Name attributes on ItemGroup, ItemDetail and TargetDetail are required, as are
                // ShowName and a boolean IsInput. XML stripped by GetConstituteXml therefore
                // cannot be read back here, and CellNote attributes are not read.
                string groupName = itemDetailNode.ParentNode.Attributes["Name"].Value;
                Item item = new Item();
                item.ItemCode = itemDetailNode.Attributes["Code"].Value;
                item.ItemName = itemDetailNode.Attributes["Name"].Value;
                items.Add(item);

                XmlNodeList targetNodes = itemDetailNode.SelectNodes("TargetDetail");
                foreach (XmlNode targetNode in targetNodes)
                {
                    string targetCode = targetNode.Attributes["Code"].Value;
                    // A target shared by several items is created once, from the first
                    // TargetDetail with that code.
                    if (!targets.Contains(targetCode))
                    {
                        BudgetTarget target = new BudgetTarget();
                        target.Code = targetCode;
                        target.Name = targetNode.Attributes["Name"].Value;
                        targets.Add(target);
                    }
                    ItemTarget itemTarget = new ItemTarget();
                    itemTarget.ItemCode = item.ItemCode;
                    itemTarget.ItemGroup = groupName;
                    itemTarget.TargetCode = targetCode;
                    itemTarget.TargetShowName = targetNode.Attributes["ShowName"].Value;
                    bool isInputPoint = Convert.ToBoolean(targetNode.SelectSingleNode("IsInput").InnerText);
                    BGEnum.PeriodType periodType = BGEnum.ToPeriodType(targetNode.SelectSingleNode("PeriodType").InnerText);
                    itemTarget.IsInputPoint = isInputPoint;
                    itemTarget.PeriodType = periodType;
                    ItemTargets.Add(itemTarget);
                }
            }

            caliberContents = new ArchiveContentCollection();
            XmlNodeList acNodes = formNode.SelectNodes("Constitute/ArchiveContents/ArchiveContent");
            foreach (XmlNode acNode in acNodes)
            {
                ArchiveContent content = new ArchiveContent();
                content.ReadXml(acNode);
                caliberContents.Add(content);
            }

            XmlNodeList combNodes =
                formNode.SelectNodes("Constitute/ArchiveContents/DelCombinations/Row");
            // Columns are laid out as GetXmlDoc expects them: "Organ" first when
            // IsMakingDutyOrganSame is set, then one column per caliber archive key.
            delCaliberCombinations = new DataTable();
            int startColIndex = 0;
            if (form.IsMakingDutyOrganSame)
            {
                delCaliberCombinations.Columns.Add("Organ");
                startColIndex = 1;
            }
            foreach (object objContent in caliberContents)
            {
                ArchiveContent content = (ArchiveContent)objContent;
                delCaliberCombinations.Columns.Add(content.Archive.Key);
            }
            if (combNodes.Count > 0)
            {

                // Only the first row is checked. It must have exactly one Item per caliber column,
                // excluding Organ, and each Key must name a column: with calibers K1 and K2, a
                // first row with keys K1 and K2 passes and one with only K1 throws AppException.
                XmlNodeList combItemKeyAttrs = combNodes[0].SelectNodes("Item/@Key");
                if (combItemKeyAttrs.Count != delCaliberCombinations.Columns.Count - startColIndex)
                {
                    throw new AppException("口径组合与口径类型不相符!", 0);
                }
                foreach (XmlNode keyAttr in combItemKeyAttrs)
                {
                    if (!delCaliberCombinations.Columns.Contains(keyAttr.Value))
                    {
                        throw new AppException("口径组合与口径类型不相符!", 0);
                    }
                }
                foreach (XmlNode rowNode in combNodes)
                {
                    DataRow row = delCaliberCombinations.NewRow();
                    // Later rows are not validated, and a Key that names no column makes the
                    // DataRow indexer throw.
                    for (int i = 0; i < rowNode.ChildNodes.Count; i++)
                    {
                        string key = rowNode.ChildNodes[i].Attributes["Key"].Value;
                        row[key] = rowNode.ChildNodes[i].Attributes["Code"].Value;
                    }
                    delCaliberCombinations.Rows.Add(row);
                }
            }
            // Called after all base data is loaded, mirroring the place of SetOtherXmlData in
            // GetXmlDoc.
            ReadOrtherXmlData(formNode);
        }
	}
}
