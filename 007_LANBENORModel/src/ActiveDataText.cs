/*
 * Holds a text item about a security: a code, a name, a type name, a description, an update time
 * and a privilege flag, under tags 0 to 5. Strings start empty and ints start at zero. WriteTo,
 * ReadFrom and Display visit the fields in the same order with the same tag numbers, and
 * ActiveDataWebRst carries one of these at its tag 0.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ActiveDataText : ProtocolStruct
    {
        private string dtSecCode = String.Empty;
        private string secName = String.Empty;
        private string typeName = String.Empty;
        private string desc = String.Empty;
        /// <summary>
        /// The update time is an int with no unit fixed by this class.
        /// </summary>
        private int updateTime = 0;
        /// <summary>
        /// The privilege flag is an int rather than a bool, so any value, including values other
        /// than 0 and 1, is carried as sent.
        /// </summary>
        private int isPrivilege = 0;

        public ActiveDataText()
        {
        }

        public string sDtSecCode
        {
            get { return this.dtSecCode; }
            set { this.dtSecCode = value; }
        }
        public string sSecName
        {
            get { return this.secName; }
            set { this.secName = value; }
        }
        public string sTypeName
        {
            get { return this.typeName; }
            set { this.typeName = value; }
        }
        public string sDesc
        {
            get { return this.desc; }
            set { this.desc = value; }
        }
        public int iUpdateTime
        {
            get { return this.updateTime; }
            set { this.updateTime = value; }
        }
        public int iIsPrivilege
        {
            get { return this.isPrivilege; }
            set { this.isPrivilege = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sDtSecCode, 0);
            _os.Write(this.sSecName, 1);
            _os.Write(this.sTypeName, 2);
            _os.Write(this.sDesc, 3);
            _os.Write(this.iUpdateTime, 4);
            _os.Write(this.iIsPrivilege, 5);
        }

        /// <summary>
        /// The reads run in tag order 0 to 5, each taking the current value and storing the result.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.sSecName = _is.Read(this.sSecName, 1, false);
            this.sTypeName = _is.Read(this.sTypeName, 2, false);
            this.sDesc = _is.Read(this.sDesc, 3, false);
            this.iUpdateTime = _is.Read(this.iUpdateTime, 4, false);
            this.iIsPrivilege = _is.Read(this.iIsPrivilege, 5, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDtSecCode, "sDtSecCode");
            _ds.Display(this.sSecName, "sSecName");
            _ds.Display(this.sTypeName, "sTypeName");
            _ds.Display(this.sDesc, "sDesc");
            _ds.Display(this.iUpdateTime, "iUpdateTime");
            _ds.Display(this.iIsPrivilege, "iIsPrivilege");
        }
    }

}
