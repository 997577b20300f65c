/*
 * Edits one WGAssignProject and its WGAssignStep rows on top of SetPRBaseClass. The constructor
 * creates a DAWGAssignProject in the base _daSrv field, and it loads the field definitions once.
 * _project comes into being through GetNewPRRowData or GetWGAssignProject. It must be set before
 * GetNewProjectStep, CheckPRDatas or SavePRTableData, because they dereference it without a check.
 * GetNewProjectStep appends steps to it. CheckPRDatas validates the header and then each live
 * step, and SavePRTableData hands the whole project to the data layer.
 */
using System;

using System.Runtime.InteropServices;

using EVVOLIN.HR.PR.DAL;
using EVVOLIN.HR.PR.Model;
using EVVOLIN.HR.PR.MultiLan;


namespace EVVOLIN.HR.PR.BLL
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class SetWGAssignProject : SetPRBaseClass
    {
      
        /// <summary>
        /// Null until GetNewPRRowData or GetWGAssignProject assigns it; each assignment replaces
        /// the project being edited.
        /// </summary>
        private WGAssignProject _project;
        /// <summary>
        /// Field definitions read from the data layer in the constructor; GetNewPRRowData builds
        /// rows from them and CheckRowData walks them.
        /// </summary>
        private PRFields _projectFields;
        public SetWGAssignProject()
        {
            // DASrv casts _daSrv back to DAWGAssignProject, so this assignment is what makes every
            // DASrv call below work.
            _daSrv = new DAWGAssignProject();
            _projectFields=DASrv.LoadProjectFields();
        }

        /// <summary>
        /// 数据访问对象
        /// </summary>
        private DAWGAssignProject DASrv{get{return (DAWGAssignProject)_daSrv;}}

       
        /// <summary>
        /// 工资项目
        /// </summary>
        public WGAssignProject CurrentProject{ get{return _project;}set{_project =value;}}
        public PRFields ProjectFields
        {
            get{return _projectFields;}
            set{_projectFields=value;}
        }
        
       
        /// <summary>
        /// 基类虚方法 校验数据表中的一行数据(例行检验实现：如必输项的检验，数据类型检验等等)
        /// </summary>
        /// <param name="rd"></param>
        /// <returns></returns>
        protected override Result CheckPRDatasByBusiness(PRRowData rd)
        {
            // The row must actually be a WGAssignStep; any other PRRowData throws
            // InvalidCastException here.
            WGAssignStep step=(WGAssignStep)rd;
            Result result = new Result();
            // Starts as success; each failing check below sets Success false and overwrites
            // ErrMsg, so when several checks fail only the last message is returned.
            result.Success=true;
	
            //若方案编辑界面预制项目中，输入工资项名称为空
            if(step.cItemName.Value.Trim()==string.Empty)
            {
                result.Success=false;
                result.ErrMsg =MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.setwgassignproject.00125");
            }
            
            //若方案编辑界面预制项目中，输入工资项的算法类型为空
            if(step.CalcType.Value.Trim()==string.Empty)
            {
                result.Success=false;
                result.ErrMsg =MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.setwgassignproject.00123");
            }

           
            //若在方案编辑界面,录入工资项(cItemName)重复
            foreach(PRRowData rrd in _project)     
            {
                if(rrd.Operate==OperateType.Delete) 
                    continue;

                if(rrd.Key!=step.Key && ((WGAssignStep)rrd).cItemName.Value==step.cItemName.Value)
                {
                    result.Success=false;
                    result.ErrMsg =MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.SetWGAssignProject.00149");
                }

            }

            return result;
        }

       
        public override Result CheckRowData(PRRowData rd)
        {
            Result result = new Result();
            try
            {

                // Field codes are compared case-insensitively. The key field is only required to
                // be non-empty, cprojectname is skipped, and every other field goes through
                // CheckValueByDataType. The loop stops at the first field that yields an error
                // message.
                foreach (PRFieldBaseClass fbc in ProjectFields)
                {
                    if (fbc.Code.ToLower() == this.KeyCode.ToLower())
                    {
                        if (rd.Key.ToString() == null || rd.Key.ToString() == "")
                        {
                            result.Success = false;
                            result.ExceptionMsg = "主键为空";
                            return result;
                        }
                    }
                    else
                    {
                        //方案名称不参与校验
                        if (fbc.Code.ToLower() == "cprojectname")
                        {
                            continue;
                        }
						
                        // result is replaced for each field, and failure is detected from a
                        // non-empty ErrMsg rather than from Success, so Success is forced false
                        // before returning.
                        result = CheckValueByDataType(fbc, rd);
                        if (result.ErrMsg != "" && result.ErrMsg != null)
                        {
                            result.Success = false;
                            return result;
                        }
                    }
                }

                result.Success = true;
                return result;
            }
            catch (Exception e)
            {
                // Any exception is turned into a failed Result carrying ExceptionMsg, so callers
                // get no throw from this method.
                result.ExceptionMsg = "校验数据 CheckRowData " + e.Message;
                result.Success = false;
                return result;
            }
        }

       
        /// <summary>
        /// 取得新数据行(工资方案主表数据行)
        /// </summary>
        /// <param name="rd"></param>
        /// <returns></returns>
        public override Result GetNewPRRowData(out PRRowData rd)
        {
            // The new row is added to _prTD before result.Success is looked at, so it is added
            // whether or not the base call succeeded.
            Result result = base.GetNewPRRowData(ProjectFields,out rd);
            _prTD.Add(rd);

            if (result.Success)
            {
                // Starts a fresh project that replaces any loaded one; the code is copied from the
                // row's key column, and IsPrefab false keeps CheckPRDatas from rejecting it as
                // prefab.
                _project = new WGAssignProject();
                _project.Operate = rd.Operate;
                _project.ProjectCode = rd[KeyCode].ToString();
                _project.IsPrefab = false;
            }
		
			
            return result;
        }

        /// <summary>
        /// 取得方案步骤行对象 此方法是共用的方法
        /// </summary>
        /// <param name="itemtype"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        public Result GetNewProjectStep(WGAssignItemType itemtype,out WGAssignStep step)
        {
            Result result=new Result();
            step=new WGAssignStep();
            // A new upper-case GUID gives each step a distinct code with no lookup.
            step.AssignStepCode=System.Guid.NewGuid().ToString().ToUpper().Trim();
            step.AssignStepDesc=string.Empty;
            PRValue prValue=new PRValue();
            prValue.Value=CurrentProject.ProjectCode;
            prValue.Display=CurrentProject.ProjectName;
            step.AssignProject=prValue;
            // Order is the step count before this step is added, so positions are zero-based: the
            // first step gets "0" and the third gets "2".
            step.Order=CurrentProject.Count.ToString();
            prValue=new PRValue();
            if(itemtype==WGAssignItemType.Prefab)
            {
                prValue.Value="6";
                step.ItemType=prValue;
            }
            else
            {

                prValue.Value="7";
                step.ItemType=prValue;
            }
            // Each step gets its own query object from the data layer for its formula.
            step.Formula.QueryItem=DASrv.GetNewClsNormalQuery();
			
            step.Operate=OperateType.Insert;

            // The step joins CurrentProject, so the header checks and the per-step checks in
            // CheckPRDatas will see it.
            CurrentProject.Add(step);
            result.Success=true;
            return result;
        }

        public override Result CheckPRDatas()
        {
            Result result=new Result();
	
            //校验方案编号
            if(_project.ProjectCode.Trim()==string.Empty)
            {
                result.Success=false;
                result.ErrMsg=MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.setwgassignproject.00122");
				
                return result;
            }

            //校验方案名称
            if(_project.ProjectName.Trim()==string.Empty)
            {
                result.Success=false;
                result.ErrMsg =MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.setwgassignproject.00121");
				
                return result;
            }

            //工资项目预制
            if(_project.IsPrefab==true)
            {
                result.Success=false;
                result.ErrMsg =MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.setwgassignproject.00120");
				
                return result;
            }

            //若工资项目重名
            if(DASrv.CheckProjectNameIsExist(_project))
            {
                result.Success=false;
                result.ErrMsg =MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.setwgassignproject.00148");
				
                return result;
            }

            // The in-use lookup applies only when the whole project is being deleted.
            if(_project.Operate==OperateType.Delete)
            {
                if(DASrv.CheckProjectIsBeUsed(_project))
                {
                    result.Success=false;
                    result.ErrMsg =MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.setwgassignproject.00146");
					
                    return result;
                }
            }

            //检查数据是不是违反例行检验 如主健不能为空 数据类型不符等等

            foreach(PRRowData rrd in _project)
            {
                // Steps being deleted or undone are not validated; each remaining step must pass
                // the field-type checks before the business checks run.
                if (rrd.Operate==OperateType.Delete || rrd.Operate==OperateType.UnDo || rrd.Operate== OperateType.Modify_UnDo)
                    continue;

                result=CheckRowData(rrd);
                if (!result.Success) return result;
                
                result=CheckPRDatasByBusiness(rrd);
                if (!result.Success)return result;
            }

            // Success is re-derived from the messages; with no steps to check, result is still the
            // fresh one from the top, and it counts as success when both messages are null or
            // empty.
            if((result.ErrMsg==null || result.ErrMsg=="") && (result.ExceptionMsg==null || result.ExceptionMsg==""))
                result.Success=true;
            else
                result.Success=false;

            return result;
            
            
        }

        public override Result SavePRTableData()
        {
            // Saves the whole project, header and steps; it does not call CheckPRDatas itself, so
            // callers validate first.
            return DASrv.SavePRData(_project);
        }

           
        /// <summary>
        /// 返回工资方案
        /// </summary>
        /// <returns></returns>
        public Result GetWGAssignProject(string ckey)
        {
            Result result=new Result();

            try
            {
                // Looks up the row for ckey in _prTD and loads the full project for it; any
                // exception, including from the lookup, is reported through ExceptionMsg.
                _project=DASrv.GetWGAssignProject(_prTD[ckey]);
                result.Success=true;
            }
            catch(Exception e)
            {
                result.Success=false;
                result.ExceptionMsg=e.Message;
            }
           
            return result;
            
        }

        //取得算法类型列表  
        public PRTableData GetCalcType()
        {
            return DASrv.GetCalcType();
        }
		
        //校验工资项的算法类型与取数公式中的类型是否兼容
        public Result CheckQueryDataType(WGAssignStep step)
        {
            // An empty item name is rejected before the data layer is asked about type
            // compatibility.
            if(step.cItemName.Value.Trim()==string.Empty)
            {
                Result result = new Result();
                result.Success=false;
                result.ErrMsg =MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.setwgassignproject.00119");
                return result;
            }
            
            return DASrv.CheckQueryDataType(step);
           
        }

        public void RefreshWGItem()
        {
            DASrv.RefreshWGItem();
        }

    }
}
