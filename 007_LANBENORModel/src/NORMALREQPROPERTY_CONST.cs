/*
 * Exposes one public string constant, NORMALREQPROPERTY, in a class with no other members.
 */
namespace LANBENOR.Model
{
    public class NORMALREQPROPERTY_CONST
    {
        public const string NORMALREQPROPERTY = "NORMALREQ";
    }
}
