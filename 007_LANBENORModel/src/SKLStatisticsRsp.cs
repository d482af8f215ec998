/*
 * Wraps a single list of SKLStatisticsInfo entries as a protocol struct. WriteTo sends the list
 * under tag 0, ReadFrom fills it from tag 0, and Display prints it at the given indent level.
 */
using LANBENOR.Core.Protocol;
using System.Text;
using System.Collections.Generic;

namespace LANBENOR.Model
{
	public sealed class SKLStatisticsRsp : ProtocolStruct
	{
        public List<SKLStatisticsInfo> vtSKLStatisticsInfo
        {
            get
            {
                return statisticsInfos;
            }
            set
            {
                statisticsInfos = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        { 
            ProtocolEncodeStream stream;
            stream = new ProtocolEncodeStream(es);
            stream.Write<SKLStatisticsInfo>(vtSKLStatisticsInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        { 
            // The current list is passed to Read and the result replaces it. statisticsInfos
            // starts null until it is set or read.
            vtSKLStatisticsInfo = _is.Read<SKLStatisticsInfo>(vtSKLStatisticsInfo, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        { 
            ProtocolDisplayer displayer;
            displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display<SKLStatisticsInfo>(vtSKLStatisticsInfo, l.ej(1628121762));
        }

        private List<SKLStatisticsInfo> statisticsInfos;
	}
}
