/*
 * Describes one security by four strings (name, code, origin and DtSecCode) plus two float levels,
 * iRelaLevel1 and iRelaLevel2, held under tags 0 to 5. WriteTo, ReadFrom and Display walk the six
 * properties in tag order, and each tag in ReadFrom matches the one WriteTo used.
 */
using LANBENOR.Core.Protocol;
using System.Text;


namespace LANBENOR.Model
{
    public sealed class GetSecInfo : ProtocolStruct
    {
        public GetSecInfo()
		{
		}
        #region Public member functions

        /// <summary>
		/// 序列化对象
		/// <summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
           ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
		_os.Write(sSecName, 0);
		_os.Write(sSecCode, 1);
		_os.Write(sOrigin, 2);
		_os.Write(sDtSecCode, 3);
		_os.Write(iRelaLevel1, 4);
		_os.Write(iRelaLevel2, 5);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
		sSecName = _is.Read(sSecName, 0, false);
		sSecCode = _is.Read(sSecCode, 1, false);
		sOrigin = _is.Read(sOrigin, 2, false);
		sDtSecCode = _is.Read(sDtSecCode, 3, false);
		// iRelaLevel1 and iRelaLevel2 are declared float, so passing them to Read picks the float
		// overload and the result is a float. Assigning them to an int needs an explicit cast.
		iRelaLevel1 = _is.Read(iRelaLevel1, 4, false);
		iRelaLevel2 = _is.Read(iRelaLevel2, 5, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sSecName, "sSecName");
			_ds.Display(sSecCode, "sSecCode");
			_ds.Display(sOrigin, "sOrigin");
			_ds.Display(sDtSecCode, "sDtSecCode");
			_ds.Display(iRelaLevel1, "iRelaLevel1");
			_ds.Display(iRelaLevel2, "iRelaLevel2");
		}

        #endregion

        #region Public properties

		public string sSecName
		{
			set
			{
				this.secName = value;
			}

			get
			{
				return this.secName;
			}
		}

		public string sSecCode
		{
			set
			{
				this.secCode = value;
			}

			get
			{
				return this.secCode;
			}
		}

		public string sOrigin
		{
			set
			{
				this.origin = value;
			}

			get
			{
				return this.origin;
			}
		}

		public string sDtSecCode
		{
			set
			{
				this.dtSecCode = value;
			}

			get
			{
				return this.dtSecCode;
			}
		}

		public float iRelaLevel1
		{
			set
			{
				this.relaLevel1 = value;
			}

			get
			{
				return this.relaLevel1;
			}
		}

		public float iRelaLevel2
		{
			set
			{
				this.relaLevel2 = value;
			}

			get
			{
				return this.relaLevel2;
			}
		}

        #endregion

        #region Private member variables

		private string secName = string.Empty;
		
		private string secCode = string.Empty;
		
		private string origin = string.Empty;
		
		private string dtSecCode = string.Empty;
		
		/// <summary>
		/// Both levels start at 0 and are written as 0 unless set. The four strings start empty,
		/// not null.
		/// </summary>
		private float relaLevel1;
		
		private float relaLevel2;

        #endregion
    }

}
