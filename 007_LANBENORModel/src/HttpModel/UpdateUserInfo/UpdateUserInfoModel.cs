/*
 * Plain data classes with no logic. A request carries accountId, guid, dua, an int modifyType and
 * two nested objects, AccountInfo and ThirdModifyInfo. A response returns the stored profile with
 * a list of ThirdInfosItem entries. A separate result model holds error_no, error_info and a list
 * of file name and URL entries. Every property is a public auto-property with no initializer, so
 * strings and lists start null and ints start at zero until set.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel.UpdateUserInfo
{
    /// <summary>
    /// Password, dupliPassword and oldPassword are plain strings side by side; nothing here
    /// compares them or checks their format.
    /// </summary>
    public class AccountInfo
    {
        public string userName { get; set; }
        public string password { get; set; }
        public string dupliPassword { get; set; }
        public string oldPassword { get; set; }
        public string phone { get; set; }
        public string faceUrl { get; set; }
        public int    gender { get; set; }
        public string province { get; set; }
        public string city { get; set; }
        public string profile { get; set; }
        public string userRealName { get; set; }
        public string userIDNumber { get; set; }
        public string expireDate { get; set; }
        public string bornDate { get; set; }
        public string national { get; set; }
        public string xcxPhoneNum { get; set; }
        public int    sharesAge { get; set; }
        public string email { get; set; }
        public string address { get; set; }
        public string phoneVerifyCode { get; set; }
        public string mReservedField { get; set; }
    }

    public class ThirdInfosItem
    {
        public string openId { get; set; }
        public string unionId { get; set; }
        public string zfbUserid { get; set; }
        public string nickName { get; set; }
        public string faceUrl { get; set; }
        public int loginType { get; set; }
    }

    public class ThirdModifyInfo
    {
        public int loginType { get; set; }
        public string accessToken { get; set; }
        public string appId { get; set; }
        public string openId { get; set; }
        public string unionId { get; set; }
        public string zfbUserId { get; set; }
    }

    public class UpLoadPicItem
    {
        public string msg { get; set; }
        public string fileName { get; set; }
        public string fileUrl { get; set; }
    }

    /// <summary>
    /// error_no is a string rather than a number, so any numeric code arrives as text; list is null
    /// unless it is assigned.
    /// </summary>
    public class UpLoadPicModel
    {
        public string error_no { get; set; }
        public string error_info { get; set; }
        public List<UpLoadPicItem> list { get; set; }
    }

    /// <summary>
    /// accountId is a string here but an int in UpdateUserInfoRspModel, so moving an id between the
    /// two needs an explicit conversion.
    /// </summary>
    public class UpdateUserInfoReqModel
    {
        public string accountId { get; set; }
        public string guid { get; set; }
        public string dua { get; set; }
        /// <summary>
        /// modifyType is a bare int, and this file defines no named values for it.
        /// </summary>
        public int    modifyType { get; set; }
        public AccountInfo accountInfo { get; set; }
        public ThirdModifyInfo thirdModifyInfo { get; set; }
    }

    /// <summary>
    /// Mirrors many AccountInfo fields but calls the phone phoneNum instead of phone, and adds int
    /// fields such as roleType and isRegister.
    /// </summary>
    public class UpdateUserInfoRspModel
    {
        public int accountId { get; set; }
        public string userName { get; set; }
        public string userNumber { get; set; }
        public string phoneNum { get; set; }
        public int gender { get; set; }
        public string faceUrl { get; set; }
        public string province { get; set; }
        public string city { get; set; }
        public string profile { get; set; }
        public string userRealName { get; set; }
        public string userIDNumber { get; set; }
        public string genTimeStamp { get; set; }
        public int sharesAge { get; set; }
        public string email { get; set; }
        public string address { get; set; }
        public string source { get; set; }
        public int roleType { get; set; }
        public string phoneDate { get; set; }
        public string idcardDate { get; set; }
        public string expireDate { get; set; }
        public string bornDate { get; set; }
        public string national { get; set; }
        public int isRegister { get; set; }
        public List<ThirdInfosItem> thirdInfos { get; set; }
    }
} 
