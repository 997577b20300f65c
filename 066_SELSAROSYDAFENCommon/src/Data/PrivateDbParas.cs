namespace SELSARO.SYDAFEN.Common.Data
{
    /// <summary>私有数据库参数</summary>
    public struct PrivateDbParas
    {
        /// <summary> 私有库注册号 </summary>
        public int DbRegisterID;
        /// <summary> 私有库注册号 </summary>
        public string DbRegisterCode;
        /// <summary> 物理服务器 </summary>
        public string Computer;
        /// <summary> 实例 </summary>
        public string Instance;
        /// <summary> 数据库 </summary>
        public string DBName;
        /// <summary> 数据库用户 </summary>
        public string DbUser;
        /// <summary> 密码 </summary>
        public string Pwd;
        /// <summary> 备注 </summary>
        public string Memo;
        /// <summary> 此私有库规定需要容纳的单位数量 </summary>
        public int FirmCount;
    }
}
