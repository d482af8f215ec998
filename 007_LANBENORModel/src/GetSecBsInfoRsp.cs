/*
 * Response message with a SecBsInfo list, a float value, three text strings and a long timestamp,
 * laid out under tags 0 to 5. WriteTo and ReadFrom use the same tag for each property, and Display
 * reports them in tag order. Changing a tag in one method without the others pairs a property with
 * the wrong field.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;


namespace LANBENOR.Model
{
    public sealed class GetSecBsInfoRsp : ProtocolStruct
    {
        public GetSecBsInfoRsp()
		{
		}
        #region Public member functions

        /// <summary>
		/// 序列化对象
		/// <summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
           ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
		_os.Write(vSecBsInfo, 0);
		_os.Write(fValue, 1);
		_os.Write(sTypeText, 2);
		_os.Write(sDescText, 3);
		_os.Write(sShortDescText, 4);
		_os.Write(lTimeStamp, 5);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
		vSecBsInfo = _is.Read<SecBsInfo>(vSecBsInfo, 0, false);
		// fValue is read through the float overload, and sTypeText, sDescText and sShortDescText
		// through the string one. lTimeStamp at tag 5 goes through the long overload.
		fValue = _is.Read(fValue, 1, false);
		sTypeText = _is.Read(sTypeText, 2, false);
		sDescText = _is.Read(sDescText, 3, false);
		sShortDescText = _is.Read(sShortDescText, 4, false);
		lTimeStamp = _is.Read(lTimeStamp, 5, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vSecBsInfo, "vSecBsInfo");
			_ds.Display(fValue, "fValue");
			_ds.Display(sTypeText, "sTypeText");
			_ds.Display(sDescText, "sDescText");
			_ds.Display(sShortDescText, "sShortDescText");
			_ds.Display(lTimeStamp, "lTimeStamp");
		}

        #endregion

        #region Public properties

		public List<SecBsInfo> vSecBsInfo
		{
			set
			{
				this.secBsInfo = value;
			}

			get
			{
				return this.secBsInfo;
			}
		}

		public float fValue
		{
			set
			{
				// this.value names the private field, while the bare value is the setter's own
				// parameter. Dropping this. would assign the parameter to itself and leave the
				// field unchanged.
				this.value = value;
			}

			get
			{
				return this.value;
			}
		}

		public string sTypeText
		{
			set
			{
				this.typeText = value;
			}

			get
			{
				return this.typeText;
			}
		}

		public string sDescText
		{
			set
			{
				this.descText = value;
			}

			get
			{
				return this.descText;
			}
		}

		public string sShortDescText
		{
			set
			{
				this.shortDescText = value;
			}

			get
			{
				return this.shortDescText;
			}
		}

		public long lTimeStamp
		{
			set
			{
				this.timeStamp = value;
			}

			get
			{
				return this.timeStamp;
			}
		}

        #endregion

        #region Private member variables

		private List<SecBsInfo> secBsInfo;
		
		private float value;
		
		private string typeText = string.Empty;
		
		private string descText = string.Empty;
		
		private string shortDescText = string.Empty;
		
		private long timeStamp;

        #endregion
    }

}
