/*
 * Speech file formats numbered from zero: MP3, WAV and AMR.
 */
namespace LANBENOR.Model
{
    public enum ESpeechFileFormat
    {
        ESpeechType_MP3 = 0,
        ESpeechType_WAV = 1,
        ESpeechType_AMR = 2,
    }
}
