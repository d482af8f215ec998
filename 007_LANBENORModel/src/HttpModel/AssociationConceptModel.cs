/*
 * A plain response holder with no logic. success is text rather than a bool, so callers compare
 * strings, and data stays null until assigned.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    public class AssociationConceptModel
    {
        public string success
        {
            get;
            set;
        }
        public int code
        {
            get;
            set;
        }
        public string msg
        {
            get;
            set;
        }
        public List<ACDataItem> data
        {
            get;
            set;
        }
        public string sign
        {
            get;
            set;
        }
    }
}
