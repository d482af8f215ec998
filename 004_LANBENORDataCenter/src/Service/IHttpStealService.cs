/*
 * Declares one call whose required callback receives the max/min statistics as a string.
 */
using LANBENOR.Core;
using System;

namespace LANBENOR.DataCenter.Service
{
    public interface IHttpStealService
    {
        void GetMaxMinStat(Action<HttpResponse<string>> callBack);
    }
}
