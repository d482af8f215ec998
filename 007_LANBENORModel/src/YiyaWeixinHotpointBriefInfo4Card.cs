using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed partial class YiyaWeixinHotpointBriefInfo4Card : ProtocolStruct
	{
    /// <summary>
    /// 新闻标题
    /// </summary>
    private string _sTitle;

    /// <summary>
    /// 图片url
    /// </summary>
    private string _sPicUrl;

    /// <summary>
    /// 跳转url
    /// </summary>
    private string _sJumpUrl;

    /// <summary>
    /// 评论数
    /// </summary>
    private int _iCommentCount;

    	/// <summary>
		/// Initializes a new instance of the <see cref="YiyaWeixinHotpointBriefInfo4Card"/> class.
		/// </summary>
		public YiyaWeixinHotpointBriefInfo4Card()
		{
            // All three strings start empty rather than null, so a fresh card can be written
            // without setting them first. iCommentCount starts at 0.
            _sTitle = string.Empty;
            _sPicUrl = string.Empty;
            _sJumpUrl = string.Empty;
		}

        /// <summary>
        /// Gets or sets the value of sTitle
        /// </summary>
        public string sTitle
        {
            get { return this._sTitle; }
            set { this._sTitle = value; }
        }
        /// <summary>
        /// Gets or sets the value of sPicUrl
        /// </summary>
        public string sPicUrl
        {
            get { return this._sPicUrl; }
            set { this._sPicUrl = value; }
        }
        /// <summary>
        /// Gets or sets the value of sJumpUrl
        /// </summary>
        public string sJumpUrl
        {
            get { return this._sJumpUrl; }
            set { this._sJumpUrl = value; }
        }
        /// <summary>
        /// Gets or sets the value of iCommentCount
        /// </summary>
        public int iCommentCount
        {
            get { return this._iCommentCount; }
            set { this._iCommentCount = value; }
        }
		

        #region Serialization

		/// <summary>
		/// WriteTo encodes struct to argument os
		/// and write to os.
		/// </summary>
		public override void WriteTo (ProtocolEncodeStream es)
		{
			// The tags are sTitle 0, sPicUrl 1, sJumpUrl 2 and iCommentCount 3. A reader built on
			// the same class maps the tags back, so the numbers here and in ReadFrom must stay
			// paired.
			var _os = new ProtocolEncodeStream (es);
		    _os.Write (sTitle, 0);
		    _os.Write (sPicUrl, 1);
		    _os.Write (sJumpUrl, 2);
		    _os.Write (iCommentCount, 3);
		}

		/// <summary>
		/// ReadFrom reads from is and deserializes data into struct.
		/// </summary>
		public override void ReadFrom (ProtocolDecodeStream _is )
		{
			// Each line reads the field under the same tag it was written with. Changing the order
			// of these lines does not matter, but changing a tag does.
			sTitle = _is.Read (sTitle, 0, false);
			sPicUrl = _is.Read (sPicUrl, 1, false);
			sJumpUrl = _is.Read (sJumpUrl, 2, false);
			iCommentCount = _is.Read (iCommentCount, 3, false);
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
			// Fields are printed in tag order under their property names.
			var _ds = new ProtocolDisplayer (_os, _level);
            _ds.Display (sTitle, "sTitle");
            _ds.Display (sPicUrl, "sPicUrl");
            _ds.Display (sJumpUrl, "sJumpUrl");
            _ds.Display (iCommentCount, "iCommentCount");
		}

		#endregion
	}
}
