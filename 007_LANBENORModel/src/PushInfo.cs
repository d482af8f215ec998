/*
 * Defines the request and reply records for a push. MqPushReq nests one PushData at tag 0,
 * followed by a user scope, a user type and a string tag list at tags 1 to 3. MqPushRsp returns
 * only a return code at tag 0. Both classes write, read and display their fields in the same tag
 * order, so each field's number must be the same in WriteTo and in ReadFrom.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class MqPushReq : ProtocolStruct
    {
        public MqPushReq()
        {
        }

        public PushData stPushData
        {
            get
            {
                return this.juj;
            }
            set
            {
                this.juj = value;
            }
        }

        public string sUserScope
        {
            get
            {
                return this.juk;
            }
            set
            {
                this.juk = value;
            }
        }

        public string sUserType
        {
            get
            {
                return this.jul;
            }
            set
            {
                this.jul = value;
            }
        }

        /// <summary>
        /// Null by default. It is written at tag 3 through the list-of-string overload.
        /// </summary>
        public List<string> vTagList
        {
            get
            {
                return this.jum;
            }
            set
            {
                this.jum = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.stPushData, 0);
            _os.Write(this.sUserScope, 1);
            _os.Write(this.sUserType, 2);
            _os.Write<string>(this.vTagList, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The nested PushData is read by type and tag alone, without the current value, unlike
            // the string fields after it.
            this.stPushData = _is.Read<PushData>(0, false);
            this.sUserScope = _is.Read(this.sUserScope, 1, false);
            this.sUserType = _is.Read(this.sUserType, 2, false);
            this.vTagList = _is.Read<string>(this.vTagList, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<PushData>(this.stPushData, "stPushData");
            _ds.Display(this.sUserScope, "sUserScope");
            _ds.Display(this.sUserType, "sUserType");
            _ds.Display<string>(this.vTagList, "vTagList");
        }

        private PushData juj;

        /// <summary>
        /// Both strings start empty, while stPushData and vTagList stay null until assigned or
        /// decoded.
        /// </summary>
        private string juk = string.Empty;

        private string jul = string.Empty;

        private List<string> jum;
    }
    /// <summary>
    /// Reply carrying only a return code, which is zero on a new instance. It has no message field.
    /// </summary>
    public sealed class MqPushRsp : ProtocolStruct
    {
        public MqPushRsp()
        {
        }

        public int iRetCode
        {
            get
            {
                return this.jun;
            }
            set
            {
                this.jun = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iRetCode, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iRetCode = _is.Read(this.iRetCode, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(this.iRetCode, "iRetCode");
        }

        private int jun;
    }
}
