/*
 * Holds a statistics request of four fields: a UserInfo, an app id string, a statistics type int
 * and a wanted count int. It converts these to and from the tagged protocol stream of
 * ProtocolStruct. WriteTo emits the fields under tags 0 to 3, ReadFrom reads them back under the
 * same tags, and Display writes them to a StringBuilder in that same order.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class SKLStatisticsReq : ProtocolStruct
	{
        public UserInfo stUserInfo
        {
            get
            {
                return userInfo;
            }
            set
            {
                userInfo = value;
            }
        }

        public string sAppId
        {
            get
            {
                return appId;
            }
            set
            {
                appId = value;
            }
        }

        public int eStatisticsType
        {
            get
            {
                return statisticsType;
            }
            set
            {
                statisticsType = value;
            }
        }

        public int iWantNum
        {
            get
            {
                return wantNum;
            }
            set
            {
                wantNum = value;
            }
        }

        /// <summary>
        /// Writes through a new ProtocolEncodeStream built from es. The tags 0 to 3 here must match
        /// those in ReadFrom, or a value lands in the wrong field when read back.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream stream;
            stream = new ProtocolEncodeStream(es);
            stream.Write(stUserInfo, 0);
            stream.Write(sAppId, 1);
            stream.Write(eStatisticsType, 2);
            stream.Write(iWantNum, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        { 
            // UserInfo is read with only its tag and flag, without the current value that the
            // other reads pass, so the property is replaced by whatever Read returns.
            stUserInfo = _is.Read<UserInfo>(0x0, false);
            sAppId = _is.Read(sAppId, 1, false);
            eStatisticsType = _is.Read(eStatisticsType, 2, false);
            iWantNum = _is.Read(iWantNum, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        { 
            ProtocolDisplayer displayer;
            displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display<UserInfo>(stUserInfo, l.ej(1628065617));
            displayer.Display(sAppId, l.ej(1628065600));
            displayer.Display(eStatisticsType, l.ej(1628121784));
            displayer.Display(iWantNum, l.ej(1628062191));
        }

        private UserInfo userInfo;
        private int statisticsType;
        private string appId = string.Empty;
        /// <summary>
        /// Starts at 10, so a request that never sets iWantNum sends 10; appId starts empty and
        /// userInfo starts null.
        /// </summary>
        private int wantNum = 10;
    }
}
