/*
 * Defines a DataSet with one empty Bg_Organ table. Its columns hold an organization's code and
 * name, server, domain, user and password fields, account ID, email, two boolean flags, a source
 * number and spare text columns. The constructor builds the table once, and callers use the
 * constants to address columns by name.
 */
using System;
using System.Data;
using SELSARO.U8.Budget.Common;

namespace SELSARO.U8.Budget.Common.Data
{
	[Serializable()]
	[System.ComponentModel.DesignerCategory("Code")]
	public class OrganData : DataSet
    {
        
        public const string Organ_Table = "Bg_Organ";

        public const string cOrganCode_Field = "cOrganCode";
        public const string cOrganName_Field = "cOrganName";

        public const string cServer_Field = "cServer";
        public const string cDomain_Field = "cDomain";
        public const string cUser_Field = "cUser";
        public const string cPsw_Field = "cPsw";

        public const string cAccID_Field = "cAccID";
        public const string cEMail_Field = "cEMail";

        public const string bSuper_Field = "bSuper";
        public const string bOwner_Field = "bOwner";
        public const string iSource_Field = "iSource";

        public const string cMark_Field = "cMark";
        public const string cStandBy1 = "cStandBy1";
        public const string cStandBy2 = "cStandBy2";

        public OrganData()
        {
            BuildDataTables();

        }
        private void BuildDataTables()
        {

            // Column positions follow the order of the Add calls below, which matches the order of
            // the constants, so index access and name access agree.
            DataTable objOrg = new DataTable(Organ_Table);

			DataColumnCollection listColumn = objOrg.Columns;

            listColumn.Add(cOrganCode_Field, typeof(string));
            listColumn.Add(cOrganName_Field, typeof(string));

            listColumn.Add(cServer_Field, typeof(string));
            listColumn.Add(cDomain_Field, typeof(string));

            listColumn.Add(cUser_Field, typeof(string));
            listColumn.Add(cPsw_Field, typeof(string));

            listColumn.Add(cAccID_Field, typeof(string));
            listColumn.Add(cEMail_Field, typeof(string));

            listColumn.Add(bSuper_Field, typeof(bool));
            listColumn.Add(bOwner_Field, typeof(bool));

            // iSource is a short here, as in BG_CaliberHypothesis, but a byte in BG_Hypothesis.
            listColumn.Add(iSource_Field, typeof(short));

            listColumn.Add(cMark_Field, typeof(string));
            listColumn.Add(cStandBy1, typeof(string));
            listColumn.Add(cStandBy2, typeof(string));

            this.Tables.Add(objOrg);
        }

	}
}
