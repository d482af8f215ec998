/*
 * Exposes one double constant equal to double.MaxValue.
 */
namespace LANBENOR.Model
{
    public class FORM_NAN_CONST
    {
        public const double FORM_NAN = 1.7976931348623157E+308d;
    }
}
