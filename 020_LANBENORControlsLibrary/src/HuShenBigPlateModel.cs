/*
 * Pairs a top-level group name with its plate categories. Both are fixed at construction, and the
 * list is stored as the reference passed in.
 */
using System.Collections.Generic;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 沪深板块条的一个大类及其板块类别
    /// </summary>
    public class HuShenBigPlateModel
    {
        public HuShenBigPlateModel(string name, List<MPlateCategory> categories)
        {
            Name = name;
            BasePlateCategories = categories;
        }

        public string Name { get; }

        public List<MPlateCategory> BasePlateCategories { get; }
    }
}
