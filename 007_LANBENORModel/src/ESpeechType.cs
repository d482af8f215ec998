/*
 * Speech types; only the default value zero is defined here.
 */
namespace LANBENOR.Model
{
    public enum ESpeechType
    {
        ESpeechType_Default = 0,
    }
}
