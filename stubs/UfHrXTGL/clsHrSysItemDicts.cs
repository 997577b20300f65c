// Stand-in for the UfHrXTGL COM class clsHrSysItemDicts: the items of the HR data dictionary
// (hr_sys_itemdict rows) that a query selects, numbered from 1.
using System.Collections;
using System.Runtime.InteropServices;

namespace UfHrXTGL
{
    [ProgId("UfHrXTGL.clsHrSysItemDicts")]
    public partial class clsHrSysItemDicts
    {
        private ArrayList items = new ArrayList();

        public void Load(string sql)
        {
            object affected;
            ADODB.Recordset rs = clsDBOpt.Connection.Execute(sql, out affected);
            items.Clear();
            for (; !rs.EOF; rs.MoveNext())
            {
                clsHrSysItemDict item = new clsHrSysItemDict();
                item.TableCode = rs.Fields["ctablecode"].Value.ToString();
                item.ItemCode = rs.Fields["citemcode"].Value.ToString();
                item.ItemName = rs.Fields["vitemname"].Value.ToString();
                item.Description = rs.Fields["vdescription"].Value.ToString();
                item.ReferenceObj = rs.Fields["vreferenceobj"].Value.ToString();
                item.ItemType = ToInt(rs.Fields["iitemtype"].Value);
                item.ItemLen = ToInt(rs.Fields["iitemlen"].Value);
                item.ItemDec = ToInt(rs.Fields["iitemdec"].Value);
                item.ShowOrder = ToInt(rs.Fields["ishoworder"].Value);
                item.Display = ToInt(rs.Fields["bdisplay"].Value);
                item.Rflag = ToInt(rs.Fields["brecordflag"].Value);
                item.Sflag = ToInt(rs.Fields["bsysflag"].Value);
                item.Nflag = ToInt(rs.Fields["bnullflag"].Value);
                item.LastLevelFalg = ToInt(rs.Fields["blastlevelflag"].Value);
                items.Add(item);
            }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public clsHrSysItemDict this[int index]
        {
            get { return (clsHrSysItemDict)items[index - 1]; }
        }

        private static int ToInt(object value)
        {
            return value == null || value is System.DBNull ? 0 : System.Convert.ToInt32(value);
        }
    }
}
