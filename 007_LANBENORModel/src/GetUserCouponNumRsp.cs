using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 返回优惠券数量
	/// </summary>
	public sealed class GetUserCouponNumRsp : ProtocolStruct
	{
		/// <summary>
		/// <para>注释:优惠券数量</para>
		/// </summary>		
		private int _iCouponNum = 0;
	
		public GetUserCouponNumRsp() 
		{
		}
		
		/// <summary>
		/// <para>注释:优惠券数量</para>
		/// </summary>
		public int iCouponNum
		{
			get { return _iCouponNum; }
			set { _iCouponNum = value; }
		}

        /// <summary>
		/// COde relative to ICode interface
		/// </summary>
		/// <param name="es">Stream for encoding</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);
			// The count is the only field, at tag 0.
			_os.Write(_iCouponNum, 0);;
		}

        /// <summary>
		/// Decode relative to ICode interface
		/// </summary>
		/// <param name="_is">Stream for decoding</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// With tag 0 absent, the count stays 0, the same as an empty coupon set.
			_iCouponNum = _is.Read(_iCouponNum, 0 , false);;
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_iCouponNum, "iCouponNum");
		}

	}
}
