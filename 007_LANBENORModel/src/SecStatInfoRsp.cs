/*
 * Carries a list of SecStatInfo entries at tag 0 and the same 1 or 2 type code used by
 * SecStatInfoReq at tag 1. WriteTo, ReadFrom and Display all keep that order.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 证券统计信息 回应
	/// </summary>
	public sealed class SecStatInfoRsp : ProtocolStruct
	{
		/// <summary>
		/// The list starts null and stays so until it is assigned or read from the stream.
		/// </summary>
		private List<SecStatInfo> m_vSecStatInfo;	/// <summary>
		/// 证券统计信息
		/// </summary>

		private int m_iType;	/// <summary>
		/// 1 个股统计信息  2 指数统计信息
		/// </summary>


		public SecStatInfoRsp()
		{
		}

		// Properties

		public List<SecStatInfo> vSecStatInfo
		{
			get { return this.m_vSecStatInfo;	}
			set {  this.m_vSecStatInfo = value; }
		}

		// Properties

		public int iType
		{
			get { return this.m_iType;	}
			set {  this.m_iType = value; }
		}


		public override void WriteTo( ProtocolEncodeStream es )
		{
			ProtocolEncodeStream	writer = new ProtocolEncodeStream(es);

				writer.Write( this.m_vSecStatInfo, 0 );
				writer.Write( this.m_iType, 1 );
		}

		/// <summary>
		/// The decoded list is assigned over the field, so the reference held before is dropped.
		/// </summary>
		public override void ReadFrom( ProtocolDecodeStream _is )
		{
			this.m_vSecStatInfo =  _is.Read( this.m_vSecStatInfo,  0, false);
			this.m_iType = _is.Read( this.m_iType,  1, false);
		}


		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _disp = new ProtocolDisplayer(_os,_level);

				_disp.Display(this.m_vSecStatInfo, "vSecStatInfo");
				_disp.Display(this.m_iType, "iType");
		}

	}
}
