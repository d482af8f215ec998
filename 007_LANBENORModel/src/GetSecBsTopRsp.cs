/*
 * Response carrying two SecBsInfo lists: vSecBsInfoBuy under tag 0 and vSecBsInfoSell under tag 1.
 * WriteTo, ReadFrom and Display all handle the buy list before the sell list.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;


namespace LANBENOR.Model
{
    public sealed class GetSecBsTopRsp : ProtocolStruct
    {
        public GetSecBsTopRsp()
		{
		}
        #region Public member functions

        /// <summary>
		/// 序列化对象
		/// <summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
           ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
		_os.Write(vSecBsInfoBuy, 0);
		_os.Write(vSecBsInfoSell, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
		// Both lists share the element type SecBsInfo, so only the tag number tells them apart.
		// Swapping 0 and 1 here without doing the same in WriteTo would exchange the buy and sell
		// lists.
		vSecBsInfoBuy = _is.Read<SecBsInfo>(vSecBsInfoBuy, 0, false);
		vSecBsInfoSell = _is.Read<SecBsInfo>(vSecBsInfoSell, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vSecBsInfoBuy, "vSecBsInfoBuy");
			_ds.Display(vSecBsInfoSell, "vSecBsInfoSell");
		}

        #endregion

        #region Public properties

		public List<SecBsInfo> vSecBsInfoBuy
		{
			set
			{
				this.secBsInfoBuy = value;
			}

			get
			{
				return this.secBsInfoBuy;
			}
		}

		public List<SecBsInfo> vSecBsInfoSell
		{
			set
			{
				this.secBsInfoSell = value;
			}

			get
			{
				return this.secBsInfoSell;
			}
		}

        #endregion

        #region Private member variables

		private List<SecBsInfo> secBsInfoBuy;
		
		private List<SecBsInfo> secBsInfoSell;

        #endregion
    }

}
