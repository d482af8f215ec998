/*
 * A key table with one constant per struct field, each named by struct, field and a Name suffix.
 * Each value comes from nameof and so equals its identifier, which means a rename changes the
 * string as well. The class is internal, so it is reachable only inside this assembly. Nothing
 * here computes anything; it only supplies fixed strings.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// Display labels of the Ch*/Ci* structs. The labels are hidden: each constant holds only its own key.
    /// </summary>
    internal static class _Const
    {
        /// <summary>
        /// The CheckUserPush group covers the request's four fields and the response's single
        /// mpCheckResult. The Req and Rsp prefixes keep the keys distinct even where field names
        /// would repeat.
        /// </summary>
        public const string CheckUserPushReq_eFreqControlType_Name = nameof(CheckUserPushReq_eFreqControlType_Name);
        public const string CheckUserPushReq_ePushCastType_Name = nameof(CheckUserPushReq_ePushCastType_Name);
        public const string CheckUserPushReq_stPushType_Name = nameof(CheckUserPushReq_stPushType_Name);
        public const string CheckUserPushReq_vtId_Name = nameof(CheckUserPushReq_vtId_Name);
        public const string CheckUserPushRsp_mpCheckResult_Name = nameof(CheckUserPushRsp_mpCheckResult_Name);
        /// <summary>
        /// ChipDistReq and ChipDistRsp both have an sDtSecCode entry here. The type prefix makes
        /// them two different strings, so a lookup by key cannot mix up the request label and the
        /// response label.
        /// </summary>
        public const string ChipDistReq_sDtSecCode_Name = nameof(ChipDistReq_sDtSecCode_Name);
        public const string ChipDistReq_stUserInfo_Name = nameof(ChipDistReq_stUserInfo_Name);
        /// <summary>
        /// The ChipDistRsp entries run in alphabetical order by field name, not in any wire tag
        /// order, so a key's position in this list says nothing about tags.
        /// </summary>
        public const string ChipDistRsp_fAvgCost_Name = nameof(ChipDistRsp_fAvgCost_Name);
        public const string ChipDistRsp_fClosePrice_Name = nameof(ChipDistRsp_fClosePrice_Name);
        public const string ChipDistRsp_fConcentration_Name = nameof(ChipDistRsp_fConcentration_Name);
        public const string ChipDistRsp_fEarningPer_Name = nameof(ChipDistRsp_fEarningPer_Name);
        public const string ChipDistRsp_fMainAvgCost_Name = nameof(ChipDistRsp_fMainAvgCost_Name);
        public const string ChipDistRsp_fMainEarnPer_Name = nameof(ChipDistRsp_fMainEarnPer_Name);
        public const string ChipDistRsp_fMainIncRate_Name = nameof(ChipDistRsp_fMainIncRate_Name);
        public const string ChipDistRsp_fPressPrice_Name = nameof(ChipDistRsp_fPressPrice_Name);
        public const string ChipDistRsp_fSupportPrice_Name = nameof(ChipDistRsp_fSupportPrice_Name);
        public const string ChipDistRsp_iCommChipUpdTime_Name = nameof(ChipDistRsp_iCommChipUpdTime_Name);
        public const string ChipDistRsp_sChipGroupInfo_Name = nameof(ChipDistRsp_sChipGroupInfo_Name);
        public const string ChipDistRsp_sDtSecCode_Name = nameof(ChipDistRsp_sDtSecCode_Name);
        public const string ChipDistRsp_sEarnConcenDesc_Name = nameof(ChipDistRsp_sEarnConcenDesc_Name);
        public const string ChipDistRsp_sUpdateDate_Name = nameof(ChipDistRsp_sUpdateDate_Name);
        public const string ChipDistRsp_vStockChipDist_Name = nameof(ChipDistRsp_vStockChipDist_Name);
        public const string ChipDistRsp_vtMainChipDist_Name = nameof(ChipDistRsp_vtMainChipDist_Name);
        public const string ChipDistRsp_vtStockCostClose_Name = nameof(ChipDistRsp_vtStockCostClose_Name);
        /// <summary>
        /// The cache entries for ChipInfoCache and ChoosedLimitSecCacheInfo follow the same
        /// pattern: one key each, with a value identical to the identifier.
        /// </summary>
        public const string ChipInfoCache_mpDtVtChipDistRsp_Name = nameof(ChipInfoCache_mpDtVtChipDistRsp_Name);
        public const string ChoosedLimitSecCacheInfo_mChoosedLimitSec_Name = nameof(ChoosedLimitSecCacheInfo_mChoosedLimitSec_Name);
        /// <summary>
        /// CinemaInfo contributes thirteen keys, again sorted by field name, so a new field goes in
        /// as one more nameof constant in its alphabetical place.
        /// </summary>
        public const string CinemaInfo_fLatitude_Name = nameof(CinemaInfo_fLatitude_Name);
        public const string CinemaInfo_fLongitude_Name = nameof(CinemaInfo_fLongitude_Name);
        public const string CinemaInfo_fLowest_Name = nameof(CinemaInfo_fLowest_Name);
        public const string CinemaInfo_iDistance_Name = nameof(CinemaInfo_iDistance_Name);
        public const string CinemaInfo_sAddr_Name = nameof(CinemaInfo_sAddr_Name);
        public const string CinemaInfo_sAreaName_Name = nameof(CinemaInfo_sAreaName_Name);
        public const string CinemaInfo_sArea_Name = nameof(CinemaInfo_sArea_Name);
        public const string CinemaInfo_sCommPrice_Name = nameof(CinemaInfo_sCommPrice_Name);
        public const string CinemaInfo_sID_Name = nameof(CinemaInfo_sID_Name);
        public const string CinemaInfo_sLogoUrl_Name = nameof(CinemaInfo_sLogoUrl_Name);
        public const string CinemaInfo_sName_Name = nameof(CinemaInfo_sName_Name);
        public const string CinemaInfo_sTelephone_Name = nameof(CinemaInfo_sTelephone_Name);
        public const string CinemaInfo_vcMovieIntro_Name = nameof(CinemaInfo_vcMovieIntro_Name);
        /// <summary>
        /// Circle has sixteen keys, and its timestamp, id and text fields all follow the same
        /// Type_field_Name scheme.
        /// </summary>
        public const string Circle_iModuleShow_Name = nameof(Circle_iModuleShow_Name);
        public const string Circle_iPoolFirstId_Name = nameof(Circle_iPoolFirstId_Name);
        public const string Circle_iPoolSecondId_Name = nameof(Circle_iPoolSecondId_Name);
        public const string Circle_lChatTimeStamp_Name = nameof(Circle_lChatTimeStamp_Name);
        public const string Circle_lPoolFirstTimeStamp_Name = nameof(Circle_lPoolFirstTimeStamp_Name);
        public const string Circle_lPoolSecondTimeStamp_Name = nameof(Circle_lPoolSecondTimeStamp_Name);
        public const string Circle_lReferenceTimeStamp_Name = nameof(Circle_lReferenceTimeStamp_Name);
        public const string Circle_sCircleId_Name = nameof(Circle_sCircleId_Name);
        public const string Circle_sCircleIntro_Name = nameof(Circle_sCircleIntro_Name);
        public const string Circle_sCircleName_Name = nameof(Circle_sCircleName_Name);
        public const string Circle_sPoolFirstIntro_Name = nameof(Circle_sPoolFirstIntro_Name);
        public const string Circle_sPoolFirstName_Name = nameof(Circle_sPoolFirstName_Name);
        public const string Circle_sPoolSecondIntro_Name = nameof(Circle_sPoolSecondIntro_Name);
        public const string Circle_sPoolSecondName_Name = nameof(Circle_sPoolSecondName_Name);
        public const string Circle_sPrice_Name = nameof(Circle_sPrice_Name);
        public const string Circle_sServiceIntro_Name = nameof(Circle_sServiceIntro_Name);
        /// <summary>
        /// CityInfoVec, CityInfo and CityResult are separate prefixes, so CityInfo_sCityName_Name
        /// and CityInfoVec_vcCityInfo_Name never share a value even though the names overlap.
        /// </summary>
        public const string CityInfoVec_vcCityInfo_Name = nameof(CityInfoVec_vcCityInfo_Name);
        public const string CityInfo_sCityName_Name = nameof(CityInfo_sCityName_Name);
        public const string CityInfo_stCoords_Name = nameof(CityInfo_stCoords_Name);
        /// <summary>
        /// CityResult closes the table with iRet and vtCityInfo. As with every entry above, each
        /// value can be checked against its identifier, since the two always match.
        /// </summary>
        public const string CityResult_iRet_Name = nameof(CityResult_iRet_Name);
        public const string CityResult_vtCityInfo_Name = nameof(CityResult_vtCityInfo_Name);
    }
}
