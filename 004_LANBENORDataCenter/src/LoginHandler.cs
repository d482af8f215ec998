/*
 * Reads and writes saved login entries in the mapped configuration file AllConfig, where they live
 * as a ParameterInfos section in the userSettings group. Get returns the stored entries; along the
 * way it moves entries from an older LoginInfos section into ParameterInfos, or creates the group
 * and an empty section when they are missing, then saves when the file exists. AddOrModify and
 * Remove each open the file again, change the ParameterInfos collection by key and save, so no
 * Configuration object is shared between calls.
 */
using System.Collections.Generic;
using System.Configuration;
using LANBENOR.Model;

namespace LANBENOR.DataCenter
{
    public class LoginHandler
    {
        public LoginHandler()
        {
        }

        /// <summary>
        /// The given name is used as the file path with no extension added, and
        /// ConfigurationUserLevel.None opens that file itself rather than a per-user file.
        /// </summary>
        private static Configuration OpenConfig(string exeConfigName)
        {
            ExeConfigurationFileMap exeFileMap = new ExeConfigurationFileMap();
            exeFileMap.ExeConfigFilename = exeConfigName;
            return ConfigurationManager.OpenMappedExeConfiguration(exeFileMap, ConfigurationUserLevel.None);
        }

        private static Configuration OpenProfile(string name)
        {
            return OpenConfig(name);
        }

        /// <summary>
        /// A missing file yields an empty list and nothing is written. Otherwise Save runs on every
        /// call, and Minimal mode writes only what changed.
        /// </summary>
        public static List<LoginInfo> Get()
        {
            List<LoginInfo> loginInfos = new List<LoginInfo>();
            var config = OpenProfile("AllConfig");
            // Created first so that this one instance can be added as the new section in whichever
            // branch needs one.
            var parameterInfos = new ParameterInfoSection();
            if (config == null)
            {
                return loginInfos;
            }

            if (config.HasFile)
            {
                var sectionGroup = config.SectionGroups["userSettings"];
                if (sectionGroup == null)
                {
                    // With no userSettings group, the group and an empty ParameterInfos section
                    // are created and saved, and an empty list is returned.
                    config.SectionGroups.Add("userSettings", new ConfigurationSectionGroup());
                    sectionGroup = config.SectionGroups["userSettings"];
                    sectionGroup?.Sections.Add("ParameterInfos", parameterInfos);
                }
                else
                {
                    // A LoginInfos section marks the old layout: its entries are read, the section
                    // is removed, and the same entries are copied into ParameterInfos, so the next
                    // call takes the else branch.
                    var oldsection = sectionGroup.Sections.Get("LoginInfos");
                    //说明是老版配置
                    if (oldsection != null)
                    {

                        var section = oldsection as LoginInfoSection;
                        if (section != null)
                        {
                            foreach (LoginInfoElement element in section.LoginInfos)
                            {
                                loginInfos.Add(LoginInfo.Convert(element));
                            }
                        }

                       
                        sectionGroup.Sections.Remove("LoginInfos");

                        oldsection = sectionGroup.Sections.Get("ParameterInfos");
                        if (oldsection == null)
                        {
                            sectionGroup.Sections.Add("ParameterInfos", parameterInfos);
                        }
                        else
                        {
                            // If the existing section is not a ParameterInfoSection, the cast
                            // gives null and the ?. below adds nothing, yet the entries that were
                            // read are still returned.
                            parameterInfos = oldsection as ParameterInfoSection;

                        }


                        loginInfos?.ForEach(login => {
                            parameterInfos?.ParameterInfos.Add(ParameterInfoElement.Convert(login));
                        });

                    }
                    else
                    {
                        //获取参数配置
                        oldsection = sectionGroup.Sections.Get("ParameterInfos");
                        if (oldsection != null)
                        {

                            var pasection = oldsection as ParameterInfoSection;
                            if (pasection != null)
                            {
                                foreach (ParameterInfoElement element in pasection.ParameterInfos)
                                {
                                    loginInfos.Add(LoginInfo.Convert(element));
                                }
                            }
                        }
                        else
                        {
                            //还未有配置文件生成
                            sectionGroup.Sections.Add("ParameterInfos", parameterInfos);
                        }

                    }
                  }
                

                config.Save(ConfigurationSaveMode.Minimal);
            }

            return loginInfos;
        }

        /// <summary>
        /// An existing key is updated in place; otherwise the entry is added. When the group or
        /// section is missing, it is created and loginInfo is stored in it.
        /// </summary>
        public static bool AddOrModify(LoginInfo loginInfo=null)
        {
            // Returns false only when no configuration is opened; every other path saves and
            // returns true.
            var config = OpenProfile("AllConfig");
            if (config == null)
            {
                return false;
            }
            var sectionGroup = config.GetSectionGroup("userSettings");
            if (sectionGroup != null)
            {
                var section = sectionGroup.Sections.Get("ParameterInfos");
                if (section==null)
                {
                    var parameterInfos = new ParameterInfoSection();
                    sectionGroup.Sections.Add("ParameterInfos", parameterInfos);
                    parameterInfos.ParameterInfos.Add(ParameterInfoElement.Convert(loginInfo));
                }
                else
                {
                    

                    if (section is ParameterInfoSection section1 && section1 != null)
                    {
                        var parameter = ParameterInfoElement.Convert(loginInfo);
                        // parameter.Key decides the branch, so an entry whose key is already
                        // stored is updated rather than added a second time.
                        if (!section1.ParameterInfos.Contains(parameter.Key))
                        {
                            section1.ParameterInfos.Add(parameter);
                        }
                        else
                        {
                            section1.ParameterInfos.Update(parameter);
                        }
                    }

                }

            }
            else
            {
                // With no userSettings group, both the group and the section are created, and
                // loginInfo becomes the only entry.
                config.SectionGroups.Add("userSettings", new ConfigurationSectionGroup());
                sectionGroup = config.SectionGroups["userSettings"];
                var parameterInfos = new ParameterInfoSection();
                sectionGroup?.Sections.Add("ParameterInfos", parameterInfos);
                parameterInfos.ParameterInfos.Add(ParameterInfoElement.Convert(loginInfo));
             }

            config.Save(ConfigurationSaveMode.Minimal);
            return true;
        }

        public static bool Remove(LoginInfo loginInfo)
        {
            var config = OpenProfile("AllConfig");
            if (config == null)
            {
                return false;
            }

            // The null-conditional lookup makes a missing group resolve to no section.
            var section = config.SectionGroups["userSettings"]?.Sections["ParameterInfos"];
            if (section!=null)
            {
             if (section is ParameterInfoSection section1 && section1 != null)
                {
                   var parameter = ParameterInfoElement.Convert(loginInfo);
                    // An entry is removed only when its key is present. The file is saved and true
                    // is returned whether or not anything was removed.
                    if (section1.ParameterInfos.Contains(parameter.Key))
                    {
                        section1.ParameterInfos.Remove(parameter);
                    } 
                }
            }
            config.Save(ConfigurationSaveMode.Minimal);
            return true;
        }

    }

}
