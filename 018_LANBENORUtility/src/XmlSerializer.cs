/*
 * Reads and writes objects of type T as XML through one framework XmlSerializer, built once per T
 * and shared by all calls.
 */
using System.IO;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 对象与 XML 文件之间的读写
    /// </summary>
    public static class XmlSerializer<T>
    {
        /// <summary>
        /// A T that the framework cannot serialize makes this initializer throw, which surfaces as
        /// a TypeInitializationException on first use.
        /// </summary>
        private static readonly System.Xml.Serialization.XmlSerializer Serializer_ = new System.Xml.Serialization.XmlSerializer(typeof(T));

        /// <summary>
        /// 从文件读出对象
        /// </summary>
        public static T Read(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                return Read(stream);
            }
        }

        /// <summary>
        /// 从流读出对象
        /// </summary>
        public static T Read(Stream stream)
        {
            // The caller's stream is left open.
            return (T)Serializer_.Deserialize(stream);
        }

        /// <summary>
        /// 把对象写入文件（覆盖）
        /// </summary>
        public static void Serializer(T value, string path)
        {
            // File.Create truncates an existing file.
            using (var stream = File.Create(path))
            {
                Serializer_.Serialize(stream, value);
            }
        }
    }
}
