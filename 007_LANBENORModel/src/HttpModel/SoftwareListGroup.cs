/*
 * Groups SoftwareListItem entries under a name; list stays null until assigned, so readers must
 * check it before iterating.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    public class SoftwareListGroup
    {
        private string _name;
        private List<SoftwareListItem> _list;
        public SoftwareListGroup() { }
        public string name { get { return _name; } set { _name = value; } }
        public List<SoftwareListItem> list { get { return _list; } set { _list = value; } }
    }
}
