/*
 * Ranking panel contract: SetData sets a RankType with optional groups, header and default
 * selection, and Refresh applies sort settings.
 */
using LANBENOR.Model;
using LANBENOR.Modules.Stare.Model;
using System.Collections.Generic;

namespace LANBENOR.Modules.Stare
{
    public interface IRankPanle
    {
        void SetData(RankType rankType, List<RankGroupModel> ranks = null, string header = "", bool isDefaultSelected = false);

        void Refresh(SEC_QUOTE_PCSORT_SET sortSet);
    }
}
