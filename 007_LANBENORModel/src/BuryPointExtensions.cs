/*
 * Turns tracking objects into form content and fills tracking fields from other objects.
 * GetContent walks the public properties of any IBuryPoint by reflection and joins each attributed
 * key with its value. The two SetBuryPointValue overloads copy attribute data from an enum member,
 * or code parts from a SecQuote, into a BuryPointModel. SetBuryPointToInfo and
 * SetBuryPointSourceInfo merge the target or origin fields of a BuryPointToInfo or
 * BuryPointFromInfo into a shared BuryPointSourceInfo, creating it only when there is a value to
 * store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using LANBENOR.Utility.Extensions;

namespace LANBENOR.Model
{
    public static class BuryPointExtensions
    {
        /// <summary>
        /// 拼接埋点post的form-urlencode内容
        /// </summary>
        public static string GetContent<T>(this T baseInfo) where T : class, IBuryPoint
        {
            // Uses the runtime type, so a subclass's properties are included even when T is a base
            // type. .NET does not guarantee the order GetProperties returns, so callers should not
            // rely on the order of pairs in the result.
            var propertyInfos = baseInfo.GetType().GetProperties();
            string key;
            string strValue;
            bool IsLower;
            StringBuilder sb = new StringBuilder();
            foreach (var item in propertyInfos)
            {
                key = item.GetBuryPointKey();
                IsLower = item.GetBuryPointIsLower();
                // A null property gives a null strValue, which string.Format writes as nothing, so
                // the pair still appears as "key=".
                strValue = item.GetValue(baseInfo)?.ToString();

                // Properties whose key is null or empty are skipped, so they never reach the
                // output.
                if (!String.IsNullOrEmpty(key))
                {
                    if (IsLower)
                    {
                        strValue = strValue?.ToLower();
                    }
                    // Every pair ends with "&". For example, keys un and pf with values A and null
                    // produce "un=A&pf=&" before the last character is cut.
                    string kV = string.Format("{0}={1}&", key, strValue);
                    sb.Append(kV);
                }
            }

            var t = sb.ToString();

            // Drops the final "&". When no property had a key, the string is empty and is returned
            // as it is.
            if (t.Length > 1)
            {
                t = t.Remove(t.Length - 1, 1);
            }
            return t;
        }

        /// <summary>
        /// Looks up the enum member by its name. If the member carries a BuryPointAttribute, its
        /// Key, Page_Name and Task_Number are copied into frameid, page_name and task_number;
        /// otherwise bury is left as it was.
        /// </summary>
        public static void SetBuryPointValue(this BuryPointModel bury, System.Enum value)
        {
            System.Reflection.FieldInfo fileInfo = value.GetType().GetField(value.ToString());
            if (fileInfo.IsDefined(typeof(BuryPointAttribute), true))
            {
                BuryPointAttribute attr = (BuryPointAttribute)fileInfo.GetCustomAttribute(typeof(BuryPointAttribute), true);
                bury.frameid = attr.Key;
                bury.page_name = attr.Page_Name;
                bury.task_number = attr.Task_Number;
            }
        }
        public static void SetBuryPointValue(this BuryPointModel bury, LANBENOR.Model.SecQuote value)
        {
            // A null quote or an empty code leaves bury unchanged.
            var qoutes = value?.sDtSecCode;
            if (!String.IsNullOrEmpty(qoutes))
            {
                // Both parts need a code longer than four characters. For example, a ten-character
                // code gives scode_id its last six characters and market_id its first two, while
                // the characters at positions 2 and 3 go to neither.
                if (qoutes?.Length > 4)
                {
                    bury.scode_id = qoutes.Substring(4, qoutes.Length - 4);
                }

                if (qoutes?.Length > 4)
                {
                    bury.market_id = qoutes.Substring(0, 2);
                }
            }
        }

        /// <summary>
        /// 去空
        /// </summary>
        public static void SetBuryPointToInfo(this BuryPointToInfo mdl, ref BuryPointSourceInfo Bp_SourceInfo)
        {
            // Handles to_frameid, to_object and to_resourceid the same way. A non-empty value is
            // copied into Bp_SourceInfo, which is created first when null. An empty value clears
            // an existing field to string.Empty without creating an instance. Because the
            // parameter is passed by ref, a newly created instance replaces the caller's null
            // variable, and a null mdl changes nothing.
            if (mdl != null)
            {
                if (!string.IsNullOrEmpty(mdl.to_frameid))
                {
                    if (Bp_SourceInfo == null)
                    {
                        Bp_SourceInfo = new BuryPointSourceInfo();
                    }
                    Bp_SourceInfo.to_frameid = mdl.to_frameid;
                }
                else
                {
                    if (Bp_SourceInfo != null)
                    {
                        Bp_SourceInfo.to_frameid = string.Empty;
                    }
                }

                if (!string.IsNullOrEmpty(mdl.to_object))
                {
                    if (Bp_SourceInfo == null)
                    {
                        Bp_SourceInfo = new BuryPointSourceInfo();
                    }
                    Bp_SourceInfo.to_object = mdl.to_object;
                }
                else
                {
                    if (Bp_SourceInfo != null)
                    {
                        Bp_SourceInfo.to_object = string.Empty;
                    }
                }

                if (!string.IsNullOrEmpty(mdl.to_resourceid))
                {
                    if (Bp_SourceInfo == null)
                    {
                        Bp_SourceInfo = new BuryPointSourceInfo();
                    }

                    Bp_SourceInfo.to_resourceid = mdl.to_resourceid;
                }
                else
                {
                    if (Bp_SourceInfo != null)
                    {
                        Bp_SourceInfo.to_resourceid = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Performs the same merge as SetBuryPointToInfo for the from_frameid, from_object and
        /// from_resourceid fields, so both methods can fill one BuryPointSourceInfo. The result is
        /// also returned, and it stays null when mdl is null, or when all three fields are empty
        /// and no instance was passed in.
        /// </summary>
        public static BuryPointSourceInfo SetBuryPointSourceInfo(this BuryPointFromInfo mdl, ref BuryPointSourceInfo Bp_SourceInfo)
        {
            if (mdl != null)
            {

                if (!string.IsNullOrEmpty(mdl.from_frameid))
                {
                    if (Bp_SourceInfo == null)
                    {
                        Bp_SourceInfo = new BuryPointSourceInfo();
                    }

                    Bp_SourceInfo.from_frameid = mdl.from_frameid;
                }
                else
                {
                    if (Bp_SourceInfo != null)
                    {
                        Bp_SourceInfo.from_frameid = string.Empty;
                    }
                }

                if (!string.IsNullOrEmpty(mdl.from_object))
                {
                    if (Bp_SourceInfo == null)
                    {
                        Bp_SourceInfo = new BuryPointSourceInfo();
                    }
                    Bp_SourceInfo.from_object = mdl.from_object;
                }
                else
                {
                    if (Bp_SourceInfo != null)
                    {
                        Bp_SourceInfo.from_object = string.Empty;
                    }
                }

                if (!string.IsNullOrEmpty(mdl.from_resourceid))
                {
                    if (Bp_SourceInfo == null)
                    {
                        Bp_SourceInfo = new BuryPointSourceInfo();
                    }
                    Bp_SourceInfo.from_resourceid = mdl.from_resourceid;
                }
                else
                {
                    if (Bp_SourceInfo != null)
                    {
                        Bp_SourceInfo.from_resourceid = string.Empty;
                    }
                }
            }

            return Bp_SourceInfo;
        }
    }
}
