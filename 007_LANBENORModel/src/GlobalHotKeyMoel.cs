/*
 * Defines a hotkey as a Key, a ModifierKeys combination and an optional callback. The extension
 * methods and IsKeyPress compare only the key and the modifiers, never the callback, so two
 * definitions with different actions still count as equal.
 */
using System;

using System.Windows.Input;

namespace LANBENOR.Model
{
    public static class GlobalHotKeyExtension
    {
        public static bool IsEquals(this GlobalHotKeyMoel currentMdl, GlobalHotKeyMoel compareMdl)
        {
            // A null currentMdl or compareMdl throws NullReferenceException, because the
            // properties are read without a check.
            return currentMdl.Key == compareMdl.Key && currentMdl.ModifierKeys == compareMdl.ModifierKeys;
        }

        public static bool IsEquals(this GlobalHotKeyMoel currentMdl, Key key, ModifierKeys modifierKeys)
        {
            // Gives the same result as IsKeyPress, but it is written as an extension method.
            return currentMdl.Key == key && currentMdl.ModifierKeys == modifierKeys;
        }
    }

    /// <summary>
    /// 全局热键定义类
    /// </summary>
    /// <remarks>可进行比较</remarks>
    public class GlobalHotKeyMoel
    {
        public GlobalHotKeyMoel()
        {
            // Key stays at its enum default, and the modifiers are set explicitly to None.
            ModifierKeys = ModifierKeys.None;
        }

        public GlobalHotKeyMoel(Key key,
            ModifierKeys modifierKeys = ModifierKeys.None,
            Action<Key, ModifierKeys> doSomething = null)
        {
            Key = key;
            ModifierKeys = modifierKeys;
            DoSomething = doSomething;
        }

        /// <summary>
        /// 键
        /// </summary>
        public Key Key { get; set; }

        /// <summary>
        /// 组合键
        /// </summary>
        public ModifierKeys ModifierKeys { get; set; }

        /// <summary>
        /// 当组合键被触发，要做的事情。
        /// </summary>
        /// <remarks>入参为当前的 Key 和 ModifierKeys</remarks>
        public Action<Key, ModifierKeys> DoSomething { get; set; }

        /// <summary>
        /// 按下的键和修饰键正是本热键
        /// </summary>
        public bool IsKeyPress(Key key, ModifierKeys modifierKeys)
        {
            // The match is exact: Ctrl+Shift+A does not match a hotkey defined as Ctrl+A, because
            // ModifierKeys must be equal, not merely contain the defined flags.
            return Key == key && ModifierKeys == modifierKeys;
        }
    }
}
