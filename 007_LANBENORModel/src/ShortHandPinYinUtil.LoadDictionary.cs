using System.IO;
using System.Text;

namespace LANBENOR.Model
{
    public static partial class ShortHandPinYinUtil
    {
        /// <summary>
        /// Fills the initials table from the embedded PinyinInitials.txt: each line holds the initials of its characters,
        /// a tab, and the characters; a polyphonic character's later line lists all its initials, main reading first.
        /// </summary>
        private static void LoadDictionary()
        {
            using (var stream = typeof(ShortHandPinYinUtil).Assembly.GetManifestResourceStream("LANBENOR.Model.PinyinInitials.txt"))
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int tab = line.IndexOf('\t');
                    if (line.StartsWith("#") || tab <= 0)
                    {
                        continue;
                    }
                    char[] initials = line.Substring(0, tab).ToCharArray();
                    for (int i = tab + 1; i < line.Length; i++)
                    {
                        _dictPinyin[line[i]] = initials;
                    }
                }
            }
        }
    }
}
