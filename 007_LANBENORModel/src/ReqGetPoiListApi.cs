/*
 * Request carrying a byte array, a list of int types and four int settings under tags 0 to 5. It
 * differs from the other structs here in two ways: three of its ints have non-zero initial values,
 * and ReadFrom passes true rather than false as each Read's third argument. WriteTo, ReadFrom and
 * Display share one property order.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ReqGetPoiListApi : ProtocolStruct
    {
        public ReqGetPoiListApi() { }
        #region 协议属性
        /// <summary>
        /// The byte array and list start null, since no initializer creates them; ReadFrom passes
        /// these current references to Read.
        /// </summary>
        private byte[] m_vLBSKeyData;
        public byte[] vLBSKeyData
        {
            get { return m_vLBSKeyData; }
            set { m_vLBSKeyData = value; }
        }

        private List<int> m_vTypes;
        public List<int> vTypes
        {
            get { return m_vTypes; }
            set { m_vTypes = value; }
        }

        /// <summary>
        /// Initial values are 100 for iRadius, 10 for iReqNum and 1 for iSortMethod, while
        /// iBeginPos starts at 0; a new instance encodes these unless they are set.
        /// </summary>
        private int m_iRadius = 100;
        public int iRadius
        {
            get { return m_iRadius; }
            set { m_iRadius = value; }
        }

        private int m_iBeginPos;
        public int iBeginPos
        {
            get { return m_iBeginPos; }
            set { m_iBeginPos = value; }
        }

        private int m_iReqNum = 10;
        public int iReqNum
        {
            get { return m_iReqNum; }
            set { m_iReqNum = value; }
        }

        private int m_iSortMethod = 1;
        public int iSortMethod
        {
            get { return m_iSortMethod; }
            set { m_iSortMethod = value; }
        }

        #endregion

        #region 协议编解码接口实现
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vLBSKeyData, 0);
            _os.Write<int>(vTypes, 1);
            _os.Write(iRadius, 2);
            _os.Write(iBeginPos, 3);
            _os.Write(iReqNum, 4);
            _os.Write(iSortMethod, 5);
        }

        /// <summary>
        /// The true passed with every tag is the only argument that differs from the other ReadFrom
        /// methods here.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vLBSKeyData = _is.Read(this.vLBSKeyData, 0, true);
            this.vTypes = _is.Read<int>(this.vTypes, 1, true);
            this.iRadius = _is.Read(this.iRadius, 2, true);
            this.iBeginPos = _is.Read(this.iBeginPos, 3, true);
            this.iReqNum = _is.Read(this.iReqNum, 4, true);
            this.iSortMethod = _is.Read(this.iSortMethod, 5, true);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vLBSKeyData, "vLBSKeyData");
            _ds.Display(this.vTypes, "vTypes");
            _ds.Display(this.iRadius, "iRadius");
            _ds.Display(this.iBeginPos, "iBeginPos");
            _ds.Display(this.iReqNum, "iReqNum");
            _ds.Display(this.iSortMethod, "iSortMethod");
        }

        #endregion
    }
}
