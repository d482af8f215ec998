using System.Collections.Generic;
using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed partial class ZipCodeVec : ProtocolStruct
	{
    /// <summary>
    /// 返回邮编信息数组
    /// </summary>
    private List<ZipCodeInfo> _vZip;

    /// <summary>
    /// 命令类型 1:调用QueryZipCode返回 2:调用casting返回
    /// </summary>
    private int _iCmdType;

    	/// <summary>
		/// Initializes a new instance of the <see cref="ZipCodeVec"/> class.
		/// </summary>
		public ZipCodeVec()
		{
		}

        /// <summary>
        /// Gets or sets the value of vZip
        /// </summary>
        public List<ZipCodeInfo> vZip
        {
            // The list has no initializer and is null on a new instance. iCmdType starts at 0,
            // which is neither of the two documented values.
            get { return this._vZip; }
            set { this._vZip = value; }
        }
        /// <summary>
        /// Gets or sets the value of iCmdType
        /// </summary>
        public int iCmdType
        {
            get { return this._iCmdType; }
            set { this._iCmdType = value; }
        }
		

        #region Serialization

		/// <summary>
		/// WriteTo encodes struct to argument os
		/// and write to os.
		/// </summary>
		public override void WriteTo (ProtocolEncodeStream es)
		{
			// The list is written under tag 0 and the command type under tag 1, matching ReadFrom.
			var _os = new ProtocolEncodeStream (es);
		    _os.Write (vZip, 0);
		    _os.Write (iCmdType, 1);
		}

		/// <summary>
		/// ReadFrom reads from is and deserializes data into struct.
		/// </summary>
		public override void ReadFrom (ProtocolDecodeStream _is )
		{
			// The cast is needed because the list overload of Read returns object.
			vZip = _is.Read (vZip, 0, false);
			iCmdType = _is.Read (iCmdType, 1, false);
		}

		#endregion

        #region Display

        /// <summary>
		/// Display to display members.
		/// </summary>
		/// <param name="_os">string builder instance.</param>
		/// <param name="_level">Display level.</param>
		public override void Display (StringBuilder _os, int _level)
		{
			// Output follows tag order.
			var _ds = new ProtocolDisplayer (_os, _level);
            _ds.Display (vZip, "vZip");
            _ds.Display (iCmdType, "iCmdType");
		}

		#endregion
	}
}
