namespace LANBENOR.Model
{
    //微信语音存储文件类型
    public enum EWXFileType
    {
        /// <summary>
        /// Numbering starts at 1.
        /// </summary>
        WX_FILE_RAW = 1,    //原始数据
        WX_FILE_WAV = 2,    //WAV类型
    };
}
