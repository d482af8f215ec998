/*
 * Wraps one UserRiskCommonAttrDto as a plain property, null until assigned, with no protocol
 * encoding.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public class UserRiskDto
    {
        public UserRiskDto()
        {
        }
        UserRiskCommonAttrDto _userRiskCommonAttr;
        public UserRiskCommonAttrDto userRiskCommonAttr
        {
            get {return _userRiskCommonAttr;}
            set { _userRiskCommonAttr = value; }
        }
    }
}
