/*
 * Holds five fields, a name, two integer codes and two strings, and moves them to and from the
 * protocol stream under tags 0 to 4. WriteTo and ReadFrom give each field the same tag, and
 * Display prints the same five fields by name.
 */
using System.Runtime.InteropServices;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// Auto layout lets the runtime order the fields in memory. The encoded form is fixed by the
	/// tag numbers passed below, not by field order.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	public sealed class AsyncUpdateData : ProtocolStruct
	{
		private int _dataType;

		private int _updateType;

		/// <summary>
		/// The strings start empty rather than null, so an unset instance holds an empty string
		/// under tags 0, 3 and 4.
		/// </summary>
		private string _name = string.Empty;

		private string _sContent = string.Empty;

		private string _extraInfo = string.Empty;

		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}

		public int dataType
		{
			get
			{
				return this._dataType;
			}
			set
			{
				this._dataType = value;
			}
		}

		public int updateType
		{
			get
			{
				return this._updateType;
			}
			set
			{
				this._updateType = value;
			}
		}

		public string sContent
		{
			get
			{
				return this._sContent;
			}
			set
			{
				this._sContent = value;
			}
		}

		public string extraInfo
		{
			get
			{
				return this._extraInfo;
			}
			set
			{
				this._extraInfo = value;
			}
		}

		public AsyncUpdateData()
		{
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream os = new ProtocolEncodeStream(es);
			os.Write(this.name, 0);
			os.Write(this.dataType, 1);
			os.Write(this.updateType, 2);
			os.Write(this.sContent, 3);
			os.Write(this.extraInfo, 4);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.name = _is.Read(this.name, 0, false);
			this.dataType = _is.Read(this.dataType, 1, false);
			this.updateType = _is.Read(this.updateType, 2, false);
			this.sContent = _is.Read(this.sContent, 3, false);
			this.extraInfo = _is.Read(this.extraInfo, 4, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _params = new ProtocolDisplayer(_os, _level);
			_params.Display(this.name, "name");
			_params.Display(this.dataType, "dataType");
			_params.Display(this.updateType, "updateType");
			_params.Display(this.sContent, "sContent");
			_params.Display(this.extraInfo, "extraInfo");
		}
	}
}
