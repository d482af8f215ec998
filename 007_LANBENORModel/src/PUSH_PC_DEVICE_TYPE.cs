namespace LANBENOR.Model
{
    /// <summary>
    /// 推送设备类型
    /// </summary>
    public enum PUSH_PC_DEVICE_TYPE
    {
        /// <summary>
        /// Here zero means app and 1 means all, which is not the order used in PUSH_DEVICE_TYPE.
        /// </summary>
        E_PC_PDT_APP = 0,                    // APP
        E_PC_PDT_ALL = 1,                    // 全部设备
        E_PC_PDT_PC = 2,                     // PC
    }
}
