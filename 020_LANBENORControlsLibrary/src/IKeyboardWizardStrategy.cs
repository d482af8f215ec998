/*
 * Lets a caller supply its own lookup for the keyboard wizard; KeyboardWizardPanel treats a null
 * result as no matches.
 */
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 键盘精灵的检索策略：输入文本对应的候选证券
    /// </summary>
    public interface IKeyboardWizardStrategy
    {
        List<SecInfo> Search(string text);
    }
}
