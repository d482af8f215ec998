/*
 * Response wrapping a single Circle under tag 0, encoded by WriteTo, decoded by ReadFrom and
 * printed by Display.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// This class is used for ProtocolObject(Rsp) decode and encode
	/// </summary>
	public sealed class GetCircleRsp : ProtocolStruct
	{
		/// <summary>
		/// Null until it is assigned or decoded.
		/// </summary>
		private Circle _stCircle;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GetCircleRsp()
		{
		}


		public Circle stCircle
		{
			get { return _stCircle; }
			set { _stCircle = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			_es.Write(stCircle, (0));
		}


		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Read through the generic overload by type and tag, so the current stCircle is not
			// passed in.
			stCircle = _is.Read<Circle>(0, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display<Circle>(stCircle,"stCircle");
		}
	}
}
