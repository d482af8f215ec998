/*
 * Defines two request/response pairs of wire messages. The single pair sends one int, eAppId, and
 * gets back one string; the batch pair sends eAppId plus iGenNum and gets back a list of longs.
 * Each class writes its fields to a ProtocolEncodeStream under fixed numeric tags, reads them from
 * a ProtocolDecodeStream under the same tags, and prints them by label through ProtocolDisplayer.
 * A field's tag and type must stay the same in WriteTo and ReadFrom, or a round trip puts values
 * in the wrong field.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class UIDGenIdReq : ProtocolStruct
    {
        private int _eAppId;
        public UIDGenIdReq()
        {
        }

        public int eAppId
        {
            get
            {
                return this._eAppId;
            }
            set
            {
                this._eAppId = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // eAppId goes under tag 0, and ReadFrom reads tag 0 into the same int field; both must
            // change together.
            new ProtocolEncodeStream(es).Write(this._eAppId, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current field value is handed to Read and the returned value replaces it; false
            // is passed as the third argument here, as in every read in this file.
            this._eAppId = _is.Read(this._eAppId, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._eAppId, "eAppId");
        }
    }
    public sealed class UIDGenIdRsp : ProtocolStruct
    {
        /// <summary>
        /// Starts as an empty string rather than null, so a fresh response holds a string before
        /// sUniId is ever set.
        /// </summary>
        private string _sUniId = "";
        public UIDGenIdRsp()
        {
        }
        public string sUniId
        {
            get
            {
                return this._sUniId;
            }
            set
            {
                this._sUniId = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(this._sUniId, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._sUniId = _is.Read(this._sUniId, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._sUniId, "sUniId");
        }
    }
    public sealed class UIDGenIdBatchReq : ProtocolStruct
    {
        private int _eAppId;
        private int _iGenNum;
        public UIDGenIdBatchReq()
        {
        }

        public int eAppId
        {
            get
            {
                return this._eAppId;
            }
            set
            {
                this._eAppId = value;
            }
        }
        public int iGenNum
        {
            get
            {
                return this._iGenNum;
            }
            set
            {
                this._iGenNum = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(this._eAppId, 0);
            // iGenNum follows eAppId under tag 1; ReadFrom reads the two tags in the same order.
            os.Write(this._iGenNum, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._eAppId = _is.Read(this._eAppId, 0, false);
            this._iGenNum = _is.Read(this._iGenNum, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._eAppId, "eAppId");
            _ds.Display(this._iGenNum, "iGenNum");
        }
    }
    public sealed class UIDGenIdBatchRsp : ProtocolStruct
    {
        /// <summary>
        /// No initializer, so the list is null until a caller assigns one or ReadFrom stores what
        /// Read&lt;long&gt; returns.
        /// </summary>
        private List<long> _vUniId;
        public UIDGenIdBatchRsp()
        {
        }
        public List<long> vUniId
        {
            get
            {
                return this._vUniId;
            }
            set
            {
                this._vUniId = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write<long>(this._vUniId, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The existing list, which may be null, is passed to Read<long>, and the field takes
            // the list that comes back.
            this._vUniId = _is.Read<long>(this._vUniId, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<long>(this._vUniId, "vUniId");
        }
    }
}
