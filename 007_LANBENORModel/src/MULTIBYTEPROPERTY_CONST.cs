/*
 * Defines the string constant MULTIBYTE under the name MULTIBYTEPROPERTY.
 */
namespace LANBENOR.Model
{
    public class MULTIBYTEPROPERTY_CONST
    {
        public const string MULTIBYTEPROPERTY = "MULTIBYTE";
    }
}
