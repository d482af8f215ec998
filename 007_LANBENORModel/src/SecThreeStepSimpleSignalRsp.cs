/*
 * Returns a list of ThreeStepSimpleSignal results as one tagged value, tag 0, and prints it under
 * the name vThreeStepSimpleSignal.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 三度买点简易信号请求回应
	/// </summary>
	public sealed class SecThreeStepSimpleSignalRsp : ProtocolStruct
	{
		/// <summary>
		/// Null after construction, so code reading a fresh instance gets null until the list is
		/// assigned or decoded.
		/// </summary>
		private List<ThreeStepSimpleSignal> m_vThreeStepSimpleSignal;	/// <summary>
		/// 条件选股结果列表
		/// </summary>


		public SecThreeStepSimpleSignalRsp()
		{
		}

		// Properties

		public List<ThreeStepSimpleSignal> vThreeStepSimpleSignal
		{
			get { return this.m_vThreeStepSimpleSignal;	}
			set {  this.m_vThreeStepSimpleSignal = value; }
		}


		public override void WriteTo( ProtocolEncodeStream es )
		{
			ProtocolEncodeStream	writer = new ProtocolEncodeStream(es);

				writer.Write( this.m_vThreeStepSimpleSignal, 0 );
		}

		public override void ReadFrom( ProtocolDecodeStream _is )
		{
			this.m_vThreeStepSimpleSignal =  _is.Read( this.m_vThreeStepSimpleSignal,  0, false);
		}


		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _disp = new ProtocolDisplayer(_os,_level);

				_disp.Display(this.m_vThreeStepSimpleSignal, "vThreeStepSimpleSignal");
		}

	}
}
