/*
 * Response that holds a list of SecMapSecItem entries, written and read under tag 0 and shown by
 * Display under the name vSec.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;


namespace LANBENOR.Model
{
    public sealed class GetSecByCoordsRsp : ProtocolStruct
    {
        public GetSecByCoordsRsp()
		{
		}
        #region Public member functions

        /// <summary>
		/// 序列化对象
		/// <summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
           ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
		_os.Write(vSec, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
		// The existing vSec list goes into Read with tag 0, and the returned list replaces it
		// through the setter. secs is null until this or the setter runs.
		vSec = _is.Read<SecMapSecItem>(vSec, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vSec, "vSec");
		}

        #endregion

        #region Public properties

		public List<SecMapSecItem> vSec
		{
			set
			{
				this.secs = value;
			}

			get
			{
				return this.secs;
			}
		}

        #endregion

        #region Private member variables

		private List<SecMapSecItem> secs;

        #endregion
    }

}
