/*
 * Holds a user's saved login settings and converts them between three forms: the typed LoginInfo
 * object, a LoginInfoElement that keeps every value as a string in a .NET configuration section,
 * and an encrypted ParameterInfoElement whose value holds LoginInfo as JSON. LoginInfoSection
 * exposes a LoginInfoCollection as its default collection. The collection creates LoginInfoElement
 * entries and keys them by Username. Reading goes through the two LoginInfo.Convert overloads.
 * Writing back goes through LoginInfoElement.Convert and then the collection's Add, Update or
 * Remove.
 */
using System;
using System.Configuration;
using LANBENOR.Utility;
using Newtonsoft.Json;

namespace LANBENOR.Model
{
    public class LoginInfo
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string Token { get; set; }
        public bool RememberPassword { get; set; }
        public bool AutoLogin { get; set; }
        public bool AutoTokenLogin { get; set; }

        public DateTime LastUpdateTime { get; set; }

        /// <summary>
        /// Builds a LoginInfo from a configuration entry and parses its strings into typed values.
        /// An empty string leaves the property at its default, so an empty LastUpdateTime stays
        /// DateTime.MinValue. Text that Convert.ToBoolean or Convert.ToDateTime cannot parse throws
        /// FormatException. Token and AutoTokenLogin are not set here.
        /// </summary>
        public static LoginInfo Convert(LoginInfoElement element)
        {
            LoginInfo info = new LoginInfo()
            {
                Username = element.Username,
                Password = element.Password
            };

            if (!string.IsNullOrEmpty(element.AutoLogin))
            {
                info.AutoLogin = System.Convert.ToBoolean(element.AutoLogin);
            }

            if (!string.IsNullOrEmpty(element.RememberPassword))
            {
                info.RememberPassword = System.Convert.ToBoolean(element.RememberPassword);
            }

            if (!string.IsNullOrEmpty(element.LastUpdateTime))
            {
                info.LastUpdateTime = System.Convert.ToDateTime(element.LastUpdateTime);
            }

            return info;
        }

