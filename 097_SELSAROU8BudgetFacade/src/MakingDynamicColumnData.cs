/*
 * Fills the dynamic caliber columns of a Cell sheet with archive data. StyleInfoParser supplies
 * the column lists and the item rows of the sheet, each keyed by caliber code. Write stops early
 * when no column list has entries. For each code with rows, it collects the distinct item codes
 * and column names and fetches their values through CaliberArchiveFacade. It then writes each
 * value into the column at the row's position, formatted by the column's data type. Set MoneyUnit
 * before calling Write.
 */
using System;
using System.Collections;
using System.Xml;
using CELL50LibU;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;

namespace SELSARO.U8.Budget.Facade
{
    public class MakingDynamicColumnData : FacadeBase
    {
        // 金额单位
        private int moneyUnit = 1;
        public MakingDynamicColumnData(LoginData objLogin):base(objLogin)
        {
        }

        #region 属性 MoneyUnit
        /// <summary>
        /// Divisor applied only to Money columns; the default 1 leaves amounts unchanged.
        /// </summary>
        public int MoneyUnit
        {
            get { return moneyUnit; }
            set { moneyUnit = value; }
        }
        #endregion

        /// <summary>
        /// 判断是否需要回写
        /// </summary>
        /// <param name="htColumns"></param>
        /// <returns></returns>
        private bool IsWriteNeeded(Hashtable htColumns)
        {
            // Returns true as soon as any column list has an entry; an empty table returns false.
            bool ret = false;

            foreach (ArrayList value in htColumns.Values)
            {
                if (value.Count > 0)
                {
                    ret = true;
                    break;
                }
            }
            return ret;

        }

        /// <summary>
        /// 写值
        /// </summary>
        /// <param name="cell"></param>
        public void Write( CellClass cell)
        {
            XmlDocument xmlDoc = new XmlDocument();
            StyleInfoParser styleParser = new StyleInfoParser(cell);
            Hashtable htColumns = styleParser.GetCaliberColumns();

            if (!IsWriteNeeded(htColumns))
                return;

            // The loop below is driven by these row keys, so a code that has columns but no rows
            // is never written.
            Hashtable htRows = styleParser.GetDynamicCaliberItemRows();


            // 根据口径编码 区分档案
            foreach (string key in htRows.Keys)
            {
                // 1. 取出每种需回填的数据
                ArrayList rows = (ArrayList)htRows[key];
                // A new facade is created for each caliber code.
                CaliberArchiveFacade facade = new CaliberArchiveFacade(GetLoginData());
                CaliberItemCollection items = new CaliberItemCollection();
                foreach (object item1 in rows)
                {
                    CaliberItemRow row = (CaliberItemRow)item1;
                    CaliberItem item = new CaliberItem(row.Code, "");
                    // Duplicate codes are collapsed so each item is fetched once, even if it sits
                    // on several rows.
                    if (!items.Contain(row.Code))
                        items.Add(item);
                }

                // 2. 取出每种需回填的字段
                ArrayList columns = (ArrayList)htColumns[key];
                // 若没有动态字段
                if (columns == null)
                    continue;

                // Keys without a column list were skipped above; these names choose the fields to
                // fetch.
                ArrayList columnsName = new ArrayList();
                foreach (object column1 in columns)
                {
                    CaliberColumn column = (CaliberColumn)column1;
                    columnsName.Add(column.Name);
                }

                // 3. 取数
                ArchiveColumnData aData = facade.GetCaliberArchiveColumnData(key, items, columnsName);

                // 4. 回填
                // 按列取数据
                foreach (object column2 in columns)
                {
                    // Each row's value is found by the row's code and column name, then written at
                    // column.Col and row.Row.
                    CaliberColumn column = (CaliberColumn)column2;
                    int col = column.Col;
                    string dataType = column.DataType;
                    // Data types not listed here leave the column untouched.
                    switch (BGEnum.ToColumnDataType(dataType))
                    {
                          // 布尔
                        case BGEnum.ColumnDataType.Boolean:
                            foreach (object row313 in rows)
                            {
                                CaliberItemRow row = (CaliberItemRow)row313;
                                string strValue = aData.GetDataRow(row.Code)[column.Name].ToString();
                                int rowNum = row.Row;
                                // Only "1" writes 1.0; any other value leaves the cell as it is.
                                if (strValue == "1")
                                {
                                    cell.D(col, rowNum, 0, 1.0);
                                }
                            }
                            break;
                            // 枚举
                        case BGEnum.ColumnDataType.Enum:
                            foreach (object row312 in rows)
                            {
                                CaliberItemRow row = (CaliberItemRow)row312;
                                string strValue = aData.GetDataRow(row.Code)[column.Name].ToString();
                                int rowNum = row.Row;
                                // Enum values are written as text, even when empty.
                                cell.S(col, rowNum, 0, strValue);
                            }
                            break;
                            // 金额
                        case BGEnum.ColumnDataType.Money:
                            foreach (object row310 in rows)
                            {
                                CaliberItemRow row = (CaliberItemRow)row310;
                                string strValue = aData.GetDataRow(row.Code)[column.Name].ToString();
                                int rowNum = row.Row;
                                if (strValue != "")
                                {
                                    // Example: a stored value of 250000 with MoneyUnit 1000 is
                                    // written as 250; empty values are skipped.
                                    cell.D(col, rowNum, 0, Convert.ToDouble(strValue) / this.MoneyUnit);//金额字段需要除以金额单位(例:如果单位是百元,则该字段除以100)
                                }
                            }
                            break;
                            // 浮点
                        case BGEnum.ColumnDataType.Float:
                            foreach (object row39 in rows)
                            {
                                CaliberItemRow row = (CaliberItemRow)row39;
                                string strValue = aData.GetDataRow(row.Code)[column.Name].ToString();
                                int rowNum = row.Row;
                                if (strValue != "")
                                {
                                    // Float and Double are handled alike: non-empty values are
                                    // parsed and written unscaled.
                                    cell.D(col, rowNum, 0, Convert.ToDouble(strValue));
                                }
                            }
                            break;
                        case BGEnum.ColumnDataType.Double:
                            foreach (object row38 in rows)
                            {
                                CaliberItemRow row = (CaliberItemRow)row38;
                                string strValue = aData.GetDataRow(row.Code)[column.Name].ToString();
                                int rowNum = row.Row;
                                if (strValue != "")
                                {
                                    cell.D(col, rowNum, 0, Convert.ToDouble(strValue));
                                }
                            }
                            break;
                            // 字符
                        case BGEnum.ColumnDataType.Char:
                            foreach (object row37 in rows)
                            {
                                CaliberItemRow row = (CaliberItemRow)row37;
                                string strValue = aData.GetDataRow(row.Code)[column.Name].ToString();
                                int rowNum = row.Row;
                                // Char values are written as text, including empty strings.
                                cell.S(col, rowNum, 0, strValue);
                            }
                            break;
                    }
                }
            }
        }
       
    }
}
