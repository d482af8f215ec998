// Stand-in for the market server's plate quote list (quote/getPlateQuote; not the real service): the plates
// of plateinfo.csv of the kind asked, with quotes and leading stock as the QuotePCSort servant computes
// them, ordered by change (sort type 2 ascending, else descending) and paged.
using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace MarketServer
{
    public sealed partial class MarketDataServer
    {
        private void RegisterPlateQuote(Dictionary<string, Func<ProtocolUniPacket, ProtocolStruct>> handlers)
        {
            handlers[QuoteServant + "/getPlateQuote"] = p => GetPlateQuote(p.Get(Const.REQ, new PlateQuoteReq()));
        }

        private PlateQuoteRsp GetPlateQuote(PlateQuoteReq req)
        {
            IEnumerable<PlateInfoRow> plates;
            switch ((E_PLATE_QUOTE_REQ_TYPE)req.ePlateQuoteReqType)
            {
                case E_PLATE_QUOTE_REQ_TYPE.E_PQT_PLATE:
                case E_PLATE_QUOTE_REQ_TYPE.E_PQT_RANK:
                    plates = PlateInfos();
                    break;
                case E_PLATE_QUOTE_REQ_TYPE.E_PQT_PLATE_BUSS:
                    plates = PlateInfos().Where(p => p.eType == 1);
                    break;
                case E_PLATE_QUOTE_REQ_TYPE.E_PQT_PLATE_REGION:
                    plates = PlateInfos().Where(p => p.eType == 3);
                    break;
                default:
                    throw new NotServedException("plate list " + req.ePlateQuoteReqType + " not served");
            }
            List<PlateQuoteDesc> rows = plates.Select(p => PlateRow(p.sDtSecCode, p.sSecName)).Select(r => new PlateQuoteDesc
            {
                sDtSecCode = r.sSecCode,
                sSecName = r.sSecName,
                fClose = r.fPreClose,
                fNow = r.fNow,
                lVolume = r.lVolume,
                fAmout = r.fAmout,
                sHeadName = r.stNFQuoteLeadRiseCode?.sSecName ?? string.Empty,
                fHeadNow = r.stNFQuoteLeadRiseCode?.fNow ?? 0f,
                fHeadClose = r.stNFQuoteLeadRiseCode?.fPreClose ?? 0f,
            }).ToList();
            rows = req.ePlateQuoteSortType == 2
                ? rows.OrderBy(r => ChangePct(r.fNow, r.fClose)).ToList()
                : rows.OrderByDescending(r => ChangePct(r.fNow, r.fClose)).ToList();
            IEnumerable<PlateQuoteDesc> page = rows.Skip(Math.Max(0, req.iStartxh));
            return new PlateQuoteRsp { vPlateQuoteDesc = (req.iWantnum > 0 ? page.Take(req.iWantnum) : page).ToList(), iCount = rows.Count };
        }
    }
}
