/*
 * Builds the category list for the top plate bar on every LoadData, with no caching. It starts
 * with six fixed entries and two blank placeholders, the first of which carries three blank
 * children. It then adds three entries whose children come from IQuoteService.GetPlateQuote for
 * the industry, area and style request types. One request object is reused with only its type
 * changed between calls, and each child list is ordered by sDtSecCode.
 */
using LANBENOR.Core;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 顶部板块分类信息
    /// </summary>
    public class AsyncPlateCategoriesInfo : AsyncData<List<MPlateCategory>>
    {
        public AsyncPlateCategoriesInfo() : base()
        {

        }
        public override List<MPlateCategory> LoadData()
        {
            return Init();
        }

        private List<MPlateCategory> Init()
        {
            var list = new List<MPlateCategory>
            {
                new MPlateCategory() { sDtSecCode = "899999", sSecName = "全部", sSecType = E_SEC_TYPE.SECTYPE_NONE},
                new MPlateCategory() { sDtSecCode = "839996", sSecName = "行业板块", sSecType = E_SEC_TYPE.SECTYPE_I},
                new MPlateCategory() { sDtSecCode = "839001", sSecName = "申万一级", sSecType = E_SEC_TYPE.SECTYPE_I},
                new MPlateCategory() { sDtSecCode = "839002", sSecName = "申万二级", sSecType = E_SEC_TYPE.SECTYPE_I},
                new MPlateCategory() { sDtSecCode = "839003", sSecName = "申万三级", sSecType = E_SEC_TYPE.SECTYPE_I},
                new MPlateCategory() { sDtSecCode = "829001", sSecName = "证监会一级", sSecType = E_SEC_TYPE.SECTYPE_I},
            };
            // Three children with empty code and name, attached to the first placeholder below.
            var subList = new List<MPlateCategory>
            {
                new MPlateCategory() { sDtSecCode = string.Empty, sSecName = string.Empty, sSecType = E_SEC_TYPE.SECTYPE_I},
                new MPlateCategory() { sDtSecCode = string.Empty, sSecName = string.Empty, sSecType = E_SEC_TYPE.SECTYPE_I},
                new MPlateCategory() { sDtSecCode = string.Empty, sSecName = string.Empty, sSecType = E_SEC_TYPE.SECTYPE_I},
            };
            list.Add(new MPlateCategory() { sDtSecCode = string.Empty, sSecName = string.Empty, sSecType = E_SEC_TYPE.SECTYPE_I, lSubCategory = subList });
            list.Add(new MPlateCategory() { sDtSecCode = string.Empty, sSecName = string.Empty, sSecType = E_SEC_TYPE.SECTYPE_I });
            // Sort type and market stay fixed across the three requests; only ePlateQuoteReqType
            // is reassigned.
            var plateReq = new PlateQuoteReq()
            {
                ePlateQuoteReqType = (int)EPlateQuoteReqType.PLATE_REQ_INDUSTRY,
                ePlateQuoteSortType = (int)EPlateQuoteReqSortType.SORTFIELD_ZafVal,
                eMarketType = (int)E_MARKET_TYPE.MARKET_NONE,
                iStartxh = 0,
                iWantnum = 500,
            };
            var resp = DataCenterContext.Get<IQuoteService>()?.GetPlateQuote(plateReq);
            var list1 = resp?.Data?.vPlateQuoteDesc;
            var list2 = new List<MPlateCategory>();
            // When the service, response or list is null, the child list stays empty, but its
            // parent entry is still added.
            list1?.OrderBy(e => e.sDtSecCode).ToList().ForEach(e => list2.Add(e));
            list.Add(new MPlateCategory() { sDtSecCode = "839998", sSecName = "概念板块", sSecType = E_SEC_TYPE.SECTYPE_CONCEPT, lSubCategory = list2 });
            plateReq.ePlateQuoteReqType = (int)EPlateQuoteReqType.PLATE_REQ_AREA;

            var resp1 = DataCenterContext.Get<IQuoteService>()?.GetPlateQuote(plateReq);
            var list3 = resp1?.Data?.vPlateQuoteDesc;
            var list4 = new List<MPlateCategory>();
            list3?.OrderBy(e => e.sDtSecCode).ToList().ForEach(e => list4.Add(e));
            list.Add(new MPlateCategory() { sDtSecCode = "839997", sSecName = "地区板块", sSecType = E_SEC_TYPE.SECTYPE_CONCEPT, lSubCategory = list4 });
            plateReq.ePlateQuoteReqType = (int)EPlateQuoteReqType.PLATE_REQ_STYLE;

            var resp2 = DataCenterContext.Get<IQuoteService>()?.GetPlateQuote(plateReq);
            var list5 = resp2?.Data?.vPlateQuoteDesc;
            var list6 = new List<MPlateCategory>();
            list5?.OrderBy(e => e.sDtSecCode).ToList().ForEach(e => list6.Add(e));
            list.Add(new MPlateCategory() { sDtSecCode = "839994", sSecName = "风格板块", sSecType = E_SEC_TYPE.SECTYPE_CONCEPT, lSubCategory = list6 });
            // The result has 11 top-level entries: six fixed, two blank, then the three built from
            // plate requests, in that order.
            return list;
        }
    }
}
