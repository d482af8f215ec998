/*
 * Request message carrying two strings, an app ID and an open ID, at tags 0 and 1. WriteTo and
 * ReadFrom keep that mapping and Display prints both by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class GetSubscriptUserInfoReq : ProtocolStruct
    {
        #region Public Properties
        /// <summary>
        /// Both IDs start as empty strings, so an unset ID is written as an empty string rather
        /// than null.
        /// </summary>
        private string _sAppID = string.Empty; 
        public string sAppID
        {
            get
            {
                return _sAppID;
            }
            set
            {
                _sAppID = value;
            }
        }

        private string _sOpenID = string.Empty; 
        public string sOpenID
        {
            get
            {
                return _sOpenID;
            }
            set
            {
                _sOpenID = value;
            }
        }
        #endregion

        #region Constructor and Destructor

        public GetSubscriptUserInfoReq()
        {
        }

        #endregion

        #region Serializer

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sAppID, 0);
            _os.Write(sOpenID, 1);
        }

        /// <summary>
        /// sAppID is read from tag 0 and sOpenID from tag 1; swapping the tags in only one method
        /// would exchange the two values on a round trip.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sAppID = _is.Read(sAppID, 0, false);
            sOpenID = _is.Read(sOpenID, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(this.sAppID, "sAppID");
            _ds.Display(this.sOpenID, "sOpenID");

        }

        #endregion
    }
}
