/*
 * Declares two synchronous bury-point posts: one takes a BuryPointInfo model and the other takes a
 * raw string.
 */
using LANBENOR.Core;
using LANBENOR.Model.HttpModel;

namespace LANBENOR.DataCenter.Service
{
    public interface IHttpBuryPointService
    {
        HttpResponse<string> PostBuryPointInfo(BuryPointInfo info);

        HttpResponse<string> PostBuryPointInfo(string info);
    }
}
