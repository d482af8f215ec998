/*
 * Holds the constant 0x3e80, which is 16000 in decimal.
 */
namespace LANBENOR.Model
{
    public class WX_AudioRate_R16KHZ_CONST
    {
        public const int WX_AudioRate_R16KHZ = 0x3e80;
    }
}
