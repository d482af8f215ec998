namespace LANBENOR.Model
{
    /// <summary>
    /// 推送设备类型
    /// </summary>
    public enum PUSH_DEVICE_TYPE
    {
        /// <summary>
        /// Zero targets every device; other values pick a single platform.
        /// </summary>
        E_PDT_ALL = 0,                    // 推送全部设备
        E_PDT_ADR = 1,                    // 推送安卓设备
        E_PDT_IOS = 2                     // 推送iOS设备
    }
}
