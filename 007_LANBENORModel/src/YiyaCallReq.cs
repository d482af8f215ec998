/*
 * Carries an integer iHitNum at tag 0, a byte array vcNameList at tag 1 and an integer iCallSucc
 * at tag 2. ReadFrom, WriteTo and Display all handle them in that order.
 */
namespace LANBENOR.Model
{
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class YiyaCallReq : ProtocolStruct
    {
        private int _iHitNum;
        /// <summary>
        /// A byte array with no initializer, so it is null until set or read. YiyaCallRsp uses the
        /// same name for a List&lt;string&gt; at a different tag.
        /// </summary>
        private byte[] _vcNameList;
        private int _iCallSucc;

        public YiyaCallReq()
        {
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iHitNum, "iHitNum");
            displayer.Display(this.vcNameList, "vcNameList");
            displayer.Display(this.iCallSucc, "iCallSucc");
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iHitNum = _is.Read(this.iHitNum, 0, false);
            // The current array, null on a fresh instance, is passed to Read with tag 1, and the
            // returned array replaces it.
            this.vcNameList = _is.Read(this.vcNameList, 1, false);
            this.iCallSucc = _is.Read(this.iCallSucc, 2, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iHitNum, 0);
            stream.Write(this.vcNameList, 1);
            stream.Write(this.iCallSucc, 2);
        }

        public int iHitNum
        {
            get
            {
                return this._iHitNum;
            }
            set
            {
                this._iHitNum = value;
            }
        }

        public byte[] vcNameList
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

        public int iCallSucc
        {
            get
            {
                return this._iCallSucc;
            }
            set
            {
                this._iCallSucc = value;
            }
        }
    }
}
