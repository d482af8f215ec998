/*
 * Reports the outcome for one account entry: a return code, a 64-bit account id held in a long,
 * and a flag. WriteTo and ReadFrom handle the three fields as tags 0 to 2, and Display prints them
 * by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class GenAccountIdRspItem : ProtocolStruct
    {
        private int _iRetCode = 0;
        /// <summary>
        /// Stored as a long, but written and read through the UInt32 methods below.
        /// </summary>
        private long _iAccountId = 0L;
        private bool _bAdopted = false;

        public GenAccountIdRspItem()
        {
        }
        ///<summary>
        /// 是否包含异常账户（密码错误，渠道不匹配，账户不存在等等）错误码说明：0成功，非0 为业务错误
        ///</summary>
        public int iRetCode
        {
            get
            {
                return this._iRetCode;
            }
            set
            {
                this._iRetCode = value;
            }
        }
        ///<summary>
        /// 账户id
        ///</summary>
        public long iAccountId
        {
            get
            {
                return this._iAccountId;
            }
            set
            {
                this._iAccountId = value;
            }
        }
        public bool bAdopted
        {
            get
            {
                return this._bAdopted;
            }
            set
            {
                this._bAdopted = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(this.iRetCode, 0);
            // WriteUInt32 is paired with ReadUInt32 in ReadFrom; changing one of the two alone
            // would make the tag 1 value be read with a different method than it was written with.
            encodeStream.WriteUInt32(this.iAccountId, 1);
            encodeStream.Write(this.bAdopted, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iRetCode = _is.Read(this.iRetCode, 0, false);
            this.iAccountId = _is.ReadUInt32(this.iAccountId, 1, false);
            // The flag goes through the object-typed Read overload and is cast back to bool, so
            // the decoder must return a boxed bool for this tag.
            this.bAdopted = (bool)_is.Read((object)this.bAdopted, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iRetCode, "iRetCode");
            displayer.Display(this.iAccountId, "iAccountId");
            displayer.Display(this.bAdopted, "bAdopted");
        }
    }
}
