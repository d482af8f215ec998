/*
 * Request with sMethod, a string-to-string map mParams, sRequestJson and an int iPriority, encoded
 * under tags 0 to 3 and decoded from the same tags. Display prints all four.
 */
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// This class is used for ProtocolObject(Req) decode and encode
	/// </summary>
	public sealed class GetCacheDataReq : ProtocolStruct
	{
		private string _sMethod = string.Empty;
		/// <summary>
		/// Has no initializer, so mParams is null until it is assigned or decoded, while both
		/// strings start as string.Empty.
		/// </summary>
		private Dictionary<string, string> _mParams;
		private string _sRequestJson = string.Empty;

		private int _iPriority;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GetCacheDataReq()
		{
		}


		public string sMethod
		{
			get { return _sMethod; }
			set { _sMethod = value; }
		}

		public Dictionary<string, string> mParams
		{
			get { return _mParams; }
			set { _mParams = value; }
		}

		public string sRequestJson
		{
			get { return _sRequestJson; }
			set { _sRequestJson = value; }
		}

		public int iPriority
		{
			get { return _iPriority; }
			set { _iPriority = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
			_es.Write(sMethod, (0));
			// The dictionary is written as one value under tag 1, between sMethod and
			// sRequestJson.
			_es.Write(mParams, (1));
			_es.Write(sRequestJson, (2));

			_es.Write(iPriority, (3));
		}


		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sMethod = _is.Read(sMethod, (0), false);
			// The current map reference, null on a new instance, is passed in with tag 1, and the
			// result is stored.
			mParams = _is.Read(mParams, (1), false);
			sRequestJson = _is.Read(sRequestJson, (2), false);

			iPriority = _is.Read(iPriority, (3), false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

			_ds.Display(sMethod,"sMethod");
			_ds.Display(mParams,"mParams");
			_ds.Display(sRequestJson,"sRequestJson");
			_ds.Display(iPriority,"iPriority");
		}
	}
}
