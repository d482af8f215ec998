/*
 * Wraps a list of RecommendBrokersModel entries with an integer code and a msg string; data is
 * null until assigned.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    public class RecommendBrokersModelRoot
    {
        private int _code;
        private List<RecommendBrokersModel> _data;
        private string _msg;
        public RecommendBrokersModelRoot() { }
        public int code { get { return _code; } set { _code = value; } }
        public List<RecommendBrokersModel> data { get { return _data; } set { _data = value; } }
        public string msg { get { return _msg; } set { _msg = value; } }
    }

}
