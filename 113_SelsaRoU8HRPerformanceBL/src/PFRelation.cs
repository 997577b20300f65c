/*
 * Reads evaluation-relation data: the code-taking constructor loads a relation's display name by
 * its code, and the two query methods look up one indicator row of a measure table in
 * hr_pf_TableIndex by table id and rStandard. Five weight columns on that row stand for the
 * relation codes "1" to "5". GetRelationsUsered lists the codes whose weight is filled, and
 * GetPower returns the weight for one code, so codes from the first can be passed to the second.
 * Both query methods use the instance's PersistBroker and read only the current, first row of the
 * result.
 */
using System;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using System.Collections;

namespace SelsaRo.U8.HR.Performance.BL
{
    /// <summary>
    /// Holds a relation's Code and Name; both stay null unless the code-taking constructor finds a
    /// matching row.
    /// </summary>
    internal class PFRelation
    {
        /// <summary>
        /// 编码
        /// </summary>
        private string _Code;
        /// <summary>
        /// 名称
        /// </summary>
        private string _Name;

        /// <summary>
        /// 编码
        /// </summary>
        public string Code
        {
            get
            {
                return _Code;
            }
            set
            {
                _Code = value;
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        /// <summary>
        /// Broker used by both query methods; the code-taking constructor replaces it with a new
        /// one before its own lookup.
        /// </summary>
        PersistBroker pPersistBroker = new PersistBroker();
        public PFRelation()
        {

        }

        public PFRelation(string code)
        {
            pPersistBroker = new PersistBroker();
            // The code is passed through SqlDb.QuotedStr before being placed in the WHERE clause
            // of the hr_ct406 lookup.
            string sql = string.Format("SELECT * FROM hr_ct406 WHERE ccodeid={0}", SqlDb.QuotedStr(code));
            ADODB.RecordsetClass rs = pPersistBroker.Query(sql);
            // When no row matches, Code and Name are left null rather than set to the requested
            // code, so a null Code marks a code that was not found.
            if (!rs.EOF)
            {
                this._Code = code;
                this._Name = rs.get_Collect("vsimplename").ToString();
            }
            
        }

        public ArrayList GetRelationsUsered(string tableId, string index)
        {
            try
            {
                // An empty list comes back both when the indicator row is missing and when the row
                // has no filled weight, so the two cases look the same to a caller.
                ArrayList array = new ArrayList();
                string sql = string.Format("SELECT * FROM hr_pf_TableIndex WHERE fk_PK_hr_pf_PfTable={0} AND rStandard={1}", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(index));
                ADODB.RecordsetClass rs = pPersistBroker.Query(sql);
                //计划不存在没有指标，这个量表中就没有该关系
                if (!rs.EOF)
                {
                    //如果下属的权重为空就表示该量表未使用下属
                    if (rs.get_Collect("nIndirectSupPower") + "" != "")
                    {
                        // A column counts as used when its text is non-empty; concatenating with
                        // "" turns a DBNull into "", so SQL NULL means unused. Example: a row with
                        // nSuperiorPower 0.3, nSelfPower 0.2 and the rest NULL yields ["2", "4"],
                        // always in code order 1 to 5.
                        array.Add("1");
                    }
                    if (rs.get_Collect("nSuperiorPower") + "" != "")
                    {
                        array.Add("2");
                    }
                    if (rs.get_Collect("nHomopolarityPower") + "" != "")
                    {
                        array.Add("3");
                    }
                    if (rs.get_Collect("nSelfPower") + "" != "")
                    {
                        array.Add("4");
                    }
                    if (rs.get_Collect("nJuniorPower") + "" != "")
                    {
                        array.Add("5");
                    }
                }
                return array;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the weight in the column for the relation code: "1" nIndirectSupPower, "2"
        /// nSuperiorPower, "3" nHomopolarityPower, "4" nSelfPower, "5" nJuniorPower, the same
        /// mapping GetRelationsUsered uses.
        /// </summary>
        public float GetPower(string tableId, string index, string relation)
        {
            try
            {
                string sql = string.Format("SELECT * FROM hr_pf_TableIndex WHERE fk_PK_hr_pf_PfTable={0} AND rStandard={1}", SqlDb.QuotedStr(tableId), SqlDb.QuotedStr(index));
                ADODB.RecordsetClass rs = pPersistBroker.Query(sql);
                float power = 0;
                if (!rs.EOF)
                {
                    if (relation == "1")
                    {
                        if (rs.get_Collect("nIndirectSupPower") + "" != "")
                        {
                            // Convert.ToSingle parses the column's string form with the current
                            // culture, so a stored 0.3 comes back as 0.3f.
                            power = Convert.ToSingle(rs.get_Collect("nIndirectSupPower").ToString());
                            return power;
                        }
                        else
                        {
                            // An empty weight is an error here, while GetRelationsUsered simply
                            // leaves that code out of its list.
                            throw new Exception("考评关系【" + relation + "】没有权重");
                        }
                    }
                    else if (relation == "2")
                    {
                        if (rs.get_Collect("nSuperiorPower") + "" != "")
                        {
                            power = Convert.ToSingle(rs.get_Collect("nSuperiorPower").ToString());
                            return power;
                        }
                        else
                        {
                            throw new Exception("考评关系【" + relation + "】没有权重");
                        }
                    }
                    else if (relation == "3")
                    {
                        if (rs.get_Collect("nHomopolarityPower") + "" != "")
                        {
                            power = Convert.ToSingle(rs.get_Collect("nHomopolarityPower").ToString());
                            return power;
                        }
                        else
                        {
                            throw new Exception("考评关系【" + relation + "】没有权重");
                        }
                    }
                    else if (relation == "4")
                    {
                        if (rs.get_Collect("nSelfPower") + "" != "")
                        {
                            power = Convert.ToSingle(rs.get_Collect("nSelfPower").ToString());
                            return power;
                        }
                        else
                        {
                            throw new Exception("考评关系【" + relation + "】没有权重");
                        }
                    }
                    else if (relation == "5")
                    {
                        if (rs.get_Collect("nJuniorPower") + "" != "")
                        {
                            power = Convert.ToSingle(rs.get_Collect("nJuniorPower").ToString());
                            return power;
                        }
                        else
                        {
                            throw new Exception("考评关系【" + relation + "】没有权重");
                        }
                    }
                    else
                    {
                        // Any code outside "1" to "5" is rejected even when the indicator row
                        // exists.
                        throw new Exception("考评关系【" + relation + "】不存在");
                    }
                }
                else
                {
                    // A missing indicator row is reported with both the table id and the index in
                    // the message.
                    throw new Exception("量表【" + tableId + "】不存在指标【" + index + "】");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
