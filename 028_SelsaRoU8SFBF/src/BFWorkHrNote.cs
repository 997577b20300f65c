/*
 * Serves time-registration documents (WorkHrNoteDs) through service calls that each unwrap the
 * parameter, pass the user context to a fresh BOWorkHrNote, make one call and wrap the result.
 * LoadData is the only method with logic of its own. It picks one of five navigation loads from
 * the Command key, and for the LoadBothDetail style it numbers the rows of the WorkhrNoteSumDetail
 * table so that each row records its summary group and its position inside that group. The other
 * methods forward one key to the business object: an id or code lookup, completed-quantity totals,
 * a reference check, or a save.
 */
using System;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.SF.BO;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.SF;

namespace SelsaRo.U8.SF.BF
{
    /// <summary>
    /// 工时登记单业务
    /// </summary>
    [ServiceVisible(true), EnterpriseService(EnterpriseServiceOption.Supported),
    ClassInterface(ClassInterfaceType.AutoDual), Guid("FF62EFEC-F177-4906-8271-61C74942E9A0")]
    public class BFWorkHrNote : BFObject
    {
        /// <summary>
        /// 载入工时登记单
        /// </summary>
        /// <param name="param">
        /// LoadFirst 载入传入参数格式为 "Command" = LoadFirst、"LoadStyle" = 载入模式
        /// <br />LoadNext 载入传入参数格式为 "Command" = LoadNext、"DocCode" = 登记单编号、"LoadStyle" = 载入模式
        /// <br />LoadPrev 载入传入参数格式为 "Command" = LoadPrev、"DocCode" = 登记单编号、"LoadStyle" = 载入模式
        /// <br />LoadLast 载入传入参数格式为 "Command" = LoadLast、"LoadStyle" = 载入模式
        /// <br />LoadById 载入传入参数格式为 "Command" = LoadById、"Id" = 登记单内码、"LoadStyle" = 载入模式
        /// <br />返回数据格式如下：
        /// 工时登记单DataSet<br />
        /// 载入模式 <see cref="EnumWorkHrNoteStyle" />
        /// </param>
        /// <returns>返回的格式： WorkHrNoteDs</returns>
        public IServiceReturn LoadData(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            BOWorkHrNote bo = new BOWorkHrNote();
            UserContextHelper.TransUserContext(this, bo);
            WorkHrNoteDs wBenchExamOptionDs = null;
            // Command selects the load. LoadStyle is read for every command, so it must be present
            // and unbox to EnumWorkHrNoteStyle, even for LoadById, which does not pass it on.
            string cmd = (string)param["Command"];
            EnumWorkHrNoteStyle Style = (EnumWorkHrNoteStyle)param["LoadStyle"];
            // A Command that matches no case leaves the dataset null.
            switch (cmd)
            {
                case "LoadFirst":
                    wBenchExamOptionDs = bo.LoadFirst(Style);
                    break;
                case "LoadNext":
                    {
                        // LoadNext and LoadPrev move relative to the document whose code is given
                        // in DocCode.
                        string DocCode = (string)param["DocCode"];
                        wBenchExamOptionDs = bo.LoadNext(DocCode, Style);
                        break;
                    }
                case "LoadPrev":
                    {
                        string DocCode = (string)param["DocCode"];
                        wBenchExamOptionDs = bo.LoadPrev(DocCode, Style);
                        break;
                    }
                case "LoadLast":
                    wBenchExamOptionDs = bo.LoadLast(Style);
                    break;
                case "LoadById":
                    {
                        int id = (int)param["Id"];
                        wBenchExamOptionDs = bo.LoadById(id);
                        break;
                    }
            }
            // The numbering compares only each row with the one before it, so the result depends
            // on the order in which the detail rows come back.
            if (Style == EnumWorkHrNoteStyle.LoadBothDetail)
            {
                if (wBenchExamOptionDs.WorkhrNoteSumDetail.Rows.Count > 0)
                {
                    int Rowcount = wBenchExamOptionDs.WorkhrNoteSumDetail.Rows.Count;
                    int SumRow = 0;
                    int DetailRow = 0;
                    // The first row always starts the numbering at summary 0, detail 0.
                    WorkHrNoteDs.WorkhrNoteSumDetailRow dr_now = (WorkHrNoteDs.WorkhrNoteSumDetailRow)wBenchExamOptionDs.WorkhrNoteSumDetail.Rows[0];
                    WorkHrNoteDs.WorkhrNoteSumDetailRow dr_former = dr_now;
                    dr_now.SumRow = SumRow;
                    dr_now.DetailRow = DetailRow;
                    for (int i = 1; i < Rowcount; i++)
                    {
                        dr_now = (WorkHrNoteDs.WorkhrNoteSumDetailRow)wBenchExamOptionDs.WorkhrNoteSumDetail.Rows[i];
                        // A row with the same WorkHrSumId as the previous row continues the group
                        // by raising DetailRow; a different id opens the next group and resets
                        // DetailRow to 0. For WorkHrSumId values 7, 7, 9, 9, 9, 7, the rows get
                        // (SumRow, DetailRow) = (0,0), (0,1), (1,0), (1,1), (1,2), (2,0), so an id
                        // that reappears after another group counts as a new group.
                        if (dr_now.WorkHrSumId == dr_former.WorkHrSumId)
                        {
                            DetailRow++;
                        }
                        else
                        {
                            SumRow++;
                            DetailRow = 0;
                        }
                        dr_now.SumRow = SumRow;
                        dr_now.DetailRow = DetailRow;
                        // Keeping the current row as the previous one holds the comparison to
                        // adjacent rows.
                        dr_former = dr_now;
                    }
                }
            }
            IServiceReturn returnValue = new ServiceReturn();
            // The numbers are written into the loaded dataset itself, so the caller receives them
            // together with the data.
            returnValue.Datas.DataObject = wBenchExamOptionDs;
            return base._WrapObject(param, returnValue);
        }


