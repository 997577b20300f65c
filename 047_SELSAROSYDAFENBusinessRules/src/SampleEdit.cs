/*
 * Applies edits to samples. Each public method opens a new SampleEditAccess with the connection
 * string from the base class, passes its arguments on unchanged, and disposes the access object
 * when the call returns. No state is kept between calls, so the methods do not depend on being
 * called in any set order. All validation and persistence happen inside the access layer.
 */
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.Common.Util;

namespace SELSARO.SYDAFEN.BusinessRules
{
	/// <summary>
	/// 指标定义过程中需要调用的知识库编辑类
	/// </summary>
	public class SampleEdit : RuleBase
	{
		#region 构造方法
        public SampleEdit(string AccConnStr)
            : base(AccConnStr)
		{
		}
		#endregion 

		#region 指标库编辑更新
        public void UpdateSampleEditData(int SampleAttribID, SampleEditData data)
		{
            using (SampleEditAccess vse = new SampleEditAccess(GetAccConnStr()))
			{
				vse.UpdateSampleEditData(SampleAttribID, data);
			}
		}
        /// <summary>
        /// Forwards in the same way as UpdateSampleEditData, but calls the access layer's
        /// append-sheet variant.
        /// </summary>
        public void UpdateSampleEditDataForAppendSheet(int SampleAttribID, SampleEditData data)
        {
            using (SampleEditAccess vse = new SampleEditAccess(GetAccConnStr()))
            {
                vse.UpdateSampleEditDataForAppendSheet(SampleAttribID, data);
            }
        }
		#endregion

		#region 指标定义
		/// <summary>
		/// 将指标库实使用
		/// </summary>
        public void SampleApply(int SampleAttribID, string SampleStamp)
		{	
            using (SampleEditAccess vse = new SampleEditAccess(GetAccConnStr()))
			{
                vse.SampleApply(SampleAttribID, SampleStamp);
			}
		}

		/// <summary>
		/// 将指标库版本作为需要的版本删除
		/// </summary>
        public void DeleteUsedSample(int SampleAttribID, string SampleStamp)
		{
            using (SampleEditAccess vse = new SampleEditAccess(GetAccConnStr()))
			{
                vse.DeleteUsedSample(SampleAttribID, SampleStamp);
			}
		}

		/// <summary>
		///  更新指标库单元格
		/// </summary>
        public void UpdateSampleCellData(int sampleID, string cellContent, ref string timeStamp)
		{
            using (SampleEditAccess vse = new SampleEditAccess(GetAccConnStr()))
			{
                // Because timeStamp is passed by ref, the caller sees any new value the access
                // layer assigns to it.
                vse.UpdateSampleCellData(sampleID, cellContent, ref timeStamp);
			}
		}
		

		#endregion
	}
}
