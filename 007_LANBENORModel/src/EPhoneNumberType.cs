/*
 * Phone number kinds, with zero meaning unspecified, then mobile, resident and office.
 */
namespace LANBENOR.Model
{
    public enum EPhoneNumberType
    {
        PHONE_NUMBER_TYPE_NOT_SPECIFY = 0,
        PHONE_NUMBER_TYPE_MOBILE = 1,
        PHONE_NUMBER_TYPE_RESIDENT = 2,
        PHONE_NUMBER_TYPE_OFFICE = 3,
    }
}