        /// <summary>
        /// Decrypts the key into Username. If the decrypted value is not empty, it is parsed as
        /// LoginInfo JSON and its fields are copied over. Password is copied only when the JSON
        /// holds a non-empty one, while AutoLogin, RememberPassword, AutoTokenLogin and Token are
        /// copied whenever JSON is present. LastUpdateTime and the JSON's own Username are not
        /// used.
        /// </summary>
        public static LoginInfo Convert(ParameterInfoElement element)
        {
            LoginInfo loginInfo = new LoginInfo()
            {
                Username = EncryptHelper.Instance.DecryptString(element.Key)
            };
            string loginInfoString = EncryptHelper.Instance.DecryptString(element.Value);
            if (!string.IsNullOrEmpty(loginInfoString))
            {
                LoginInfo info = JsonConvert.DeserializeObject<LoginInfo>(loginInfoString);
                if (!string.IsNullOrEmpty(info.Password))
                {
                    loginInfo.Password = info.Password;
                }
                
                loginInfo.AutoLogin = info.AutoLogin;
                loginInfo.RememberPassword = info.RememberPassword;
                loginInfo.AutoTokenLogin = info.AutoTokenLogin;
                loginInfo.Token = info.Token;
            }
            return loginInfo;
        }
    }

    /// <summary>
    /// Configuration collection of LoginInfoElement entries. With the BasicMap type, entries appear
    /// under the element name "LoginInfo" rather than as add elements.
    /// </summary>
    public class LoginInfoCollection:ConfigurationElementCollection
    {
       public LoginInfoCollection()
       {
       }

       protected override ConfigurationElement CreateNewElement()
       {
           return new LoginInfoElement();
       }

       protected override object GetElementKey(ConfigurationElement element)
       {
           // Because the key is Username, Contains, Update and Remove all find entries by user
           // name.
           return ((LoginInfoElement)element).Username;
       }

       public override ConfigurationElementCollectionType CollectionType
       {
           get
           {
               return ConfigurationElementCollectionType.BasicMap;
           }
       }

       protected override string ElementName
       {
           get
           {
               return "LoginInfo";
           }
       }

       /// <summary>
       /// Accesses entries by position in stored order. The setter removes any entry at that index
       /// before inserting the new value there, so a replacement keeps the count unchanged.
       /// </summary>
       public LoginInfoElement this[int index]
       {
           get
           {
               return (LoginInfoElement)BaseGet(index);
           }
           set
           {
               // 当已经存在此索引的时候就移除
               if (BaseGet(index) != null)
               {
                   BaseRemoveAt(index);
               }
               //  集合增加 元素
               BaseAdd(index, value);
           }
       }

       public void Add(LoginInfoElement loginInfo)
       {
           BaseAdd(loginInfo);
       }

       public bool Contains(string elementKey)
       {
           if (BaseGet(elementKey) != null)
           {
                return true;
           }
           return false;
       }

       /// <summary>
       /// Replaces the entry with the same Username at its current position, keeping the order of
       /// the other entries. If no entry has that name, nothing is added.
       /// </summary>
       public void Update(LoginInfoElement loginInfo)
       {
           var element = BaseGet(loginInfo.Username);
           if (element != null)
           {
               var i = BaseIndexOf(element);
               BaseRemoveAt(i);
               this.BaseAdd(i, loginInfo);
           }
       }

       /// <summary>
       /// Matches only on Username; the other values of loginInfo are not compared, and an unknown
       /// user name is ignored.
       /// </summary>
       public void Remove(LoginInfoElement loginInfo)
       {
           var element = BaseGet(loginInfo.Username);
           if (element != null)
           {
               var i = BaseIndexOf(element);
               BaseRemoveAt(i);
           }
       }
    }

    /// <summary>
    /// One saved login as stored in configuration. Flags and timestamp are kept as strings and are
    /// parsed only by LoginInfo.Convert.
    /// </summary>
    public class LoginInfoElement : ConfigurationElement
    {
        public LoginInfoElement()
        {
        }

        [ConfigurationProperty("Username", DefaultValue = "", IsRequired = false)]
        public string Username
        {
            get
            {
                return  (string)this["Username"];
            }
            set
            {
                this["Username"] = value;
            }
        }

        /// <summary>
        /// Defaults to the text "False", which LoginInfo.Convert parses to false.
        /// </summary>
        [ConfigurationProperty("AutoLogin", DefaultValue = "False", IsRequired = false)]
        public string AutoLogin
        {
            get
            {
                return (string)this["AutoLogin"];
            }
            set
            {
                this["AutoLogin"] = value;
            }
        }

        [ConfigurationProperty("Password", DefaultValue = "", IsRequired = false)]
        public string Password
        {
            get
            {
                return (string)this["Password"];
            }
            set
            {
                this["Password"] = value;
            }
        }

        [ConfigurationProperty("RememberPassword", DefaultValue = "False", IsRequired = false)]
        public string RememberPassword
        {
            get
            {
                return (string)this["RememberPassword"];
            }
            set
            {
                this["RememberPassword"] = value;
            }
        }

        /// <summary>
        /// Empty by default, in which case LoginInfo.Convert leaves LastUpdateTime unset.
        /// </summary>
        [ConfigurationProperty("LastUpdateTime", DefaultValue = "", IsRequired = false)]
        public string LastUpdateTime
        {
            get
            {
                return (string)this["LastUpdateTime"];
            }
            set
            {
                this["LastUpdateTime"] = value;
            }
        }

        /// <summary>
        /// Flags become "True" or "False" through bool.ToString, which Convert.ToBoolean reads
        /// back, and the time is formatted with Constant.DateTimeFormat. Token and AutoTokenLogin
        /// are not carried over.
        /// </summary>
        public static LoginInfoElement Convert(LoginInfo loginInfo)
        {
            return new LoginInfoElement()
            {
                Username = loginInfo.Username,
                Password = loginInfo.Password,
                RememberPassword = loginInfo.RememberPassword.ToString(),
                AutoLogin = loginInfo.AutoLogin.ToString(),
                LastUpdateTime = loginInfo.LastUpdateTime.ToString(Constant.DateTimeFormat)
            };
        }
    }

    public class LoginInfoSection:ConfigurationSection
    {
        public LoginInfoSection()
        {
        }
  
        /// <summary>
        /// The empty name together with IsDefaultCollection places the LoginInfo entries directly
        /// inside the section element.
        /// </summary>
        [ConfigurationProperty("",IsDefaultCollection=true)]
        public LoginInfoCollection LoginInfos
        {
            get
            {
                return (LoginInfoCollection)base[string.Empty];
            }

        }
    }
}
