/*
 * Holds four strings, sKeyWord, sBaikeInfo, sPicUrl and sPageUrl, encoded under tags 0 to 3 in
 * declaration order. WriteTo and ReadFrom give each field the same tag, and Display prints all
 * four by name.
 */
using System.Runtime.InteropServices;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	[StructLayout(LayoutKind.Auto)]
	public sealed class BaikeRsp : ProtocolStruct
	{
		/// <summary>
		/// Every field starts as an empty string, so a default instance holds no nulls.
		/// </summary>
		private string _sKeyWord = string.Empty;

		private string _sBaikeInfo = string.Empty;

		private string _sPicUrl = string.Empty;

		private string _sPageUrl = string.Empty;

		public string sKeyWord
		{
			get
			{
				return this._sKeyWord;
			}
			set
			{
				this._sKeyWord = value;
			}
		}

		public string sBaikeInfo
		{
			get
			{
				return this._sBaikeInfo;
			}
			set
			{
				this._sBaikeInfo = value;
			}
		}

		public string sPicUrl
		{
			get
			{
				return this._sPicUrl;
			}
			set
			{
				this._sPicUrl = value;
			}
		}

		public string sPageUrl
		{
			get
			{
				return this._sPageUrl;
			}
			set
			{
				this._sPageUrl = value;
			}
		}

		public BaikeRsp()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream os = new ProtocolEncodeStream(es);
			os.Write(this.sKeyWord, 0);
			os.Write(this.sBaikeInfo, 1);
			os.Write(this.sPicUrl, 2);
			os.Write(this.sPageUrl, 3);
		}

		/// <summary>
		/// Each Read takes the field's current value and its tag and returns the value to store;
		/// for example, sPageUrl comes from tag 3.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sKeyWord = _is.Read(this.sKeyWord, 0, false);
			this.sBaikeInfo = _is.Read(this.sBaikeInfo, 1, false);
			this.sPicUrl = _is.Read(this.sPicUrl, 2, false);
			this.sPageUrl = _is.Read(this.sPageUrl, 3, false);
		}

		/// <summary>
		/// The display labels come from literal strings, not from the property names.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _params = new ProtocolDisplayer(_os, _level);
			_params.Display(this.sKeyWord, "sKeyWord");
			_params.Display(this.sBaikeInfo, "sBaikeInfo");
			_params.Display(this.sPicUrl, "sPicUrl");
			_params.Display(this.sPageUrl, "sPageUrl");
		}
	}
}
