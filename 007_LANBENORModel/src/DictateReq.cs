/*
 * Carries one int scene value through the protocol stream: WriteTo emits it under tag 0, ReadFrom
 * sets it back from tag 0, and Display prints it under its name. It starts at 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	///口述关注
	/// </summary>
	public sealed class DictateReq :  ProtocolStruct 
	{
		int iScene_ = 0;

		public DictateReq()
		{
		}

		/// <summary>
		/// 场景
		/// </summary>
		public int iScene
		{
			get { return iScene_;}
			set { iScene_ = value;} 
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream __os = new ProtocolEncodeStream(es);
			__os.Write(iScene_, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iScene = _is.Read(iScene, 0, false);
		}

		public override void Display( StringBuilder _os, int _level )
		{
			ProtocolDisplayer ds = new ProtocolDisplayer(_os, _level);
			ds.Display(iScene_, "iScene");

		}

	}
}
