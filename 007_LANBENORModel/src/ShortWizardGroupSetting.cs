/*
 * Plain settings holder with a name, an integer id and a checked flag; unlike the protocol structs
 * beside it, it has no WriteTo, ReadFrom or Display.
 */
using LANBENOR.Core.Protocol;
using System;

namespace LANBENOR.Model
{
    public class ShortWizardGroupSetting
    {
        private string name_;
        private Int32 idEnum_;
        private bool isChecked_;

        public ShortWizardGroupSetting()
        {
        }
        public string Name { get { return name_; } set { name_ = value; } }
        public Int32 IdEnum { get { return idEnum_; } set { idEnum_ = value; } }
        public bool IsChecked { get { return isChecked_; } set { isChecked_ = value; } }
    }
}
