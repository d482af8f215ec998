namespace LANBENOR.Model
{
    //压缩方式压缩
    public enum EAudioCompress
    {
        /// <summary>
        /// Zero is the default, so an unset compression field means no compression.
        /// </summary>
        ENOCODE = 0,        //不压缩
        EAMR    = 1,        //AMR压缩方式
        ESPEEX  = 2,        //speex压缩方式
        /// <summary>
        /// ADPCM has no comment, but its value 3 must stay stable like the others.
        /// </summary>
        EADPCM  = 3,
        EFLAC   = 4,    //FLAC编码
    }

    public enum EAudioPrecision
    {
        BIT16   = 0,
    };

    /**  
     Class Name:EAudioRate  
     Class Description: 采样率 
    */ 
    public enum EAudioRate
    {
        /// <summary>
        /// These are indices into rates, not the rate in hertz: 1 means 16kHz, not 1Hz.
        /// </summary>
        R8KHZ = 0, //采样率8kHz
        R16KHZ = 1 //采样率16kHz
    };

    public enum EAudioEngine
    {
        EAudioEngine_NONE = 0,      //无语音引擎
        EAudioEngine_XF = 1,       //使用讯飞语音引擎
        EAudioEngine_WX = 2,            //使用微信语音引擎
    };

    // Boss录音状态新加状态
    public enum EAudioRecordState
    {
        /// <summary>
        /// The states are powers of two (1, 2, 4), so they can be combined as bit flags.
        /// </summary>
        EN_AUDIO_RECORD_START = 1,
        EN_AUDIO_RECORD_DOING = 2,
        EN_AUDIO_RECORD_END = 4,
    }; 
}
