// Part 098 (SELSARO.U8.Budget.Rules): the converter between budget data and the calculation tree,
// missing from the part; written from its callers (Calculator, CalcItem, the making and regulate rules)
// and compiled into that assembly.
using System;
using System.Collections;
using System.Data;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.BO.MakingData;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Rules.Calc
{
    /// <summary>
    /// 预算数据与计算树的转换：每行数据沿版本、项目各级、指标组、口径、指标组尾、指标、期间的路径
    /// (与 ParmConvert 取数的路径相同)挂到树上，算完再按同样的路径读回
    /// </summary>
    public class DataConvert
    {
        /// <summary>
        /// Moves budget values between flat rows and a calculation tree whose levels come from
        /// ParmConvert.GetParms: version, item grades, target group, calibers, group end, target,
        /// then period leaves. Loading walks each row's path, creating missing nodes, and stores
        /// slot 0 (or slots 0 and 1, before and after, for regulate bills) on period nodes;
        /// unloading collects target nodes and rebuilds rows or bills from each target's ancestor
        /// path. The conversion tool supplies caliber order and group rules, and the period bounds
        /// set by the loading entry points are copied into each target node created afterwards.
        /// </summary>
        private readonly ConvertBase mConvTool;
        /// <summary>
        /// Built lazily by GetParmConvert on first use and then kept, so every path in one
        /// converter comes from the same ParmConvert.
        /// </summary>
        private ParmConvert mParmConvert;
        /// <summary>
        /// Set by each loading entry point and read only by NewNode when it creates a target node;
        /// targets made later through AddCalcTreeNode take whatever bounds the last entry point
        /// left.
        /// </summary>
        private int mBeginPeriod;
        private int mEndPeriod;

        /// <summary>
        /// 新加指标组节点时的数据权限参数；有 CalcNodeAdd_Event 时逐个节点回调
        /// </summary>
        public DataAuthMethodEventArgs DataAuthMethodEventArgs;
        /// <summary>
        /// Raised from OnCalcNodeAdd, and only when DataAuthMethodEventArgs is a
        /// CalcNodeDataAuthArgs.
        /// </summary>
        public event BudgetDataAuthCallBackEventHandle CalcNodeAdd_Event;

        /// <summary>
        /// convTool 为 null 时只能用取键的方法
        /// </summary>
        public DataConvert(ConvertBase convTool)
        {
            mConvTool = convTool;
        }

        #region 键
        /// <summary>
        /// 项目'指标'口径类型1'口径1'...(不含期间)
        /// </summary>
        public string GetKey(DataRow row)
        {
            return GetCaliberKey(row, false);
        }

        /// <summary>
        /// 行的项目、指标与口径键；constituteColumns 为构成表的列名(ItemCode ...)，否则为数据表的列名(cItemCode ...)
        /// </summary>
        public string GetCaliberKey(DataRow row, bool constituteColumns)
        {
            // Example: a data row with cItemCode 01, cTargetCode T1, cCaliberKey1 dept,
            // cCaliberCode1 D1 and the rest DBNull gives "01'T1'dept'D1''''", since
            // Convert.ToString turns DBNull into an empty string, so empty and null calibers key
            // alike.
            string p = constituteColumns ? "" : "c";
            return MakeKey(Convert.ToString(row[p + "ItemCode"]), Convert.ToString(row[p + "TargetCode"]),
                Convert.ToString(row[p + "CaliberKey1"]), Convert.ToString(row[p + "CaliberCode1"]),
                Convert.ToString(row[p + "CaliberKey2"]), Convert.ToString(row[p + "CaliberCode2"]),
                Convert.ToString(row[p + "CaliberKey3"]), Convert.ToString(row[p + "CaliberCode3"]));
        }

        public string GetRegulatebillsKeyForNotPeriod(Regulatebills bill)
        {
            return MakeKey(bill.ItemCode, bill.TargetCode, bill.CaliberKey1, bill.CaliberCode1,
                bill.CaliberKey2, bill.CaliberCode2, bill.CaliberKey3, bill.CaliberCode3);
        }

        public string GetFormCoordinateConstituteKey(FormCoordinateConstitute form)
        {
            string[] calibers = new string[6] { "", "", "", "", "", "" };
            // Only the first three calibers count; slots of absent calibers stay empty, so a form
            // with one caliber keys like a data row with two blank pairs.
            for (int i = 0; i < form.Calibers.Count && i < 3; i++)
            {
                calibers[i * 2] = form.Calibers[i].CaliberKey;
                calibers[i * 2 + 1] = form.Calibers[i].CaliberCode;
            }
            return MakeKey(form.ItemCode, form.TargetCode, calibers[0], calibers[1], calibers[2], calibers[3], calibers[4], calibers[5]);
        }

        private static string MakeKey(string itemCode, string targetCode, string key1, string code1, string key2, string code2, string key3, string code3)
        {
            // Always eight parts joined by seven apostrophes, in the same order for rows, bills
            // and form coordinates, so their keys compare equal.
            return itemCode + "'" + targetCode + "'" + key1 + "'" + code1 + "'" + key2 + "'" + code2 + "'" + key3 + "'" + code3;
        }
        #endregion

        /// <summary>
        /// 把 source 中 target 还没有的行(同项目、指标、口径)并入 target
        /// </summary>
        public void MergerBudgetData(BudgetData target, BudgetData source)
        {
            // A null on either side leaves target unchanged.
            if (target == null || source == null)
                return;
            Hashtable keys = new Hashtable();
            foreach (DataRow row in target.BG_FormBGDatas.Rows)
            {
                // Deleted rows are skipped before GetKey because reading a deleted row's values
                // throws.
                if (row.RowState != DataRowState.Deleted)
                    keys[GetKey(row)] = row;
            }
            foreach (DataRow row in source.BG_FormBGDatas.Rows)
            {
                // The short-circuit keeps GetKey away from deleted source rows.
                if (row.RowState == DataRowState.Deleted || keys.Contains(GetKey(row)))
                    continue;
                DataRow newRow = target.BG_FormBGDatas.NewRow();
                foreach (DataColumn col in target.BG_FormBGDatas.Columns)
                {
                    // Only columns present in both tables are copied; target-only columns keep
                    // their defaults.
                    if (row.Table.Columns.Contains(col.ColumnName))
                        newRow[col] = row[col.ColumnName];
                }
                target.BG_FormBGDatas.Rows.Add(newRow);
                // Recording the new key means a second source row with the same key is not added
                // again: the first one wins.
                keys[GetKey(row)] = newRow;
            }
        }

        /// <summary>
        /// 已存数据中调整单还没有的期间值(同项目、指标、口径、期间)作为不变的行(调整前后相同)并入调整单
        /// </summary>
        public void MergerBudgetData(RegulatebillsCollection target, BudgetData source)
        {
            if (target == null || source == null)
                return;
            Hashtable keys = new Hashtable();
            foreach (Regulatebills bill in target)
                keys[GetRegulatebillsKeyForNotPeriod(bill) + "'" + bill.Period] = bill;
            foreach (DataRow row in source.BG_FormBGDatas.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                BGEnum.PeriodType type = (BGEnum.PeriodType)Convert.ToInt16(row["iPeriodType"]);
                // Example: a seasonal row loops periods 1 to 4 and reads fPeriod1, fPeriod4,
                // fPeriod7 and fPeriod10; a period already on a bill or with a NULL cell is left
                // alone.
                for (int period = 1; period <= GetPeriodCount(type); period++)
                {
                    string key = GetKey(row) + "'" + period;
                    object value = row[GetPeriodColumn(type, period)];
                    if (keys.Contains(key) || value == DBNull.Value)
                        continue;
                    Regulatebills bill = new Regulatebills();
                    bill.RBId = Guid.NewGuid().ToString();
                    bill.ItemCode = Convert.ToString(row["cItemCode"]);
                    bill.TargetCode = Convert.ToString(row["cTargetCode"]);
                    bill.CaliberKey1 = Convert.ToString(row["cCaliberKey1"]); bill.CaliberCode1 = Convert.ToString(row["cCaliberCode1"]);
                    bill.CaliberKey2 = Convert.ToString(row["cCaliberKey2"]); bill.CaliberCode2 = Convert.ToString(row["cCaliberCode2"]);
                    bill.CaliberKey3 = Convert.ToString(row["cCaliberKey3"]); bill.CaliberCode3 = Convert.ToString(row["cCaliberCode3"]);
                    bill.PeriodType = (int)type;
                    bill.Period = period;
                    bill.DOldValue = Convert.ToDecimal(value);
                    // Old and new values are equal, so the added bill carries no change, for
                    // instance 100 before and 100 after.
                    bill.DNewValue = bill.DOldValue;
                    target.Add(bill);
                    keys[key] = bill;
                }
            }
        }

        /// <summary>
        /// 把 source 的行按键(项目、指标、口径)盖到 target 上：同键的行取 source 的各列，没有的行加入
        /// </summary>
        public void OverlayBudgetData(DataTable target, DataTable source)
        {
            // Unlike the merges, matching rows here are overwritten, not skipped.
            Hashtable keys = new Hashtable();
            foreach (DataRow row in target.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                    keys[GetKey(row)] = row;
            }
            foreach (DataRow row in source.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                DataRow to = (DataRow)keys[GetKey(row)];
                if (to == null)
                {
                    // An unmatched source row becomes a new target row, added before its values
                    // are copied, and its key is recorded so a later source row with the same key
                    // overwrites it instead of adding another.
                    to = target.NewRow();
                    target.Rows.Add(to);
                    keys[GetKey(row)] = to;
                }
                foreach (DataColumn col in source.Columns)
                {
                    // Columns missing from target or read-only there are skipped; every other
                    // same-named column, key columns included, takes the source value.
                    if (target.Columns.Contains(col.ColumnName) && !target.Columns[col.ColumnName].ReadOnly)
                        to[col.ColumnName] = row[col];
                }
            }
        }

        #region 数据 → 计算树
        public CalcTree ConvertBudgetDataToCalcTree(BudgetData data)
        {
            return ConvertBudgetDataToCalcTree(data, 0, 0);
        }

        /// <summary>
        /// 指标节点只在 beginPeriod..endPeriod 内取值(0 为全年)
        /// </summary>
        public CalcTree ConvertBudgetDataToCalcTree(BudgetData data, int beginPeriod, int endPeriod)
        {
            // The bounds are stored before ConvertRows because NewNode copies them into each
            // target node it creates.
            mBeginPeriod = beginPeriod;
            mEndPeriod = endPeriod;
            return ConvertRows(data, false);
        }

        public CalcTree ConvertBudgetDataTextToCalcTree(BudgetDataText data)
        {
            mBeginPeriod = 0;
            mEndPeriod = 0;
            return ConvertRows(data, true);
        }

        private CalcTree ConvertRows(BudgetDataAntetype data, bool isText)
        {
            CalcTree tree = NewTree();
            // The typed foreach cast relies on the table creating BG_FormBGDatasRow rows.
            foreach (BudgetDataAntetype.BG_FormBGDatasRow row in data.BG_FormBGDatas.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                // The conversion tool learns this row's item, target group and caliber types
                // before the path is built, so NewNode can read GetCaliberOrder while it creates
                // group and caliber nodes.
                mConvTool.AddSourceCaliberOrder(row.cItemCode, BudgetTarget.GetTargetGroupCode(row.cTargetCode),
                    row.cCaliberKey1, row.cCaliberKey2, row.cCaliberKey3);
                TargetCalcNode target = GetTargetNode(row.cVersionCode, row.cItemCode, row.cTargetCode,
                    row.cCaliberKey1, row.cCaliberCode1, row.cCaliberKey2, row.cCaliberCode2, row.cCaliberKey3, row.cCaliberCode3,
                    row.iPeriodType, tree);
                // Keeping the source row lets ConvertCalcTreeToBudgetData copy its id and other
                // columns back; when two rows reach the same target, the later row is kept.
                target.OtherData = row;
                // The loop bound is the target's number of period children, 4 for a seasonal
                // target, set when GetTargetNode created the node.
                for (int period = 1; period <= target.CalcNodes.Count; period++)
                {
                    object value = row[GetPeriodColumn(target.PeriodType, period)];
                    CalcNode node = target.CalcNodes[period.ToString()];
                    // A NULL cell leaves the node's value untouched, so an earlier row on the same
                    // target keeps its value for that period.
                    if (value == DBNull.Value)
                        continue;
                    // Text and numeric data both go into slot 0.
                    if (isText)
                        node.TextValue[0] = Convert.ToString(value);
                    else
                        node.Value[0] = Convert.ToDecimal(value);
                }
            }
            return tree;
        }

        /// <summary>
        /// 调整单各行：0 号值为调整前、1 号值为调整后
        /// </summary>
        public CalcTree ConvertRegulateBillsToCalcTree(string versionCode, RegulatebillsCollection bills)
        {
            mBeginPeriod = 0;
            mEndPeriod = 0;
            // Bounds are reset so that targets created for bills cover the whole year.
            CalcTree tree = NewTree();
            foreach (Regulatebills bill in bills)
            {
                mConvTool.AddSourceCaliberOrder(bill.ItemCode, BudgetTarget.GetTargetGroupCode(bill.TargetCode),
                    bill.CaliberKey1, bill.CaliberKey2, bill.CaliberKey3);
                // AddCalcTreeNode copies both arrays into the node; null text values become empty
                // strings first.
                AddCalcTreeNode(versionCode, bill.ItemCode, bill.TargetCode, bill.CaliberKey1, bill.CaliberCode1,
                    bill.CaliberKey2, bill.CaliberCode2, bill.CaliberKey3, bill.CaliberCode3, (short)bill.PeriodType, bill.Period,
                    new decimal[] { bill.DOldValue, bill.DNewValue }, new string[] { bill.SOldValue ?? "", bill.SNewValue ?? "" }, tree);
                // FindPeriodNode walks the same path again and now only finds what AddCalcTreeNode
                // created.
                CalcNode node = FindPeriodNode(versionCode, bill.ItemCode, bill.TargetCode, bill.CaliberKey1, bill.CaliberCode1,
                    bill.CaliberKey2, bill.CaliberCode2, bill.CaliberKey3, bill.CaliberCode3, (short)bill.PeriodType, bill.Period, tree);
                node.IsRegulate = true;
                // AddCalcTreeNode marked the node calculated; clearing the flag afterwards keeps
                // the bill's own periods out of ConvertCalcTreeToRegulateBillChilds until a later
                // AddCalcTreeNode marks them again.
                node.IsCalced = false;
                node.OtherData = bill;
            }
            return tree;
        }

        /// <summary>
        /// 计算出的一个期间值挂到树上(路径上没有的节点随之建立)
        /// </summary>
        public void AddCalcTreeNode(string versionCode, string itemCode, string targetCode,
            string caliberKey1, string caliberCode1, string caliberKey2, string caliberCode2, string caliberKey3, string caliberCode3,
            short periodType, int period, decimal[] values, string[] textValues, CalcTree tree)
        {
            // Missing nodes along the path, and the period leaf itself, are created on demand.
            CalcNode node = FindPeriodNode(versionCode, itemCode, targetCode, caliberKey1, caliberCode1, caliberKey2, caliberCode2,
                caliberKey3, caliberCode3, periodType, period, tree);
            // Arrays are cloned so later changes to the caller's array do not reach the node; a
            // null array leaves the node's values as they were.
            if (values != null)
                node.Value = (decimal[])values.Clone();
            if (textValues != null)
                node.TextValue = (string[])textValues.Clone();
            // Every value added this way counts as calculated, which is the flag
            // ConvertCalcTreeToRegulateBillChilds filters on.
            node.IsCalced = true;
        }

        private CalcNode FindPeriodNode(string versionCode, string itemCode, string targetCode,
            string caliberKey1, string caliberCode1, string caliberKey2, string caliberCode2, string caliberKey3, string caliberCode3,
            short periodType, int period, CalcTree tree)
        {
            TargetCalcNode target = GetTargetNode(versionCode, itemCode, targetCode, caliberKey1, caliberCode1, caliberKey2, caliberCode2,
                caliberKey3, caliberCode3, periodType, tree);
            // Period keys are the period number as text, "1" to "12" for months and "1" to "4" for
            // seasons.
            string key = period.ToString();
            if (!target.CalcNodes.Contains(key))
                target.CalcNodes.Add(NewPeriodNode(key, target));
            return target.CalcNodes[key];
        }

        private CalcTree NewTree()
        {
            CalcTree tree = new CalcTree();
            // The root level holds version nodes.
            tree.CalcNodes.NodeType = CalcNodeType.Version;
            return tree;
        }

        /// <summary>
        /// 沿取数路径找到(或建立)指标节点；新建的指标节点带上它周期类型的全部期间
        /// </summary>
        private TargetCalcNode GetTargetNode(string versionCode, string itemCode, string targetCode,
            string caliberKey1, string caliberCode1, string caliberKey2, string caliberCode2, string caliberKey3, string caliberCode3,
            short periodType, CalcTree tree)
        {
            BGEnum.PeriodType type = BGEnum.ToPeriodType(periodType);
            // Null version and caliber arguments become empty strings before the path is built.
            CalcParmCollection parms = GetParmConvert().GetParms(versionCode ?? "", itemCode, targetCode,
                caliberKey1 ?? "", caliberCode1 ?? "", caliberKey2 ?? "", caliberCode2 ?? "", caliberKey3 ?? "", caliberCode3 ?? "", type, 1);
            CalcNode parent = null;
            CalcNodeCollection nodes = tree.CalcNodes;
            foreach (CalcParm parm in parms)
            {
                // A period parm stops the walk; period leaves are made only for new targets below
                // or by FindPeriodNode.
                if (parm.NodeType == CalcNodeType.Period)
                    break;
                if (nodes.Count == 0)
                {
                    // the first child decides what the level holds (another item grade, a caliber, the group end)
                    nodes.NodeType = parm.NodeType;
                    nodes.CaliberKey = parm.CaliberKey;
                    nodes.PeriodType = parm.PeriodType;
                }
                // Existing nodes are reused, so rows sharing a path prefix share those nodes.
                if (!nodes.Contains(parm.Key))
                {
                    CalcNode node = NewNode(parm, itemCode, tree);
                    node.ParentNode = parent;
                    nodes.Add(node);
                    // A new target gets all its period leaves at once: 12 for month, 4 for season,
                    // 1 otherwise.
                    if (parm.NodeType == CalcNodeType.Target)
                    {
                        for (int i = 1; i <= GetPeriodCount(type); i++)
                            node.CalcNodes.Add(NewPeriodNode(i.ToString(), node));
                    }
                    // Only target group and group-end nodes go to the data-permission callback.
                    if (parm.NodeType == CalcNodeType.TargetGroup || parm.NodeType == CalcNodeType.TargetGroupEnd)
                        OnCalcNodeAdd(node);
                }
                // Descends into the node with this key, new or old; its children form the next
                // level.
                parent = nodes[parm.Key];
                nodes = parent.CalcNodes;
            }
            parms.Dispose();
            // The cast needs the last non-period parm to have been a target; when a period parm
            // comes first, parent stays null.
            return (TargetCalcNode)parent;
        }

        private CalcNode NewNode(CalcParm parm, string itemCode, CalcTree tree)
        {
            CalcNode node;
            switch (parm.NodeType)
            {
                case CalcNodeType.Version:
                    node = new VersionCalcNode();
                    break;
                case CalcNodeType.Item:
                    node = new ItemCalcNode();
                    break;
                case CalcNodeType.TargetGroup:
                    node = new TargetGroupNode();
                    ((TargetGroupNode)node).caliberOrder = mConvTool.GetCaliberOrder();
                    break;
                case CalcNodeType.Caliber:
                    node = new CaliberCalcNode();
                    ((CaliberCalcNode)node).CaliberKey = parm.CaliberKey;
                    ((CaliberCalcNode)node).caliberOrder = mConvTool.GetCaliberOrder();
                    break;
                case CalcNodeType.TargetGroupEnd:
                    node = new TargetGroupCalcNode();
                    ((TargetGroupCalcNode)node).TargetCalcRule = mConvTool.GetRuleGenerator().GenerateRule(itemCode, parm.Key);
                    break;
                // Target and any other node type become a target node carrying the period type,
                // the tree and the current period bounds.
                default:
                    TargetCalcNode target = new TargetCalcNode();
                    target.PeriodType = parm.PeriodType;
                    target.RootTree = tree;
                    target.BeginPeriod = mBeginPeriod;
                    target.EndPeriod = mEndPeriod;
                    node = target;
                    break;
            }
            node.Key = parm.Key;
            return node;
        }

        private static PeriodCalcNode NewPeriodNode(string key, CalcNode parent)
        {
            PeriodCalcNode node = new PeriodCalcNode();
            node.Key = key;
            // Period nodes are always leaves.
            node.IsEnd = true;
            node.ParentNode = parent;
            return node;
        }

        private void OnCalcNodeAdd(CalcNode node)
        {
            // Nothing happens without a subscriber or when the args are not CalcNodeDataAuthArgs;
            // otherwise the one shared args object is pointed at this node before each raise.
            if (CalcNodeAdd_Event == null || !(DataAuthMethodEventArgs is CalcNodeDataAuthArgs))
                return;
            ((CalcNodeDataAuthArgs)DataAuthMethodEventArgs).calcNode = node;
            CalcNodeAdd_Event(this, DataAuthMethodEventArgs);
        }

        private ParmConvert GetParmConvert()
        {
            // Created on first use from the conversion tool and reused afterwards.
            if (mParmConvert == null)
                mParmConvert = new ParmConvert(mConvTool);
            return mParmConvert;
        }
        #endregion

        #region 计算树 → 数据
        public BudgetData ConvertCalcTreeToBudgetData(CalcTree tree)
        {
            BudgetData data = new BudgetData();
            foreach (TargetCalcNode target in GetTargetNodes(tree))
            {
                BudgetDataAntetype.BG_FormBGDatasRow row = data.BG_FormBGDatas.NewBG_FormBGDatasRow();
                string[] path = GetPath(target);
                // Targets loaded by ConvertRows carry their source row; targets made by
                // AddCalcTreeNode or for bills carry none and are rebuilt from the tree path.
                DataRow source = target.OtherData as DataRow;
                if (source != null)
                {
                    // Every same-named column is copied, including the row id and the old period
                    // values, which the period loop then overwrites.
                    foreach (DataColumn col in data.BG_FormBGDatas.Columns)
                    {
                        if (source.Table.Columns.Contains(col.ColumnName))
                            row[col] = source[col.ColumnName];
                    }
                }
                else
                {
                    // A fresh id, a blank form code, row 0 and a non-dynamic flag mark a row the
                    // tree created itself.
                    row.cFBDId = Guid.NewGuid();
                    row.cFormCode = "";
                    row.iRowID = 0;
                    row.bDynamic = false;
                    row.cVersionCode = path[0];
                    row.cItemCode = path[1];
                    row.cTargetCode = target.Key;
                    row.cCaliberKey1 = path[2]; row.cCaliberCode1 = path[3];
                    row.cCaliberKey2 = path[4]; row.cCaliberCode2 = path[5];
                    row.cCaliberKey3 = path[6]; row.cCaliberCode3 = path[7];
                    row.iPeriodType = (short)target.PeriodType;
                }
                foreach (CalcNode period in target.CalcNodes)
                    row[GetPeriodColumn(target.PeriodType, Convert.ToInt32(period.Key))] = period.Value[0];
                data.BG_FormBGDatas.Rows.Add(row);
            }
            return data;
        }

        /// <summary>
        /// 计算出的期间值成为调整单行：0 号值为调整前、1 号值为调整后
        /// </summary>
        public RegulatebillsCollection ConvertCalcTreeToRegulateBillChilds(CalcTree tree)
        {
            RegulatebillsCollection bills = new RegulatebillsCollection();
            foreach (TargetCalcNode target in GetTargetNodes(tree))
            {
                string[] path = GetPath(target);
                foreach (CalcNode period in target.CalcNodes)
                {
                    // Only nodes marked calculated become bill rows; periods loaded from bills and
                    // not recalculated are left out.
                    if (!period.IsCalced)
                        continue;
                    Regulatebills bill = new Regulatebills();
                    bill.RBId = Guid.NewGuid().ToString();
                    bill.ItemCode = path[1];
                    bill.TargetCode = target.Key;
                    bill.CaliberKey1 = path[2]; bill.CaliberCode1 = path[3];
                    bill.CaliberKey2 = path[4]; bill.CaliberCode2 = path[5];
                    bill.CaliberKey3 = path[6]; bill.CaliberCode3 = path[7];
                    bill.PeriodType = (int)target.PeriodType;
                    bill.Period = Convert.ToInt32(period.Key);
                    bill.DOldValue = period.Value[0];
                    // Slot 1 is the after value; the version part of the path is not stored on
                    // bills.
                    bill.DNewValue = period.Value[1];
                    bills.Add(bill);
                }
            }
            return bills;
        }

        private static ArrayList GetTargetNodes(CalcTree tree)
        {
            ArrayList targets = new ArrayList();
            if (tree != null)
            {
                foreach (CalcNode node in tree.CalcNodes)
                    CollectTargets(node, targets);
            }
            return targets;
        }

        private static void CollectTargets(CalcNode node, ArrayList targets)
        {
            // Descent stops at the first target on each branch, so period leaves are never
            // visited; a null tree gives an empty list.
            if (node is TargetCalcNode)
            {
                targets.Add(node);
                return;
            }
            foreach (CalcNode child in node.CalcNodes)
                CollectTargets(child, targets);
        }

        /// <summary>
        /// 指标节点所在的路径：版本、项目(最末级)、三对口径类型与口径(每种口径取最末级)
        /// </summary>
        private string[] GetPath(TargetCalcNode target)
        {
            string versionCode = "", itemCode = "", groupCode = "";
            ArrayList keys = new ArrayList();
            Hashtable codes = new Hashtable();
            // Walking upward, the first item or caliber met is the lowest grade and higher grades
            // of the same kind are skipped, while a later version or group-end node overwrites the
            // one met before.
            for (CalcNode node = target.ParentNode; node != null; node = node.ParentNode)
            {
                if (node is VersionCalcNode) versionCode = node.Key;
                else if (node is ItemCalcNode && itemCode == "") itemCode = node.Key;
                else if (node is TargetGroupCalcNode) groupCode = node.Key;
                else if (node is CaliberCalcNode)
                {
                    string key = ((CaliberCalcNode)node).CaliberKey;
                    if (!codes.Contains(key))
                    {
                        // Inserting at the front turns the upward walk into top-down order;
                        // ancestors (nearest first) group end G, caliber proj/P1, caliber
                        // dept/D101, caliber dept/D1, item 0101, item 01, version V1 give keys
                        // [dept, proj] and, with no source order, path [V1, 0101, dept, D101,
                        // proj, P1, "", ""].
                        keys.Insert(0, key);
                        codes[key] = node.Key;
                    }
                }
            }
            ArrayList order = mConvTool == null ? null : mConvTool.GetSourceCaliberList(itemCode, groupCode);
            // The conversion tool's source caliber list replaces the tree order only when it holds
            // the same number of caliber types; a listed type absent from the path gets an empty
            // code.
            if (order != null && order.Count == keys.Count)
                keys = order;
            string[] path = new string[8] { versionCode, itemCode, "", "", "", "", "", "" };
            // At most three caliber pairs fit the eight-slot path; any further pair is dropped.
            for (int i = 0; i < keys.Count && i < 3; i++)
            {
                path[2 + i * 2] = (string)keys[i];
                path[3 + i * 2] = Convert.ToString(codes[keys[i]]);
            }
            return path;
        }
        #endregion

        /// <summary>
        /// 季度数据存在 fPeriod1、4、7、10，年度与周期无关的数据存在 fPeriod1
        /// </summary>
        private static string GetPeriodColumn(BGEnum.PeriodType type, int period)
        {
            switch (type)
            {
                case BGEnum.PeriodType.Season:
                    // A season period p maps to fPeriod(3p-2), so 2 gives fPeriod4; a period above
                    // 4 names a column the table lacks, such as fPeriod13 for 5.
                    return "fPeriod" + (period * 3 - 2);
                case BGEnum.PeriodType.Month:
                    return "fPeriod" + period;
                default:
                    return "fPeriod1";
            }
        }

        /// <summary>
        /// This count sizes a new target's period leaves and bounds the per-period loop in the bill
        /// merge.
        /// </summary>
        private static int GetPeriodCount(BGEnum.PeriodType type)
        {
            switch (type)
            {
                case BGEnum.PeriodType.Month:
                    return 12;
                case BGEnum.PeriodType.Season:
                    return 4;
                // Year and any other period type have a single period.
                default:
                    return 1;
            }
        }
    }
}
