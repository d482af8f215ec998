/*
 * Extension for reading embedded resources from an assembly by exact name or by a path-like short
 * name.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 程序集嵌入资源
    /// </summary>
    public static class AssemblyExtension
    {
        /// <summary>
        /// 按名称取嵌入资源流：先找全名，再找以 "." + name 结尾的资源（name 中的 / \ 视作 .）；没有时为 null
        /// </summary>
        public static Stream GetResourceStream(this Assembly assembly, string name)
        {
            var stream = assembly.GetManifestResourceStream(name);
            if (stream != null)
            {
                return stream;
            }
            // The leading dot keeps partial names from matching. Example: "Images/logo.png"
            // becomes ".Images.logo.png", which matches "App.Images.logo.png" but not
            // "App.Images.mylogo.png". The first match in manifest order is used.
            string suffix = "." + name.Replace('/', '.').Replace('\\', '.');
            string resource = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(suffix, StringComparison.OrdinalIgnoreCase));
            return resource == null ? null : assembly.GetManifestResourceStream(resource);
        }
    }
}
