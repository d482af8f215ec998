using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 返回优惠券列表
	/// </summary>
	public sealed class GetUserCouponListRsp : ProtocolStruct
	{
		/// <summary>
		/// <para>注释:优惠券列表</para>
		/// </summary>		
		private List<AccuPointCoupon> _vList;
	
		public GetUserCouponListRsp() 
		{
		}
		
		/// <summary>
		/// <para>注释:优惠券列表</para>
		/// </summary>
		public List<AccuPointCoupon> vList
		{
			get { return _vList; }
			set { _vList = value; }
		}

        /// <summary>
		/// COde relative to ICode interface
		/// </summary>
		/// <param name="es">Stream for encoding</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
			// The whole coupon list sits under tag 0. A null list is passed to the stream as it
			// is.
			_os.Write(_vList, 0);
		}

        /// <summary>
		/// Decode relative to ICode interface
		/// </summary>
		/// <param name="_is">Stream for decoding</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// If tag 0 is absent, the existing _vList is returned, which is null on a fresh
			// object.
			_vList = _is.Read(_vList, 0 , false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_vList, "vList");
		}

	}
}
