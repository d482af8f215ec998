/*
 * Carries an initialization request for factors: an integer class under tag 0, an account ID
 * string under tag 1 and a version string under tag 2. The three fields go through WriteTo and
 * ReadFrom in that order, and Display prints them under their property names.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 因子初始化请求
    /// </summary>
    public sealed class FactorInitReq : ProtocolStruct
    {
        /// <summary>
        /// default(System.Int32) is zero, the same as the default(int) used in the other structs;
        /// the two strings start empty.
        /// </summary>
        private int _iClass = default(System.Int32);
        private string _sAccountId = string.Empty;
        private string _sVersion = string.Empty;

        public FactorInitReq()
        {
        }

        public int iClass
        {
            get { return _iClass; }
            set { _iClass = value; }
        }

        public string sAccountId
        {
            get { return _sAccountId; }
            set { _sAccountId = value; }
        }

        public string sVersion
        {
            get { return _sVersion; }
            set { _sVersion = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream jceos = new ProtocolEncodeStream(es);
            // Tags 0 to 2 must match the tags in ReadFrom field for field.
            jceos.Write(_iClass, 0);
            jceos.Write(_sAccountId, 1);
            jceos.Write(_sVersion, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _iClass = _is.Read(_iClass, 0, false);
            _sAccountId = _is.Read(_sAccountId, 1, false);
            _sVersion = _is.Read(_sVersion, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer wos = new ProtocolDisplayer(_os, _level);
            wos.Display(_iClass, "iClass");
            wos.Display(_sAccountId, "sAccountId");
            wos.Display(_sVersion, "sVersion");
        }
    }
}
