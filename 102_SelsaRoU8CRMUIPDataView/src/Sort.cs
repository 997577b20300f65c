/*
 * Sorts the rows of an entity table in place by one or more named columns, each ascending or
 * descending. The first key orders the whole list. Each run of rows with equal values in that key
 * is then cut out and sorted by the next key, recursively. Column types come from a DataTable and
 * choose numeric or text comparison through SortDataFactory.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;

namespace SelsaRo.U8.CRM.UIP.DataView {
    /// <summary>
    /// The DataTable must have a column for every sort key name, because each key's comparison type
    /// is read from that column.
    /// </summary>
    public class DataSort : EntityTable {

        private DataTable _dataTable;

        private readonly Type? _entityType;

        private Hashtable? hSort;

        private string[]? _Sort;

        public DataSort(IList list , DataTable dataTable,Type entityType) : base(list, entityType) {
            _dataTable = dataTable;
            _entityType = entityType;
        }

        /// <summary>
        /// Expects input such as "name,ascending;code,descending". The first pass fully reorders
        /// the list. The list is then overwritten row by row with the grouped result, which has the
        /// same number of rows.
        /// </summary>
        public void sortData(string strSortString) {
            if(this == null) {
                throw new InvalidOperationException("调用此方法之前必须设置了 EntityTable！");
            }
            if(_dataTable == null) {
                throw new InvalidOperationException("调用此方法之前必须设置了 DataTable！");
            }
            if(_entityType == null) {
                throw new InvalidOperationException("调用此方法之前必须设置了 Type！");
            }
            getHashSortCondition(strSortString);
            EntityTable sortedTable = sortTable(this,_dataTable,0);
            for(int i=0;i<sortedTable.RowCount;i++) {
                this[i] = sortedTable[i];
            }
        }

        /// <summary>
        /// Commas and semicolons both split, so the tokens alternate name and direction.
        /// "name,ascending;" gives ["name","ascending",""]; _Sort gets length 1 and the empty
        /// trailing name is skipped. Hashtable.Add throws ArgumentException for a repeated name.
        /// </summary>
        private void getHashSortCondition(string strSortString) {
            hSort = new Hashtable();
            string sortCond = strSortString;
            string[] sortArray = sortCond.Split(new char[]{',',';'});
            _Sort = new string[sortArray.Length / 2];
            for(int i = 0; i < sortArray.Length; i+=2) {
                if(!sortArray[i].Equals("")) {
                    hSort.Add(sortArray[i],sortArray[i+1]);
                    _Sort[i/2] = sortArray[i];
                }
           }
        }

        /// <summary>
        /// Walks the already sorted rows and compares each with the next. isSame means the current
        /// row continues a run from the previous one; isNextSame means the next row equals it. A
        /// row in neither case goes straight to the output. The last row of a run closes the group,
        /// which is sorted by the next key if one exists and then appended.
        /// </summary>
        private EntityTable sortTable(EntityTable entityTable, DataTable dataTable,int iSortSeq) {
            Type t = dataTable.Columns[_Sort![iSortSeq]].DataType;
            EntityTable sortDateTable = sort(entityTable,_dataTable,iSortSeq);
            EntityTable sortedTable = new EntityTable(new ArrayList(), _entityType!);
            EntityTable sameValueTable = new EntityTable(new ArrayList(), _entityType!);
            bool isSame = false;
            object? firstData = null;
            for(int i =0;i< sortDateTable.RowCount;i++) {
                bool isNextSame = false;
                if (i + 1  < sortDateTable.RowCount) {
                    firstData = sortDateTable.GetProperty(i,_Sort[iSortSeq]);
                    object? nextData = sortDateTable.GetProperty(i + 1, _Sort[iSortSeq]);
                    ISortDataType nSortData = SortDataFactory.getSortData(nextData,t);
                    ISortDataType fSortData = SortDataFactory.getSortData(firstData,t);
                    isNextSame = fSortData.isEqual(nSortData);
                }else if(i == sortDateTable.RowCount - 1) {
                    isNextSame = false;
                }
                // For first-key values 1,2,2,3: row 0 is added alone, row 1 opens a group, and row
                // 2 closes it, so the pair is sorted by the next key and appended. Row 3, the last
                // row, is added alone.
                if(!isSame && !isNextSame) {
                    // AddRow appends a fresh instance of the entity type, and the line below
                    // overwrites it with the real entity.
                    sortedTable.AddRow();
                    sortedTable[sortedTable.RowCount - 1] = sortDateTable[i];
                } else if(isSame && !isNextSame) {
                    sameValueTable.AddRow();
                    sameValueTable[sameValueTable.RowCount-1] = sortDateTable[i];
                    if(iSortSeq + 1 < _Sort.Length) {
                        sameValueTable = sortTable(sameValueTable,dataTable,iSortSeq+ 1);
                    }
                    //add array
                    for(int j = 0;j < sameValueTable.RowCount;j++) {
                        sortedTable.AddRow();
                        sortedTable[sortedTable.RowCount-1] = sameValueTable[j];
                    }
                    isSame = false;
                } else {
                    if(!isSame) {
                        sameValueTable = new EntityTable(new ArrayList(), _entityType!);
                    }
                    sameValueTable.AddRow();
                    sameValueTable[sameValueTable.RowCount-1] = sortDateTable[i];
                    isSame = true;
                }
            }
            return sortedTable;
        }

        /// <summary>
        /// An in-place exchange sort: for each position j, every later row that should come before
        /// it is swapped in, which takes O(n²) comparisons. A direction other than exactly
        /// "ascending" or "descending" causes no swaps and keeps the current order.
        /// </summary>
        private EntityTable sort(EntityTable entityTable, DataTable dataTable,int iSortSeq) {
            Type t = dataTable.Columns[_Sort![iSortSeq]].DataType;
            string sign = hSort![_Sort[iSortSeq]]!.ToString()!;
            for(int j=0;j<entityTable.RowCount;j++) {
                for(int i=j+1;i<entityTable.RowCount;i++) {
                    object? first = entityTable.GetProperty(i,_Sort[iSortSeq]);
                    object? max = entityTable.GetProperty(j,_Sort[iSortSeq]);
                    ISortDataType fSortData = SortDataFactory.getSortData(first,t);
                    ISortDataType mSortData = SortDataFactory.getSortData(max,t);
                    if(sign.Equals("ascending")) {
                        if(mSortData.isBigTo(fSortData)) {
                            object? temp = entityTable[i];
                            entityTable[i] = entityTable[j];
                            entityTable[j] = temp;
                        }
                    } else if (sign.Equals("descending")) {
                        if(fSortData.isBigTo(mSortData)) {
                            object? temp = entityTable[i];
                            entityTable[i] = entityTable[j];
                            entityTable[j] = temp;
                        }
                    }
                }
            }
            return entityTable;
        }
    }

    /// <summary>
    /// Integer types, float, double and decimal compare as numbers; every other type, including
    /// DateTime, compares as text.
    /// </summary>
    public class SortDataFactory {
        /// <summary>
        /// The column's declared type alone chooses the comparer; the runtime type of the value
        /// plays no part.
        /// </summary>
        public static ISortDataType getSortData(object? o,Type type) {
            if(type.Equals(typeof(short)) || type.Equals(typeof(int)) || type.Equals(typeof(long)) ||
               type.Equals(typeof(ushort)) || type.Equals(typeof(uint)) || type.Equals(typeof(ulong)) ||
               type.Equals(typeof(float)) || type.Equals(typeof(double)) || type.Equals(typeof(decimal))) {
                return new SortNum(o);
            } else if(type.Equals(typeof(string))) {
                return new SortString(o);
            } else {
                return new SortString(o);
            }
        }
    }

    public abstract class ISortDataType {
        protected object? _oSortData;
        public object? getSortData() {
            return _oSortData;
        }
        public abstract bool isBigTo(ISortDataType iSortDataType);
        public abstract bool isEqual(ISortDataType iSortDataType);

    }

    /// <summary>
    /// Null counts as 0. Values are compared as decimal, or as double when out of decimal range,
    /// and a parse failure means neither bigger nor equal.
    /// </summary>
    public class SortNum:ISortDataType {
        /// <summary>
        /// Both values are turned into text and parsed with the current culture. A value such as
        /// 1E+30 exceeds the decimal range, so the comparison falls back to double parsing.
        /// </summary>
        private static int compareNum(object a, object b) {
            string sa = a.ToString()!;
            string sb = b.ToString()!;
            NumberStyles style = NumberStyles.Float | NumberStyles.AllowThousands;
            if(decimal.TryParse(sa, style, null, out decimal da) && decimal.TryParse(sb, style, null, out decimal db)) {
                return da.CompareTo(db);
            }
            return double.Parse(sa).CompareTo(double.Parse(sb));
        }
        public SortNum(object? o) {
            // Null is replaced before storage, so a null row value compares equal to 0.
            if(o == null) {
                o = 0;
            }
            _oSortData = o;
        }
        public override bool isBigTo(ISortDataType iSortDataType) {
            try {
                if(compareNum(getSortData()!, iSortDataType.getSortData()!) > 0) {
                    return true;
                }
            } catch {
            }
            return false;
        }
        public override bool isEqual(ISortDataType iSortDataType) {
            try {
                if(compareNum(getSortData()!, iSortDataType.getSortData()!) == 0) {
                    return true;
                }
            } catch {
            }
            return false;
        }
        
    }

    /// <summary>
    /// Null becomes the empty string. Ordering uses string.CompareTo, which is culture-sensitive,
    /// while equality is an exact ordinal match of the text.
    /// </summary>
    public class SortString : ISortDataType {
        public SortString(object? o) {
            if(o == null) {
                o = "";
            }
            _oSortData = o;
        }
        public override bool isBigTo(ISortDataType iSortDataType) {
            if(getSortData()!.ToString()!.CompareTo(iSortDataType.getSortData()!.ToString()) > 0 ) {
                return true;
            }
            return false;
        }
        
        public override bool isEqual(ISortDataType iSortDataType) {
            if(getSortData()!.ToString()!.Equals(iSortDataType.getSortData()!.ToString())) {
                return true;
            }
            return false;
        }
    }
}
