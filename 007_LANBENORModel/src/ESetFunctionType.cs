/*
 * Device settings numbered 1 to 11, such as screen rotation, GPS, Wi-Fi, TTS, flight, mute and
 * vibrate mode.
 */
namespace LANBENOR.Model
{
    public enum ESetFunctionType
    {
        EFT_SCREEN_ROTATE = 1,
        EFT_GPS = 2,
        EFT_BLUE_TOOTH = 3,
        EFT_DATA_SYNC = 4,
        EFT_WIFI = 5,
        EFT_MOBILE_NETWORK = 6,
        EFT_TTS = 7,
        EFT_OFFLINE_ASR = 8,
        EFT_FLIGHT_MODE = 9,
        EFT_MUTE_MODE = 10,
        EFT_VIBRATE_MODE = 11,
    }
}
