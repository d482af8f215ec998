/*
 * Adds a Clone extension that copies a shortcut-bar setting item into a new ShortWizardItemType,
 * so checked state can be changed on the copy without touching the source; a null item clones to
 * null.
 */
using LANBENOR.Model;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 盘中快捷栏扩展
    /// </summary>
    public static class ShortWizardExtension
    {
        public static ShortWizardItemType Clone(this ShortWizardItemType item)
        {
            if (item == null)
            {
                return null;
            }

            // Copies exactly these six properties; any other property keeps its default on the
            // copy.
            return new ShortWizardItemType()
            {
                eMonitorColor = item.eMonitorColor,
                eMonitorDataType = item.eMonitorDataType,
                eMonitorType = item.eMonitorType,
                iLevel = item.iLevel,
                IsChecked = item.IsChecked,
                sMonitorName = item.sMonitorName,
            };
        }
    }
}
