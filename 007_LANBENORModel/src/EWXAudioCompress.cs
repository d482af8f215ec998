namespace LANBENOR.Model
{
    //微信语音压缩算法
    public enum EWXAudioCompress
    {
        /// <summary>
        /// There is no 2 or 3; the values are fixed codes, not a sequence.
        /// </summary>
        WX_ZIP_RAW    = 1,  //PCM原始
        WX_ZIP_SPEEX  = 4,  //speex编码
        WX_ZIP_AMR    = 5,  //amr编码
    };     
}
