/*
 * Holds one security status: an int code, a description and a key string. WriteTo, ReadFrom and
 * Display all handle them with tags 0, 1 and 2 in that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 证券状态信息
	/// </summary>
	public sealed class SecStatusInfo : ProtocolStruct
	{
		/// <summary>
		/// Both strings default to string.Empty, so an instance whose description and key were
		/// never set holds empty strings, not null.
		/// </summary>
		private int m_iStatus;	/// <summary>
		/// 证券状态
		/// </summary>

		private string m_sDesc = string.Empty;	/// <summary>
		/// 描述
		/// </summary>

		private string m_sKey = string.Empty;	/// <summary>
		/// 用于缓存的key
		/// </summary>


		public SecStatusInfo()
		{
		}

		// Properties

		public int iStatus
		{
			get { return this.m_iStatus;	}
			set {  this.m_iStatus = value; }
		}

		// Properties

		public string sDesc
		{
			get { return this.m_sDesc;	}
			set {  this.m_sDesc = value; }
		}

		// Properties

		public string sKey
		{
			get { return this.m_sKey;	}
			set {  this.m_sKey = value; }
		}


		/// <summary>
		/// Writes the status, the description and the key through a new ProtocolEncodeStream around
		/// es.
		/// </summary>
		public override void WriteTo( ProtocolEncodeStream es )
		{
			ProtocolEncodeStream	writer = new ProtocolEncodeStream(es);

				writer.Write( this.m_iStatus, 0 );
				writer.Write( this.m_sDesc, 1 );
				writer.Write( this.m_sKey, 2 );
		}

		/// <summary>
		/// Reads each field by its tag and overwrites the current value with the result.
		/// </summary>
		public override void ReadFrom( ProtocolDecodeStream _is )
		{
			this.m_iStatus = _is.Read( this.m_iStatus,  0, false);
			this.m_sDesc = _is.Read( this.m_sDesc,  1, false);
			this.m_sKey = _is.Read( this.m_sKey,  2, false);
		}


		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _disp = new ProtocolDisplayer(_os,_level);

				_disp.Display(this.m_iStatus, "iStatus");
				_disp.Display(this.m_sDesc, "sDesc");
				_disp.Display(this.m_sKey, "sKey");
		}

	}
}
