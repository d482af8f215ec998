/*
 * Plain holder for a list of VtTypeConditionSearch entries. Unlike the other types here, it is not
 * a ProtocolStruct and has no encode, decode or display methods.
 */
using System.Collections.Generic;

namespace LANBENOR.Model
{
    public class SelectionCondition
    {
        private List<VtTypeConditionSearch> _vtTypeConditionSearch;
        public SelectionCondition()
        {
        }

        public List<VtTypeConditionSearch> vtTypeConditionSearch
        {
            get
            {
                return this._vtTypeConditionSearch;
            }
            set
            {
                this._vtTypeConditionSearch = value;
            }
        }
    }
}
