/*
 * Wraps an IndicatorsInfo payload with a success flag, code and message. It is marked obsolete, so
 * any use is flagged as deprecated.
 */
using System;

namespace LANBENOR.Model.HttpModel
{
    [Obsolete]
    public class HttpResponseIndicatorsInfo
    {
        public string success { get; set; }
        public int code { get; set; }
        public string msg { get; set; }
        public IndicatorsInfo data { get; set; }
    }
}
