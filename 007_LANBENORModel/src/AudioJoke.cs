/*
 * Holds six strings for one audio joke entry, from sAudioJokeName through sMoreAudioJokeUrl, and
 * encodes them under tags 0 to 5. WriteTo, ReadFrom and Display handle the fields in the same
 * order with the same tags. WriteTo and ReadFrom must change together when a field is added or
 * renumbered.
 */
using System.Runtime.InteropServices;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	[StructLayout(LayoutKind.Auto)]
	public sealed class AudioJoke : ProtocolStruct
	{
		/// <summary>
		/// All six fields start as empty strings, so a default-constructed instance holds no null
		/// string.
		/// </summary>
		private string _sAudioJokeName = string.Empty;

		private string _sAudioJokeMp3Url = string.Empty;

		private string _sAudioJokeAmrUrl = string.Empty;

		private string _sAudioJokePrintStr = string.Empty;

		private string _sAudioJokeReadStr = string.Empty;

		private string _sMoreAudioJokeUrl = string.Empty;

		public string sAudioJokeName
		{
			get
			{
				return this._sAudioJokeName;
			}
			set
			{
				this._sAudioJokeName = value;
			}
		}

		public string sAudioJokeMp3Url
		{
			get
			{
				return this._sAudioJokeMp3Url;
			}
			set
			{
				this._sAudioJokeMp3Url = value;
			}
		}

		public string sAudioJokeAmrUrl
		{
			get
			{
				return this._sAudioJokeAmrUrl;
			}
			set
			{
				this._sAudioJokeAmrUrl = value;
			}
		}

		public string sAudioJokePrintStr
		{
			get
			{
				return this._sAudioJokePrintStr;
			}
			set
			{
				this._sAudioJokePrintStr = value;
			}
		}

		public string sAudioJokeReadStr
		{
			get
			{
				return this._sAudioJokeReadStr;
			}
			set
			{
				this._sAudioJokeReadStr = value;
			}
		}

		public string sMoreAudioJokeUrl
		{
			get
			{
				return this._sMoreAudioJokeUrl;
			}
			set
			{
				this._sMoreAudioJokeUrl = value;
			}
		}

		public AudioJoke()
		{
		}

		/// <summary>
		/// Tag numbers follow declaration order: sAudioJokeName is 0, sAudioJokeMp3Url is 1, and so
		/// on up to sMoreAudioJokeUrl at 5.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream os = new ProtocolEncodeStream(es);
			os.Write(this.sAudioJokeName, 0);
			os.Write(this.sAudioJokeMp3Url, 1);
			os.Write(this.sAudioJokeAmrUrl, 2);
			os.Write(this.sAudioJokePrintStr, 3);
			os.Write(this.sAudioJokeReadStr, 4);
			os.Write(this.sMoreAudioJokeUrl, 5);
		}

		/// <summary>
		/// Each field is overwritten with what Read returns for its tag. The current value is
		/// passed along, which selects the string overload.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sAudioJokeName = _is.Read(this.sAudioJokeName, 0, false);
			this.sAudioJokeMp3Url = _is.Read(this.sAudioJokeMp3Url, 1, false);
			this.sAudioJokeAmrUrl = _is.Read(this.sAudioJokeAmrUrl, 2, false);
			this.sAudioJokePrintStr = _is.Read(this.sAudioJokePrintStr, 3, false);
			this.sAudioJokeReadStr = _is.Read(this.sAudioJokeReadStr, 4, false);
			this.sMoreAudioJokeUrl = _is.Read(this.sMoreAudioJokeUrl, 5, false);
		}

		/// <summary>
		/// Display takes each field name as a literal string, so renaming a property does not
		/// change the label printed here.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _params = new ProtocolDisplayer(_os, _level);
			_params.Display(this.sAudioJokeName, "sAudioJokeName");
			_params.Display(this.sAudioJokeMp3Url, "sAudioJokeMp3Url");
			_params.Display(this.sAudioJokeAmrUrl, "sAudioJokeAmrUrl");
			_params.Display(this.sAudioJokePrintStr, "sAudioJokePrintStr");
			_params.Display(this.sAudioJokeReadStr, "sAudioJokeReadStr");
			_params.Display(this.sMoreAudioJokeUrl, "sMoreAudioJokeUrl");
		}
	}
}
