/*
 * Requests statistics for a list of security codes, with iType choosing the kind of statistics (1
 * or 2, as its field comment lists). The list travels as tag 0 and the type as tag 1 in all three
 * protocol methods.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 证券统计信息 请求
	/// </summary>
	public sealed class SecStatInfoReq : ProtocolStruct
	{
		/// <summary>
		/// The constructor does nothing, so the list stays null until it is set or read.
		/// </summary>
		private List<string> m_vSecCode;	/// <summary>
		/// 证券代码
		/// </summary>

		private int m_iType;	/// <summary>
		/// 1 个股统计信息  2 指数统计信息
		/// </summary>


		public SecStatInfoReq()
		{
		}

		// Properties

		public List<string> vSecCode
		{
			get { return this.m_vSecCode;	}
			set {  this.m_vSecCode = value; }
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

				writer.Write( this.m_vSecCode, 0 );
				writer.Write( this.m_iType, 1 );
		}

		/// <summary>
		/// ReadFrom assigns whatever Read returns for tag 0 over the list.
		/// </summary>
		public override void ReadFrom( ProtocolDecodeStream _is )
		{
			this.m_vSecCode = _is.Read( this.m_vSecCode,  0, false);
			this.m_iType = _is.Read( this.m_iType,  1, false);
		}


		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _disp = new ProtocolDisplayer(_os,_level);

				_disp.Display(this.m_vSecCode, "vSecCode");
				_disp.Display(this.m_iType, "iType");
		}

	}
}