        /// <summary>
        /// 保存工时登记单
        /// </summary>
        /// <param name="param">
        /// 保存工时登记单参数： WorkHrNoteDs 工时登记单的数据集
        /// <br />返回数据格式如下：
        /// 工时登记单<br />WorkHrNoteDs
        /// </param>
        /// <returns>返回的格式： WorkHrNoteDs</returns>
        public IServiceReturn Save(IPersistParameterBase param)
        {
            base._UnWrapObject(param);
            IServiceReturn returnValue = new ServiceReturn();
            WorkHrNoteDs saveDs = (WorkHrNoteDs)param.DataObject;
            BOWorkHrNote aBOHourReg = new BOWorkHrNote();
            UserContextHelper.TransUserContext(this, aBOHourReg);
            // The dataset returned by Save, not the one sent in, goes back to the caller, so
            // values set by the business object during the save reach the client.
            saveDs = (WorkHrNoteDs)aBOHourReg.Save(saveDs);
            returnValue.Datas.DataObject = saveDs;
            return base._WrapObject(param, returnValue);
        }


        /// <summary>
        /// 根据工时登记单编码获取工时登记单ID
        /// </summary>
        /// <param name="param">
        /// 查询参数： Code 工时登记单编码
        /// 返回数据格式如下：
        /// 数据返回值为工时登记单ID
        /// </param>
        /// <returns></returns>
        public IServiceReturn GetIdByCode(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            // This is a direct string cast: a null value stays null, while a value of another type
            // throws InvalidCastException.
            string Code = (string)param["Code"];
            IServiceReturn returnValue = new ServiceReturn();
            BOWorkHrNote bo = new BOWorkHrNote();
            UserContextHelper.TransUserContext(this, bo);
            int Id = bo.GetIdByCode(Code);
            returnValue.Datas.DataObject = Id;
            return base._WrapObject(param, returnValue);
        }

        /// <summary>
        /// 根据移前单序列ID（MoRoutingShiftId)获取移前单下所有登记单的已完成数量
        /// </summary>
        /// <param name="param">
        /// 查询参数： MoRoutingShiftId 移前单序列ID
        /// 返回数据格式如下：
        /// 数据返回值为登记单完成数量的总计
        /// </param>
        /// <returns></returns>
        public IServiceReturn GetCompletedQtyByMoRoutingShiftId(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            // The unboxing cast needs a boxed int; any other type throws before the business
            // object is called.
            int MoRoutingShiftId = (int)param["MoRoutingShiftId"];
            IServiceReturn returnValue = new ServiceReturn();
            BOWorkHrNote bo = new BOWorkHrNote();
            UserContextHelper.TransUserContext(this, bo);
            decimal CompletedQty = bo.GetCompletedQtyByMoRoutingShiftId(MoRoutingShiftId);
            // The total is passed back as a decimal, just as the business object computed it.
            returnValue.Datas.DataObject = CompletedQty;
            return base._WrapObject(param, returnValue);
        }
        /// <summary>
        /// 根据制造工序单Id（MoRoutingDId）获取该工序下所有登记单的已完成数量
        /// </summary>
        /// <param name="param">
        /// 查询参数： MoRoutingDId 制造工序单Id
        /// 返回数据格式如下：
        /// 数据返回值为登记单完成数量的总计
        /// </param>
        /// <returns></returns>
        public IServiceReturn GetCompletedQtyByMoRoutingDId(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            int MoRoutingDId = (int)param["MoRoutingDId"];
            IServiceReturn returnValue = new ServiceReturn();
            BOWorkHrNote bo = new BOWorkHrNote();
            UserContextHelper.TransUserContext(this, bo);
            decimal CompletedQty = bo.GetCompletedQtyByMoRoutingDId(MoRoutingDId);
            returnValue.Datas.DataObject = CompletedQty;
            return base._WrapObject(param, returnValue);
        }

        /// <summary>
        /// 检查制造工序单Id（MoRoutingDId）在登记单明细表中是否已被引用
        /// </summary>
        /// <param name="param">
        /// 查询参数： MoRoutingDId 制造工序单Id
        /// 返回数据格式如下：
        /// 已被引用返回 true 否则为 false
        /// </param>
        /// <returns></returns>
        public IServiceReturn IsMoRoutingDIdExist(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            int MoRoutingDId = (int)param["MoRoutingDId"];
            IServiceReturn returnValue = new ServiceReturn();
            BOWorkHrNote bo = new BOWorkHrNote();
            UserContextHelper.TransUserContext(this, bo);
            bool isExist = bo.IsMoRoutingDIdExist(MoRoutingDId);
            // The boolean from the business object is passed back unchanged.
            returnValue.Datas.DataObject = isExist;
            return base._WrapObject(param, returnValue);
        }
        /// <summary>
        /// 根据工时登记单ID获取工时登记单编码
        /// </summary>
        /// <param name="param">
        /// 查询参数： Id 工时登记单ID
        /// 返回数据格式如下：
        /// 数据返回值为工时登记单编码
        /// </param>
        /// <returns></returns>
        public IServiceReturn GetCodeById(IQueryParameterBase param)
        {
            base._UnWrapObject(param);
            int ID = (int)param["Id"];
            IServiceReturn returnValue = new ServiceReturn();
            BOWorkHrNote bo = new BOWorkHrNote();
            UserContextHelper.TransUserContext(this, bo);
            string Code = bo.GetCodeById(ID);
            // The code found for the id is passed back as the business object returns it, with no
            // check here.
            returnValue.Datas.DataObject = Code;
            return base._WrapObject(param, returnValue);
        }
    }
}
