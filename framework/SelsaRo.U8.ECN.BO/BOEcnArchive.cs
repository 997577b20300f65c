/*
 * Grades and reasons for engineering changes are handled by two business objects of the same
 * shape. Each call builds a fresh data access object that carries the user context. Records can be
 * loaded by id, code or navigation command, or all at once; a single-record load gives null when
 * no row is found. Before Save writes anything, it checks every modified or deleted row under its
 * original id and refuses the whole save if that grade or reason is still used by an open
 * application.
 */
using SelsaRo.U8.ECN.DAC;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.ECN;

namespace SelsaRo.U8.ECN.BO
{
    /// <summary>The engineering change grades: a grade that an application not yet closed has may not be changed.</summary>
    public class BOEcnGrade : BusinessObject
    {
        private DACEcnGrade __NewDAC()
        {
            DACEcnGrade dac = new DACEcnGrade();
            UserContextHelper.TransUserContext(this, dac);
            return dac;
        }

        /// <summary>The grade of the command ("LoadById"; "LoadFirst", "LoadPrev", "LoadNext", "LoadLast" from it); null when there is none.</summary>
        public EcnGradeDs LoadData(string command, int gradeId)
        {
            DACEcnGrade dac = __NewDAC();
            // The command without its "Load" prefix ("LoadNext" becomes "Next") is passed with the
            // current id to find the target; a command shorter than four characters makes
            // Substring throw.
            int id = command == "LoadById" ? gradeId : dac.GetNavigateId(command.Substring(4), gradeId);
            // Navigation ends in LoadById, so a target id for which no row is found gives null.
            return LoadById(id);
        }

        public EcnGradeDs LoadById(int gradeId)
        {
            EcnGradeDs ds = new EcnGradeDs();
            return __NewDAC().RetrieveById(ds, gradeId) < 1 ? null : ds;
        }

        public EcnGradeDs LoadByCode(string code)
        {
            EcnGradeDs ds = new EcnGradeDs();
            return __NewDAC().RetrieveByCode(ds, code) < 1 ? null : ds;
        }

        public EcnGradeDs LoadAll()
        {
            EcnGradeDs ds = new EcnGradeDs();
            // LoadAll gives an empty data set rather than null when there are no grades.
            __NewDAC().RetrieveAll(ds);
            return ds;
        }

        public int GetIdByCode(string code)
        {
            return __NewDAC().GetIdByCode(code);
        }

        public bool CanBeEdit(int gradeId)
        {
            // Editable only when the count of open applications using the grade is exactly zero.
            return __NewDAC().CountOpenApplies(gradeId) == 0;
        }

        /// <summary>Saves the grades; a changed or removed grade that an open application has is refused. The number of grades.</summary>
        public int Save(EcnGradeDs ds)
        {
            // Only modified and deleted rows are selected, so added grades are not checked; the
            // original version is read because a deleted row's current values cannot be read, and
            // an edited id is checked under its old value.
            foreach (EcnGradeDs.EcnGradeRow row in ds.EcnGrade.Select(null, null, System.Data.DataViewRowState.ModifiedOriginal | System.Data.DataViewRowState.Deleted))
            {
                int id = (int)row["GradeId", System.Data.DataRowVersion.Original];
                // A single grade still in use stops the loop, so nothing in the data set is saved.
                if (!CanBeEdit(id)) throw new UFBusinessException(CResource.CreateResource("U8.BAS.1019927"));
            }
            __NewDAC().Save(ds);
            // This is the table's row count after the save, not the number of rows changed.
            return ds.EcnGrade.Count;
        }
    }

    /// <summary>The engineering change reasons: a reason that an application not yet closed has may not be changed.</summary>
    public class BOEcnReason : BusinessObject
    {
        private DACEcnReason __NewDAC()
        {
            DACEcnReason dac = new DACEcnReason();
            UserContextHelper.TransUserContext(this, dac);
            return dac;
        }

        /// <summary>
        /// Navigation works as in BOEcnGrade.LoadData, with the reason id as the starting point.
        /// </summary>
        public EcnReasonDs LoadData(string command, int reasonId)
        {
            DACEcnReason dac = __NewDAC();
            int id = command == "LoadById" ? reasonId : dac.GetNavigateId(command.Substring(4), reasonId);
            return LoadById(id);
        }

        public EcnReasonDs LoadById(int reasonId)
        {
            EcnReasonDs ds = new EcnReasonDs();
            return __NewDAC().RetrieveById(ds, reasonId) < 1 ? null : ds;
        }

        public EcnReasonDs LoadByCode(string code)
        {
            EcnReasonDs ds = new EcnReasonDs();
            return __NewDAC().RetrieveByCode(ds, code) < 1 ? null : ds;
        }

        public EcnReasonDs LoadAll()
        {
            EcnReasonDs ds = new EcnReasonDs();
            __NewDAC().RetrieveAll(ds);
            return ds;
        }

        public int GetIdByCode(string code)
        {
            return __NewDAC().GetIdByCode(code);
        }

        public bool CanBeEdit(int reasonId)
        {
            return __NewDAC().CountOpenApplies(reasonId) == 0;
        }

        public int Save(EcnReasonDs ds)
        {
            // This is the same check as in BOEcnGrade.Save, applied to each modified or deleted
            // reason by its original ReasonId.
            foreach (EcnReasonDs.EcnReasonRow row in ds.EcnReason.Select(null, null, System.Data.DataViewRowState.ModifiedOriginal | System.Data.DataViewRowState.Deleted))
            {
                int id = (int)row["ReasonId", System.Data.DataRowVersion.Original];
                if (!CanBeEdit(id)) throw new UFBusinessException(CResource.CreateResource("U8.BAS.1019927"));
            }
            __NewDAC().Save(ds);
            return ds.EcnReason.Count;
        }
    }
}
