/*
 * Holds the engineering change grades as one editable list. The EcnGrade entity wraps an
 * EcnGradeDs and builds its EcnGradeItems collection on first use, over a view of the EcnGrade
 * table. Each row of that view is exposed as an EcnGradeItem with typed properties, and a new row
 * gets a negative temporary GradeId from EcnRows.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.DOSchema.ECN;

namespace SelsaRo.U8.ECN.BE
{
    /// <summary>The engineering change grades, edited as one list (EcnGradeItems).</summary>
    public class EcnGrade : BusinessEntity
    {
        public EcnGrade(EcnGradeDs ds)
            : base("EcnGrade", ds)
        {
        }

        public EcnGradeItems EcnGradeItems
        {
            get
            {
                // Returns the collection already made for this entity, or creates it on first
                // access, so repeated reads share one collection.
                EcnGradeItems items = (EcnGradeItems)_GetInnerDataItem("EcnGradeItems");
                return items ?? (EcnGradeItems)_CreateInnerDataItem("EcnGradeItems");
            }
        }

        private void __PrepareInnerItemDataSource_EcnGradeItems(out object objName, out DataView dv, out object[] param)
        {
            objName = "EcnGradeItems";
            // The view has no filter or sort and shows current rows only, so deleted grades drop
            // out of the list while added and changed ones stay.
            dv = new DataView(((EcnGradeDs)DataObject).EcnGrade, "", "", DataViewRowState.CurrentRows);
            param = null;
        }
    }

    /// <summary>The grades of the list; a new one gets a temporary id, replaced when it is saved.</summary>
    public class EcnGradeItems : BusinessRowCollection
    {
        public EcnGradeItems(object name, DataView data)
            : base(name, data)
        {
        }

        public new EcnGradeItem this[int index]
        {
            get { return (EcnGradeItem)base[index]; }
        }

        public new EcnGradeItem Insert(int index)
        {
            return (EcnGradeItem)base.Insert(index);
        }

        protected override void _SetDefaultValue(DataRow newRow)
        {
            // The temporary id is one below the lowest non-deleted key and never above -1: keys 3
            // and 8 give -1, and keys -1 and -4 give -5.
            newRow["GradeId"] = EcnRows.TemporaryId(newRow.Table, "GradeId");
        }
    }

    /// <summary>A grade: its code, its grade (a number) and description.</summary>
    public class EcnGradeItem : BusinessRowItem
    {
        public static class Fields
        {
            public const string GradeId = "GradeId";
            public const string Code = "Code";
            public const string Grade = "Grade";
            public const string Description = "Description";
        }

        public EcnGradeItem(DataRow data)
            : base(data)
        {
        }

        public int GradeId
        {
            get { return Convert.ToInt32(_GetPropertyValue(Fields.GradeId)); }
        }

        public string Code
        {
            get { return (string)_GetPropertyValue(Fields.Code); }
            set { _SetProperty(Fields.Code, value); }
        }

        public int Grade
        {
            get { return Convert.ToInt32(_GetPropertyValue(Fields.Grade)); }
            // The grade is cast to byte before it is stored, so the column holds 0 to 255; the
            // getter widens it back to int.
            set { _SetProperty(Fields.Grade, (byte)value); }
        }

        public string Description
        {
            get { return (string)_GetPropertyValue(Fields.Description); }
            set { _SetProperty(Fields.Description, value); }
        }
    }
}
