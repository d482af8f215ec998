/*
 * Holds a string sName at tag 0, an integer iSubCmd at tag 1 and a list of strings vcNameList at
 * tag 2. Display and WriteTo name the string element type through their generic overloads.
 */
namespace LANBENOR.Model
{
    using System.Collections.Generic;
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class YiyaCallRsp : ProtocolStruct
    {
        private string _sName = string.Empty;
        private int _iSubCmd;
        /// <summary>
        /// Has no initializer, so the list is null until ReadFrom or a caller assigns it, while
        /// sName starts as string.Empty.
        /// </summary>
        private List<string> _vcNameList;

        public YiyaCallRsp()
        {
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sName, "sName");
            displayer.Display(this.iSubCmd, "iSubCmd");
            displayer.Display<string>(this.vcNameList, "vcNameList");
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sName = _is.Read(this.sName, 0, false);
            this.iSubCmd = _is.Read(this.iSubCmd, 1, false);
            // Reads tag 2 as a list of strings, whereas YiyaCallReq reads its vcNameList at tag 1
            // as a byte array.
            this.vcNameList = _is.Read(this.vcNameList, 2, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.sName, 0);
            stream.Write(this.iSubCmd, 1);
            // Written at tag 2 with the string element type given explicitly, matching the tag
            // ReadFrom uses.
            stream.Write<string>(this.vcNameList, 2);
        }

        public string sName
        {
            get
            {
                return this._sName;
            }
            set
            {
                this._sName = value;
            }
        }

        public int iSubCmd
        {
            get
            {
                return this._iSubCmd;
            }
            set
            {
                this._iSubCmd = value;
            }
        }

        public List<string> vcNameList
        {
            get
            {
                return this._vcNameList;
            }
            set
            {
                this._vcNameList = value;
            }
        }
    }
}
