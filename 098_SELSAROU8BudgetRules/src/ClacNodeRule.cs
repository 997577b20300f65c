/*
 * Collects the permission dimensions of a calculation-tree node by walking from that node up
 * through its parents, turning each non-root node into a key/value pair in RuleHashInfo. The key
 * comes from the node's runtime type name, or from CaliberKey for caliber nodes, and the value
 * from the node's Key. Only keys that isAuthRuleStr accepts are added, an accepted key with a null
 * value aborts construction with an ArgumentException, and setRuleHash can later add the inherited
 * FormCode as Form.
 */
using System;
using System.Collections.Generic;
using SELSARO.U8.Budget.BO;
using System.Collections;
using SELSARO.U8.Budget.Rules.Calc;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 控制报表节点权限类
    /// </summary>
    public class ClacNodeRule : BudgetDataAuthRule
    {
        private CalcNode currentnode;

        /// <summary>
        /// 获取控制报表节点信息
        /// </summary>
        /// <param name="node"></param>
        /// <param name="authRuleStrs"></param>
        public ClacNodeRule(CalcNode node, string[] authRuleStrs)
        {
            currentnode = node;
            RuleHashInfo = new SortedList();
            authruleStrs = authRuleStrs;
            setNodesInfo(node);
        }

        private void setNodesInfo(CalcNode node)
        {
            // The root, having no ParentNode, adds nothing and ends the recursion. Nodes nearer
            // the starting node are handled first, so for a repeated key the closest node's value
            // wins through the Contains check.
            if (node.ParentNode != null)
            {
                CalcNodeInfo tempcal = getNodeInfo(node);
                if (!RuleHashInfo.Contains(tempcal.NodeKey))
                {
                    if (isAuthRuleStr(tempcal.NodeKey))
                    {
                        if(tempcal.NodeValue!=null) 
                            RuleHashInfo.Add(tempcal.NodeKey, tempcal.NodeValue);
                        else throw new ArgumentException(tempcal.NodeKey + "信息为空!");
                    }
                }
                setNodesInfo(node.ParentNode);
            }
        }

        private CalcNodeInfo getNodeInfo(CalcNode node)
        {
            CalcNodeInfo calcNode = new CalcNodeInfo();
            string typestr = getNodeKeyStr(node);
            // Caliber nodes supply their own key through CaliberKey, so several caliber levels can
            // sit in the list under different keys.
            if (typestr.Equals("Caliber"))
            {
                CaliberCalcNode cnode = (CaliberCalcNode)node;
                calcNode.NodeKey = cnode.CaliberKey;
                calcNode.NodeValue = cnode.Key;
            }
            else
            {
                calcNode.NodeKey = typestr;
                calcNode.NodeValue = node.Key;
            }
            return calcNode;
        }

        /// <summary>
        /// Value type that carries one key/value pair from getNodeInfo back to setNodesInfo.
        /// </summary>
        private struct CalcNodeInfo
        {
            private string nodekey;

            public string NodeKey
            {
                get { return nodekey; }
                set { nodekey = value; }
            }
            private string nodevalue;

            public string NodeValue
            {
                get { return nodevalue; }
                set { nodevalue = value; }
            }
        }

        private string getNodeKeyStr(CalcNode node)
        {
            // Takes the last dot-separated part of the full type name and cuts it at CalcNode, or
            // else at Node: A.B.CaliberCalcNode gives Caliber and A.B.OrganNode gives Organ. A
            // type name containing neither makes Substring receive -1 and throw.
            string typestr = node.GetType().ToString();
            typestr = typestr.Split('.')[typestr.Split('.').Length - 1].ToString().Trim();
            if (typestr.IndexOf("CalcNode") >= 0)
                return typestr.Substring(0, typestr.IndexOf("CalcNode"));
            return typestr.Substring(0, typestr.IndexOf("Node"));
        }

        protected override void setRuleHash()
        {
            // Form is added only if isAuthRuleStr accepts it, and an existing Form entry is never
            // replaced.
            if (FormCode != null && !RuleHashInfo.Contains("Form") && isAuthRuleStr("Form")) RuleHashInfo.Add("Form", FormCode); 
        }
    }
}
