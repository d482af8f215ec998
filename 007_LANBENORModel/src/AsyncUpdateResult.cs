/*
 * Carries the outcome of an update as six integers and two strings, encoded under tags 0 to 7. The
 * tag order differs from the order the properties are declared in: status is tag 0 and name is tag
 * 6. The wire layout follows WriteTo and ReadFrom, which give each field the same tag. Display
 * prints the fields in that tag order.
 */
using System.Runtime.InteropServices;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	[StructLayout(LayoutKind.Auto)]
	public sealed class AsyncUpdateResult : ProtocolStruct
	{
		/// <summary>
		/// Only the two string fields get initializers; the six integers start at zero.
		/// </summary>
		private int _status;

		private int _costtime;

		private int _updateType;

		private int _updateNum;

		private int _updateFinalNum;

		private int _dataType;

		private string _name = string.Empty;

		private string _errorDesc = string.Empty;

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

		public int status
		{
			get
			{
				return this._status;
			}
			set
			{
				this._status = value;
			}
		}

		public int costtime
		{
			get
			{
				return this._costtime;
			}
			set
			{
				this._costtime = value;
			}
		}

		public int updateNum
		{
			get
			{
				return this._updateNum;
			}
			set
			{
				this._updateNum = value;
			}
		}

		public int updateFinalNum
		{
			get
			{
				return this._updateFinalNum;
			}
			set
			{
				this._updateFinalNum = value;
			}
		}

		public string errorDesc
		{
			get
			{
				return this._errorDesc;
			}
			set
			{
				this._errorDesc = value;
			}
		}

		public AsyncUpdateResult()
		{
		}

		/// <summary>
		/// Each field goes out under a fixed tag, for example costtime under 1 and errorDesc under
		/// 7, whatever order the properties are declared in. Renumbering a tag here without the
		/// same change in ReadFrom breaks the round trip.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream os = new ProtocolEncodeStream(es);
			os.Write(this.status, 0);
			os.Write(this.costtime, 1);
			os.Write(this.updateType, 2);
			os.Write(this.updateNum, 3);
			os.Write(this.updateFinalNum, 4);
			os.Write(this.dataType, 5);
			os.Write(this.name, 6);
			os.Write(this.errorDesc, 7);
		}

		/// <summary>
		/// The reads mirror WriteTo tag for tag. Each call passes the field's current value, which
		/// also decides which Read overload, and so which value type, is used.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.status = _is.Read(this.status, 0, false);
			this.costtime = _is.Read(this.costtime, 1, false);
			this.updateType = _is.Read(this.updateType, 2, false);
			this.updateNum = _is.Read(this.updateNum, 3, false);
			this.updateFinalNum = _is.Read(this.updateFinalNum, 4, false);
			this.dataType = _is.Read(this.dataType, 5, false);
			this.name = _is.Read(this.name, 6, false);
			this.errorDesc = _is.Read(this.errorDesc, 7, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _params = new ProtocolDisplayer(_os, _level);
			_params.Display(this.status, "status");
			_params.Display(this.costtime, "costtime");
			_params.Display(this.updateType, "updateType");
			_params.Display(this.updateNum, "updateNum");
			_params.Display(this.updateFinalNum, "updateFinalNum");
			_params.Display(this.dataType, "dataType");
			_params.Display(this.name, "name");
			_params.Display(this.errorDesc, "errorDesc");
		}
	}
}
