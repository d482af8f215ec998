using System.Collections.Generic;
using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed partial class YiyaWeixinHotpointSection4Card : ProtocolStruct
	{
    /// <summary>
    /// The card list has no initializer and is null until it is set or decoded.
    /// </summary>
    private List<YiyaWeixinHotpointBriefInfo4Card> _vecWeixinHotpoint;

    private string _sMoreWeixinHotpointUrl;

    	/// <summary>
		/// Initializes a new instance of the <see cref="YiyaWeixinHotpointSection4Card"/> class.
		/// </summary>
		public YiyaWeixinHotpointSection4Card()
		{
            // Only the "more" link gets an empty default.
            _sMoreWeixinHotpointUrl = string.Empty;
		}

        /// <summary>
        /// Gets or sets the value of sMoreWeixinHotpointUrl
        /// </summary>
        public string sMoreWeixinHotpointUrl
        {
            get { return this._sMoreWeixinHotpointUrl; }
            set { this._sMoreWeixinHotpointUrl = value; }
        }
        /// <summary>
        /// Gets or sets the value of vecWeixinHotpoint
        /// </summary>
        public List<YiyaWeixinHotpointBriefInfo4Card> vecWeixinHotpoint
        {
            get { return this._vecWeixinHotpoint; }
            set { this._vecWeixinHotpoint = value; }
        }
		

        #region Serialization

		/// <summary>
		/// WriteTo encodes struct to argument os
		/// and write to os.
		/// </summary>
		public override void WriteTo (ProtocolEncodeStream es)
		{
			// The link is written under tag 0 and the list under tag 1. The properties are
			// declared in the opposite order, so the tags, not the declaration order, define the
			// layout.
			var _os = new ProtocolEncodeStream (es);
		    _os.Write (sMoreWeixinHotpointUrl, 0);
		    _os.Write (vecWeixinHotpoint, 1);
		}

		/// <summary>
		/// ReadFrom reads from is and deserializes data into struct.
		/// </summary>
		public override void ReadFrom (ProtocolDecodeStream _is )
		{
			sMoreWeixinHotpointUrl = _is.Read (sMoreWeixinHotpointUrl, 0, false);
			// The cast is needed because the list overload of Read returns object.
			vecWeixinHotpoint = _is.Read (vecWeixinHotpoint, 1, false);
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
			// Output follows tag order: the link first, then each card through its own Display.
			var _ds = new ProtocolDisplayer (_os, _level);
            _ds.Display (sMoreWeixinHotpointUrl, "sMoreWeixinHotpointUrl");
            _ds.Display (vecWeixinHotpoint, "vecWeixinHotpoint");
		}

		#endregion
    }
}
