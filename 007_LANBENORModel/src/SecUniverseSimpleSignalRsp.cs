/*
 * Carries a list of UniverseSimpleSignal results at tag 0 and nothing else. WriteTo, ReadFrom and
 * Display each touch just that one field.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 条件选股结果回应
	/// </summary>
	public sealed class SecUniverseSimpleSignalRsp : ProtocolStruct
	{
		/// <summary>
		/// Null after construction; ReadFrom assigns the decoded list over it.
		/// </summary>
		private List<UniverseSimpleSignal> m_vUniverseSimpleSignal;	/// <summary>
		/// 条件选股结果列表
		/// </summary>


		public SecUniverseSimpleSignalRsp()
		{
		}

		// Properties

		public List<UniverseSimpleSignal> vUniverseSimpleSignal
		{
			get { return this.m_vUniverseSimpleSignal;	}
			set {  this.m_vUniverseSimpleSignal = value; }
		}


		public override void WriteTo( ProtocolEncodeStream es )
		{
			ProtocolEncodeStream	writer = new ProtocolEncodeStream(es);

				writer.Write( this.m_vUniverseSimpleSignal, 0 );
		}

		public override void ReadFrom( ProtocolDecodeStream _is )
		{
			this.m_vUniverseSimpleSignal =  _is.Read( this.m_vUniverseSimpleSignal,  0, false);
		}


		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _disp = new ProtocolDisplayer(_os,_level);

				_disp.Display(this.m_vUniverseSimpleSignal, "vUniverseSimpleSignal");
		}

	}
}
