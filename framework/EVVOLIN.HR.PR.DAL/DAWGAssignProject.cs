/*
 * Reads and saves work-group wage assignment projects, each a header row in wa_wgassignproject
 * with ordered step rows in wa_wgassignstep. GetWGAssignProject builds a project object and its
 * steps from a header row and the step rows, joining each step's item code to its name in
 * wa_pritem. SavePRData writes the header as the project's Operate says and then saves each step
 * through SaveRow, all on one session and transaction. The step fields come from
 * LoadProjectFields, which RefreshWGItem makes read again.
 */
using System;
using System.Data;
using EVVOLIN.HR.PR.Model;

namespace EVVOLIN.HR.PR.DAL
{
    /// <summary>
    /// The work-group wage assignment projects (wa_wgassignproject: cprojectcode, cprojectname, bprefab)
    /// and their steps (wa_wgassignstep: cstepcode, cprojectcode, cstepdesc, iorder, citemtype,
    /// citemname, ccalctype, cformula).
    /// </summary>
    public class DAWGAssignProject : DAPRBaseClass
    {
        private const string StepTable = "wa_wgassignstep";

        public DAWGAssignProject() : base("wa_wgassignproject", "cprojectcode")
        {
        }

        /// <summary>The fields of the steps.</summary>
        public PRFields LoadProjectFields()
        {
            return LoadFields(StepTable);
        }

        public object GetNewClsNormalQuery()
        {
            return new PRRowData();
        }

        /// <summary>Saves the project's header and its steps by what is to be done with each, in one transaction.</summary>
        public Result SavePRData(WGAssignProject project)
        {
            Result result = new Result();
            try
            {
                // The step fields are read before the session opens, so a failure here leaves
                // nothing begun.
                PRFields fields = LoadProjectFields();
                using (DASrv db = new DASrv())
                {
                    // If any statement below throws, Commit is not reached and disposing the
                    // session rolls back, so the header and its steps are saved together or not at
                    // all.
                    db.BeginTransaction();
                    switch (project.Operate)
                    {
                        case OperateType.Add:
                            // A project added here always has bprefab 0.
                            db.Exec("insert into wa_wgassignproject (cprojectcode, cprojectname, bprefab) values (@p0, @p1, 0)", project.ProjectCode, project.ProjectName);
                            break;
                        case OperateType.Modify:
                            db.Exec("update wa_wgassignproject set cprojectname = @p1 where cprojectcode = @p0", project.ProjectCode, project.ProjectName);
                            break;
                        case OperateType.Delete:
                            // Both deletes run in one batch, the steps first, before the header
                            // row.
                            db.Exec("delete from wa_wgassignstep where cprojectcode = @p0; delete from wa_wgassignproject where cprojectcode = @p0", project.ProjectCode);
                            break;
                    }
                    // On delete the steps held by the project are not saved, because their rows
                    // were just removed.
                    if (project.Operate != OperateType.Delete)
                        foreach (WGAssignStep step in project)
                        {
                            // Each step takes the project's code and the text of its formula into
                            // its own columns, since SaveRow writes only the row's fields.
                            step["cprojectcode"] = project.ProjectCode;
                            step["cformula"] = step.Formula.Content;
                            SaveRow(db, StepTable, "cstepcode", fields, step);
                        }
                    db.Commit();
                }
                result.Success = true;
            }
            catch (Exception e)
            {
                result.ExceptionMsg = "保存工资方案 SavePRData " + e.Message;
            }
            return result;
        }

        /// <summary>Whether another project has the name.</summary>
        public bool CheckProjectNameIsExist(WGAssignProject project)
        {
            return Convert.ToInt32(DASrv.Value("select count(*) from wa_wgassignproject where cprojectname = @p0 and cprojectcode <> @p1", project.ProjectName, project.ProjectCode)) > 0;
        }

