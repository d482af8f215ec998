/*
 * Carries a group type and an index type as event data. The constructor sets both, and both can
 * still be changed afterwards through plain properties over private fields.
 */
using System;

namespace LANBENOR.DataCenter
{
    public class IdxSettingEventArgs : EventArgs
    {
        private string _groupType;
        private string _indexType;

        public IdxSettingEventArgs(string groupType, string indexType)
        {
            GroupType = groupType;
            IndexType = indexType;
        }

        public string GroupType
        {
            get => _groupType;
            set => _groupType = value;
        }

        public string IndexType
        {
            get => _indexType;
            set => _indexType = value;
        }
    }
}
