/*
 * Collects a name or a target folder for a strategy tree and writes the result to the local user
 * data service. A caller first passes the node list, a mode and the selected node to SetData.
 * SetData sets the title and shows either the name box or the folder combo box. The confirm
 * handler then reads those three saved values, validates the input, and inserts or updates a
 * TStrategyMenuNew record. New entries also get a directory under PathConstants.PrideTia and are
 * passed to OnUpdate before being stored. A successful confirm raises an asynchronous
 * strategy-changed Update notification and closes the window, while a failed check only writes to
 * the tip text and keeps the window open.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.QuantCore;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// AddOrModifyWindow.xaml 的交互逻辑
    /// </summary>
    public partial class AddOrModifyWindow : LANBENOR.ControlsLibrary.AIWindow, System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Receives each newly created strategy or category before it is inserted; edits and moves
        /// do not invoke it.
        /// </summary>
        public Action<TStrategyMenuNew> OnUpdate;

        /// <summary>
        /// Full node list supplied by SetData; Sure searches it by name to reject clashes,
        /// including entries whose State is 0.
        /// </summary>
        private List<StrategyTreeNodeModel> menuList;

        // 0-新建策略；1-新建类别；2-编辑；3-复制策略到其他类别
        private int showType;

        /// <summary>
        /// Node that was selected when the window opened; it may be null in mode 0, but modes 2 and
        /// 3 read its fields without a null check, so it is required there.
        /// </summary>
        private StrategyTreeNodeModel node;

        public AddOrModifyWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the window is used, because Sure relies on the list, mode and node saved
        /// here; any type other than 0, 1 or 2 falls into the copy layout.
        /// </summary>
        public void SetData(List<StrategyTreeNodeModel> source, int type, StrategyTreeNodeModel current)
        {
            label.Text = "策略名称不超过20个字";

            menuList = source;
            showType = type;
            node = current;

            if (type == 0)
            {
                this.Title = "新建策略";
            }
            else if (type == 1)
            {
                this.Title = "新建类别";
            }
            else if (type == 2)
            {
                this.Title = "编辑策略";
                txtBox.Text = current.Name;
            }
            else
            {
                label.Text = "目标文件夹";
                txtBox.Visibility = Visibility.Collapsed;
                comBox.Visibility = Visibility.Visible;
                this.Title = "复制策略到其他类别";
                // Copy targets are folder nodes (FileType 0) minus the strategy's current parent
                // and any with State 0; if no folder matches the parent Id, Remove receives null
                // and the list is unchanged.
                var temp = source.Where(p => p.FileType == 0).ToList();
                var removeNode = temp.FirstOrDefault(p => p.Id == current.ParentId);
                temp.Remove(removeNode);
                comBox.ItemsSource = temp.Where(p => p.State != 0);
            }

            // Copy mode hides the text box, so focus is only given to it in the naming modes.
            if (showType != 3)
            {
                txtBox.Focus();
            }


        }

        private void Cancle(object sender, RoutedEventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Runs the checks in order: empty text, unchanged name when editing, length over 20 by
        /// LengthEx, then a name clash anywhere in the list; the first failure writes tip and
        /// returns without saving or closing.
        /// </summary>
        private void Sure(object sender, RoutedEventArgs e)
        {
            if (showType != 3)
            {
                var data = new
                {
                    value = txtBox.Text.Trim()
                };
                if (string.IsNullOrEmpty(data.value))
                {
                    tip.Text = "请输入内容";
                    return;
                }

                if (showType == 2)
                {
                    if (data.value == node.Name)
                    {
                        tip.Text = "策略名称无变化";
                        return;
                    }
                }


                if (data.value.Trim().LengthEx() > 20)
                {
                    tip.Text = "策略名称不超过20个字";
                    return;
                }
                // A clash with an entry whose State is 0 is reported as deleted rather than
                // duplicate, so that name still cannot be reused.
                var matchNode = menuList.FirstOrDefault(p => p.Name == data.value.Trim());
                if (matchNode != null)
                {
                    if (matchNode.State == 0)
                    {
                        tip.Text = "该类别/策略已被删除";
                        return;
                    }
                    else
                    {
                        tip.Text = "存在同名的类别/策略";
                        return;
                    }
                }
                else
                {
                    if (showType == 0)
                    {
                        TStrategyMenuNew menu = new TStrategyMenuNew()
                        {
                            Id = Guid.NewGuid().ToString(),
                            Name = data.value,
                            State = 1,
                            Count = 0,
                            FileType = 1,
                            CanDrop = true
                        };

                        // Placement example: a top-level strategy (FileType 1, no ParentId) puts
                        // the new one at level 0; a selected folder with Id F gives ParentId F and
                        // level 1; a strategy inside F also gives ParentId F and level 1.
                        if (node != null)
                        {
                            if (node.FileType == 1 && string.IsNullOrEmpty(node.ParentId))
                            {
                                menu.ParentId = string.Empty;
                                menu.Level = 0;

                                CreatePath(menu.Id);
                            }
                            else
                            {
                                menu.ParentId = node.FileType == 0 ? node.Id : node.ParentId;
                                menu.Level = 1;

                                CreatePath(menu.Id);
                            }


                        }
                        else
                        {
                            CreatePath(menu.Id);
                            menu.ParentId = string.Empty;
                            menu.Level = 0;
                        }

                        // FilePath points at Strategy.cs inside the directory that CreatePath made
                        // for this Id above.
                        var tempPath = System.IO.Path.Combine(PathConstants.PrideTia + @"\" + menu.Id, "Strategy.cs");
                        menu.FilePath = tempPath;

                        var quantPath = PathConstants.LibsPath + @"\QuantTermial.dll";
                        var profileDestPath = System.IO.Path.Combine(PathConstants.PrideTia + @"\" + menu.Id, "Strategy.cs");
                        var fi = new FileInfo(quantPath);
                        // When the source file is absent nothing is written there, and the record
                        // is still created.
                        if (fi.Exists)
                        {
                            fi.CopyTo(profileDestPath, true);
                        }

                        // OnUpdate sees the record before InsertTable stores it.
                        OnUpdate?.Invoke(menu);

                        DataCenterContext.Get<IGlobalUserLocalDataService>().InsertTable<TStrategyMenuNew>(menu);
                    }
                    else if (showType == 1)
                    {
                        var menu2 = new TStrategyMenuNew()
                        {
                            Id = Guid.NewGuid().ToString(),
                            Name = data.value,
                            State = 1,
                            Count = 0,
                            FileType = 0,
                            CanDrop = false,
                            Level = 0,
                            ParentId = string.Empty
                        };

                        CreatePath(menu2.Id);

                        // A category's FilePath is its directory itself, not a file inside it.
                        menu2.FilePath = PathConstants.PrideTia + @"\" + menu2.Id;

                        OnUpdate?.Invoke(menu2);

                        DataCenterContext.Get<IGlobalUserLocalDataService>().InsertTable<TStrategyMenuNew>(menu2);
                    }
                    else if (showType == 2)
                    {
                        // Only the name changes; every other field is copied from node so
                        // UpdateTable keeps the entry's place and state.
                        var menu3 = new TStrategyMenuNew()
                        {
                            Id = node.Id,
                            Name = data.value,
                            State = node.State,
                            Count = node.Count,
                            FileType = node.FileType,
                            CanDrop = node.CanDrop,
                            Level = node.Level,
                            ParentId = node.ParentId,
                            FilePath = node.FilePath
                        };

                        DataCenterContext.Get<IGlobalUserLocalDataService>().UpdateTable<TStrategyMenuNew>(menu3);
                    }
                }
            }
            else
            {
                var matchCol = comBox.SelectedItem;
                if (matchCol == null)
                {
                    tip.Text = "请选择目标文件夹";
                    return;
                }
                if (matchCol is StrategyTreeNodeModel temp)
                {
                    // The record keeps node's Id and Name, so UpdateTable changes the existing
                    // entry's ParentId to the chosen folder and sets Level 1 rather than adding a
                    // second record.
                    var menu4 = new TStrategyMenuNew()
                    {
                        Id = node.Id,
                        Name = node.Name,
                        State = node.State,
                        Count = node.Count,
                        FileType = node.FileType,
                        CanDrop = node.CanDrop,
                        Level = 1,
                        ParentId = temp.Id,
                        FilePath = node.FilePath
                    };

                    DataCenterContext.Get<IGlobalUserLocalDataService>().UpdateTable<TStrategyMenuNew>(menu4);
                }
            }

            // Reached only after a save; BeginInvoke runs the listeners asynchronously, so the
            // window closes without waiting for them.
            QuantStrategyManager.OnQuantStrategyChanged?.BeginInvoke(new QuantStrategyChangedArgs() { Command = StrategyChangedCommand.Update });
            Close();

        }

        /// <summary>
        /// Ensures the directory named by id exists under PathConstants.PrideTia; every branch
        /// creates that same id directory, and CreateDirectory also creates any missing parents.
        /// </summary>
        private void CreatePath(string id)
        {
            var path = PathConstants.PrideTia + "/" + id;
            if (!System.IO.Directory.Exists(PathConstants.PrideTia))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            if (!System.IO.Directory.Exists(PathConstants.PrideTia + @"/CodeFormal"))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Clears any validation message as soon as the user edits the name.
        /// </summary>
        private void txtBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            tip.Text = string.Empty;
        }
    }
}