        /// <summary>Whether a work group is assigned by the project.</summary>
        public bool CheckProjectIsBeUsed(WGAssignProject project)
        {
            return Convert.ToInt32(DASrv.Value("select count(*) from wa_prworkgroup where cassigntype = @p0", project.ProjectCode)) > 0;
        }

        /// <summary>The project of a header row, with its steps in their order.</summary>
        public WGAssignProject GetWGAssignProject(PRRowData header)
        {
            WGAssignProject project = new WGAssignProject();
            project.ProjectCode = header.Key;
            project.ProjectName = Convert.ToString(header["cprojectname"]);
            // The flag may come as the text "1" or "true" in any case; anything else, including
            // empty, reads as false.
            project.IsPrefab = Convert.ToString(header["bprefab"]) == "1" || string.Equals(Convert.ToString(header["bprefab"]), "true", StringComparison.OrdinalIgnoreCase);
            PRFields fields = LoadProjectFields();
            foreach (DataRow row in DASrv.Get("select s.*, i.cname as itemname from wa_wgassignstep s left join wa_pritem i on i.ccode = s.citemname where s.cprojectcode = @p0 order by s.iorder", project.ProjectCode).Rows)
            {
                WGAssignStep step = new WGAssignStep();
                // Only columns present in the result and not holding a PRValue are copied as plain
                // text; the reference values are given value and display below.
                foreach (PRField f in fields)
                    if (row.Table.Columns.Contains(f.Code) && !(step[f.Code] is PRValue))
                        step[f.Code] = ToText(row[f.Code]);
                step.AssignStepCode = ToText(row["cstepcode"]);
                step.AssignProject.Value = project.ProjectCode;
                step.AssignProject.Display = project.ProjectName;
                step.ItemType.Value = ToText(row["citemtype"]);
                step.cItemName.Value = ToText(row["citemname"]);
                step.cItemName.Display = ToText(row["itemname"]);
                step.CalcType.Value = ToText(row["ccalctype"]);
                step.Formula.Content = ToText(row["cformula"]);
                // Each step's formula gets a new, empty query row.
                step.Formula.QueryItem = GetNewClsNormalQuery();
                // Marks the step as read from the database.
                step.ExistInBase = true;
                project.Add(step);
            }
            return project;
        }

        /// <summary>The kinds of calculation: the records of the reference of the steps' ccalctype (code and name).</summary>
        public PRTableData GetCalcType()
        {
            PRField calcType = (PRField)LoadProjectFields()["ccalctype"];
            string key = "", display = "";
            // Without a ccalctype field or its reference object, key stays empty.
            if (calcType != null && calcType.RefObject != "")
                DARef.RefFields(calcType.RefObject, out key, out display);
            // An empty key, from either cause above or a dictionary that lacks the object, gives
            // an empty table keyed by ccode.
            if (key == "")
                return new PRTableData("ccode");
            return Rows("select " + key + " as ccode, " + display + " as cname from " + calcType.RefObject + " order by " + key, "ccode");
        }

        /// <summary>Fails unless the step's wage item is an item of the assignment with a numeric type.</summary>
        public Result CheckQueryDataType(WGAssignStep step)
        {
            Result result = new Result();
            // Only items of element types 6 and 7 are looked up; an unknown code gives no rows and
            // fails.
            DataTable data = DASrv.Get("select cname, idatatype from wa_pritem where ccode = @p0 and ieletype in (6,7)", step.cItemName.Value);
            // For example, an item whose idatatype is PRDecimal passes, while one of any other
            // type than PRInt or PRDecimal fails.
            result.Success = data.Rows.Count > 0 && (Int(data.Rows[0]["idatatype"]) == (int)Model.DataType.PRInt || Int(data.Rows[0]["idatatype"]) == (int)Model.DataType.PRDecimal);
            if (!result.Success)
                result.ErrMsg = "工资项[" + step.cItemName.Display + "]不是数值型的分配项目";
            return result;
        }

        /// <summary>Forgets the fields read, so that items added since are seen.</summary>
        public void RefreshWGItem()
        {
            ClearFields();
        }
    }
}
