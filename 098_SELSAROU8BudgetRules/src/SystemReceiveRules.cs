/*
 * A thin rules wrapper for receiving exchanged data. The preview is produced by a new DataReceive
 * from the file content and the source list. The import hands the package to whichever
 * IDataExchange implementation the caller passes in.
 */
using System;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework.DataExchange;

namespace SELSARO.U8.Budget.Rules
{
    public class SystemReceiveRules : RulesBase
    {
        /// <summary>
        /// 数据接收预览
        /// </summary>
        /// <param name="objID">数据ID列表</param>
        /// <param name="fileData">压缩文件内容</param>
        /// <returns>预览信息</returns>
        public string SystemReceivePreview(Object objID, string fileData, IDataExchangeCollection sourceList)
        {
            DataReceive dataReceive = new DataReceive();
            return dataReceive.SystemReceivePreview(null, fileData, sourceList);
        }

        public void SystemReceive(IDataExchange obj, SELSARO.U8.Budget.SystemFramework.DataExchange.DataExchange package)
        {
            // The importer that runs depends entirely on the IDataExchange instance passed in.
            // This method adds no validation and no transaction check of its own.
            obj.Import(package);     
        }

        public SystemReceiveRules(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
        { }
    }

    
    
}
