/*
 * Carries a single list of SaleDepSecDetail records through the protocol layer. WriteTo puts the
 * list under tag 0, ReadFrom takes it back from tag 0, and Display hands it to a ProtocolDisplayer
 * under the name vDetail.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;


namespace LANBENOR.Model
{
    public sealed class GetSaleDepTradeDetailRsp : ProtocolStruct
    {
        public GetSaleDepTradeDetailRsp()
		{
		}
        #region Public member functions

        /// <summary>
		/// 序列化对象
		/// <summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
           ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
		_os.Write(vDetail, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
		// The current list is passed to Read along with tag 0, and whatever Read returns replaces
		// it. Tag 0 here must stay in step with the tag used in WriteTo.
		vDetail = _is.Read<SaleDepSecDetail>(vDetail, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vDetail, "vDetail");
		}

        #endregion

        #region Public properties

		public List<SaleDepSecDetail> vDetail
		{
			set
			{
				this.detail = value;
			}

			get
			{
				return this.detail;
			}
		}

        #endregion

        #region Private member variables

		private List<SaleDepSecDetail> detail;

        #endregion
    }

}
