namespace LANBENOR.Model
{
    /// <summary>
    /// 音频类型
    /// </summary>
    public enum E_MEDIA_TYPE
    {
        /// <summary>
        /// 语音
        /// </summary>
        E_MT_AUDIO = 0,

        /// <summary>
        /// 视频
        /// </summary>
        E_MT_VIDEO = 1,

        /// <summary>
        /// 未定义
        /// </summary>
        E_MT_ERROR = -1
    }
}
