/*
 * Reads the per-role read power values of the plan that owns a given evaluation table, and
 * separately translates a six-bit role mask into KPIKey flags. The constructor joins the read
 * power rows to the table's plan by table ID and copies five columns into public fields.
 * GetRoleList does not use those fields.
 */
using System;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Performance.TableSchema;
using  SelsaRo.U8.HR.Performance.TableSchema.Const;
namespace SelsaRo.U8.HR.Performance.BL.Popedom
{
    /// <summary>
    /// TableRolePopedomMatrix 的简要说明
    /// </summary>
    public class TableRolePopedomMatrix
    {


        private  bool[,] _Matrix = new bool[6,6];

        public TableRolePopedomMatrix(SelsaRo.U8.HR.Common.DataType.GuidEX TableID )
        {
            string sqlstr = "";
            PersistBroker aPersistBroker = new PersistBroker();
            ADODB.RecordsetClass rs = null;
            try
            {
                // Single quotes in the ID are doubled before it is embedded in the SQL text, and a
                // null ID becomes an empty string.
                sqlstr = "select hr_pf_ReadPower.* from hr_pf_ReadPower,hr_pf_PfTable where  hr_pf_ReadPower.fk_pk_hr_pf_plan  =hr_pf_PfTable.fk_pk_hr_pf_plan  and  hr_pf_PfTable.pk_hr_pf_pftable ='" + (TableID.Value ?? "").Replace("'", "''") + "'";
                rs = aPersistBroker.Query(sqlstr);
                // Each row overwrites the five fields, so if several rows match, the last row's
                // values remain.
                while (!rs.EOF)
                {
                    // A conversion failure here or below jumps to the empty catch. Fields assigned
                    // before it keep their values and the rest stay 0.
                    this.IndirectSuperior = Convert.ToInt16((rs.Fields["iIndirectSuperiorPwoer"].Value).ToString());
                    this.DirectSuperior = Convert.ToInt16(rs.Fields["iSuperiorPower"].Value);
                    this.Homopolarity = Convert.ToInt16(rs.Fields["iHomopolarityPower"].Value);
                    this.DirectJunior = Convert.ToInt16(rs.Fields["iJuniorPower"].Value);
                    this.Self = Convert.ToInt16(rs.Fields["iSelfPower"].Value);





                    rs.MoveNext();

                }
            }
            catch (System.Exception)
            {
           }
            
        }


        public int IndirectSuperior;

        public int DirectSuperior;

        public int DirectJunior;

        public int Homopolarity;

        public int Self;

        /// <summary>
        /// Maps mask bits to KPIKey flags and ORs them together. Bit 8 goes to Self and bit 16 to
        /// JuniorPower. For example, 5 (1|4) gives IndSuperiorPower|HomopolarityPower. Bits above
        /// 32 are ignored, and 0 returns 0.
        /// </summary>
        public int GetRoleList(int PopMatrix)
        {
            int ret = 0;
            if ((1 & PopMatrix) > 0)
            {
                ret = ret | (int)KPIKey.IndSuperiorPower;
            }
            if ((2 & PopMatrix) > 0)
            {
                ret = ret | (int)KPIKey.SuperiorPower;
            }
            if ((4 & PopMatrix) > 0)
            {
                ret = ret | (int)KPIKey.HomopolarityPower;

            }
            if ((8 & PopMatrix) > 0)
            {
                ret = ret | (int)KPIKey.Self;

            }
            if ((16 & PopMatrix) > 0)
            {
                ret = ret | (int)KPIKey.JuniorPower;

            }
            if ((32 & PopMatrix) > 0)
            {
                ret = ret | (int)KPIKey.JobClientPower;

            }


            return ret;

        }
    }
}
