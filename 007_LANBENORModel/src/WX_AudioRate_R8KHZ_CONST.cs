/*
 * Holds the constant 0x1f40, which is 8000 in decimal.
 */
namespace LANBENOR.Model
{
    public class WX_AudioRate_R8KHZ_CONST
    {
        public const int WX_AudioRate_R8KHZ = 0x1f40;
    }
}
