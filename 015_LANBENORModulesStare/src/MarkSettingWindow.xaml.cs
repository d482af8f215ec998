/*
 * A WPF settings window with two modes, chosen by SetType before it loads. Mode 0 edits K-line
 * mark parameters (TMarkParam rows), and any other value edits watch-list group marks
 * (TMarkParamSelf rows); both are read from and written to the user's local data service. On load
 * it copies the stored rows into dictionaries of original checked states, numeric values, defaults
 * and two raw drop-down values, then builds and fills the check boxes, numeric boxes and two
 * drop-downs from them. Each change handler compares the controls with those dictionaries to
 * enable the save and default buttons and to recolour edited controls. Save, restore-defaults and
 * reset write rows back or restore the controls, and the Closing handler asks before unsaved edits
 * are dropped, while checkBox_Switch and numeric_Switch are raised around code-driven control
 * changes so the handlers do not treat them as user edits.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// 异动标记设置窗体
    /// </summary>
    public partial class MarkSettingWindow : AIWindow
    {
        /// <summary>
        /// 相互标记设置复选项回调
        /// </summary>
        public Action<E_Mark_Mutual, bool> MarkSettingCheckedCallBack;

        /// <summary>
        /// 标记参数设置保存回调
        /// </summary>
        public Action MarkSettingSavedCallBack;

        /// <summary>
        /// 被选中的前景色
        /// </summary>
        private SolidColorBrush mRedColorBrush;

        /// <summary>
        /// 异动标记列表
        /// </summary>
        private List<TMarkParam> mMarkDataList;

        /// <summary>
        /// 自选标记参数列表
        /// </summary>
        private List<TMarkParamSelf> mMarkDataListSelf;

        /// <summary>
        /// 复选框列表
        /// </summary>
        private List<CheckBox> mMarkCheckBoxList;

        /// <summary>
        /// 数字框列表
        /// </summary>
        private List<NumericUpDown> mMarkNumericUpDownList;

        /// <summary>
        /// 复选框的原始勾选状态
        /// </summary>
        private Dictionary<string, bool> mMarkOrigCheckedState;

        /// <summary>
        /// 数值的原始状态
        /// </summary>
        private Dictionary<string, int> mMarkOrigValueState;

        /// <summary>
        /// 数值的默认值
        /// </summary>
        private Dictionary<string, int> mMarkOrigDefaultValueState;

        /// <summary>
        /// 下拉选项的原始取值
        /// </summary>
        private Dictionary<string, string> mMarkOrigRawState;

        /// <summary>
        /// 窗体类型，0-标记设置窗体、1-自选标记窗体
        /// </summary>
        private int mFormType;

        /// <summary>
        /// 附加标题文本
        /// </summary>
        private string mTitleTip;

        /// <summary>
        /// 复选框触发事件开关，如果触发了全局无需触发单个
        /// </summary>
        private bool checkBox_Switch;

        /// <summary>
        /// 数值框及下拉框触发事件开关
        /// </summary>
        private bool numeric_Switch = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        public MarkSettingWindow()
        {
            InitializeComponent();
            StareResources.Merge();
            // DataContext is the window itself, so XAML bindings that name no source resolve
            // against this window's public members.
            DataContext = this;

            // This brush marks a control whose state equals its original, and
            // ConvertConst.signalTextColor marks one that was edited. Freeze makes the brush
            // unmodifiable, so a single instance can be shared by every check box and numeric box
            // this window colours.
            mRedColorBrush = ResourceHelper.GetResource<SolidColorBrush>("SliderValueTextBrush");
            mRedColorBrush.Freeze();

            // All data work waits for Loaded, so SetType must be called before the window is
            // shown; if it is not, mFormType stays 0.
            this.Loaded += MarkSetting_Loaded;

            // Both raw keys exist from the start because InitControlState and the drop-down
            // handlers index them without checking. An empty string is the text Query maps to
            // index 2.
            mMarkOrigRawState = new Dictionary<string, string>()
            {
                {"SV_VentUp",string.Empty },
                {"SV_VentDown",string.Empty }
            };
        }

        /// <summary>
        /// 获取或设置附加标题文本
        /// </summary>
        public string TitleTip { get => mTitleTip; set => mTitleTip = value; }

        /// <summary>
        /// 设置窗体类型
        /// </summary>
        /// <param name="type"></param>
        public void SetType(int type)
        {
            // 0 selects the K-line layout and every other value the watch-list layout, and
            // InitData, InitBinding, InitNumericState and the save paths repeat the same test.
            // InitSelfSelected, however, builds group boxes only when the value is exactly 1.
            mFormType = type;
            if (mFormType == 0)
            {
                Row_Intrd.Height = new GridLength(27, GridUnitType.Pixel);
                this.Title = ConvertConst.MarkSetting;
                TitleTip = ConvertConst.MarkSetting_Intro;
                sp_KChartMark.Visibility = Visibility.Visible;
                sp_Others.Visibility = Visibility.Visible;
                sp_SelfSelected.Visibility = Visibility.Collapsed;
                tb_Title.Text = "K线异动";
                btn_Help.ToolTip = "帮助";
            }
            else
            {
                // The watch-list layout uses a 15-pixel intro row instead of 27, hides the K-line
                // and other-mark panels and shows the group panel.
                Row_Intrd.Height = new GridLength(15, GridUnitType.Pixel);
                this.Title = ConvertConst.SelfMarkSetting;
                TitleTip = ConvertConst.SelfMarkSetting_Intro;
                sp_KChartMark.Visibility = Visibility.Collapsed;
                sp_Others.Visibility = Visibility.Collapsed;
                sp_SelfSelected.Visibility = Visibility.Visible;
                tb_Title.Text = "自选标记";
                btn_Help.ToolTip = "帮助";
            }
        }

        #region 数据初始化
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MarkSetting_Loaded(object sender, RoutedEventArgs e)
        {
            // Order matters here. InitData fills mMarkDataListSelf and mMarkOrigCheckedState,
            // which InitSelfSelected reads, and InitSelfSelected creates the boxes InitBinding
            // collects. InitControlState needs the value dictionaries and creates
            // mMarkNumericUpDownList, and VerifyDefaultState then reads both control lists.
            InitData();
            InitSelfSelected();
            InitBinding();
            InitControlState();
            VerifyDefaultState();
        }

        /// <summary>
        /// 初始化内存数据
        /// </summary>
        private void InitData()
        {
            // InitData also runs after saving and after restoring defaults, so these three
            // dictionaries are rebuilt from scratch each time. mMarkOrigRawState is not recreated;
            // it keeps its previous entries unless a raw row overwrites them.
            mMarkOrigCheckedState = new Dictionary<string, bool>();
            mMarkOrigValueState = new Dictionary<string, int>();
            mMarkOrigDefaultValueState = new Dictionary<string, int>();

            if (mFormType == 0)
            {
                // A null result skips the per-row pass, but seeding in EachInitMarkData adds to
                // this same list, so the list must exist when seeding happens.
                mMarkDataList = DataCenterContext.Get<IGlobalUserLocalDataService>().QueryTable<TMarkParam>();
                mMarkDataList?.ForEach(EachInitMarkSettingData);
            }
            else
            {
                mMarkDataListSelf = DataCenterContext.Get<IGlobalUserLocalDataService>().QueryTable<TMarkParamSelf>();
                mMarkDataListSelf?.ForEach(EachInitMarkSettingData);
            }
            // Runs after the per-row pass because it seeds the default numeric rows only when no
            // stored row has supplied the key BriefDiffCount.
            EachInitMarkData(mFormType);

            // Right after loading nothing differs from the stored state, so the save button and
            // btn_DefaultValue both start disabled.
            btn_Reset.Content = "保存修改";
            btn_Reset.IsEnabled = false;
            btn_DefaultValue.IsEnabled = false;

            // Sets the minimums of the four paired boxes for the current mode before
            // InitControlState writes values into them.
            InitNumericState();
        }

        /// <summary>
        /// 初始化异动标记里的每个数据
        /// </summary>
        /// <param name="e"></param>
        private void EachInitMarkData(int e)
        {
            if (e == 0)
            {
                #region K线异动
                // BriefDiffCount serves as the marker that the numeric rows already exist. When it
                // is missing, all 16 rows below are added to the in-memory list, recorded in both
                // value dictionaries and inserted into storage, so later loads find them and skip
                // this block. If any of these Guids is already a key while BriefDiffCount is not,
                // Dictionary.Add in EachInitMarkValue throws.
                if (!mMarkOrigValueState.ContainsKey("BriefDiffCount"))
                {
                    List<TMarkParam> er = new List<TMarkParam>()
                    {
                        new TMarkParam{Name=ConvertConst.UpCloseNumber_Y,Guid="TM_UpCloseNumber",Value=10,Group=E_Mark_Group.Nums,DefaultValue=10},
                        new TMarkParam{Name=ConvertConst.DiffPrice_Y ,Guid="TM_DiffPrice",Value=1,Group=E_Mark_Group.Nums,DefaultValue=1},
                        new TMarkParam{Name=ConvertConst.BriefDiffCount_Y ,Guid="BriefDiffCount",Value=1,Group=E_Mark_Group.Nums ,DefaultValue=1},
                        new TMarkParam{Name=ConvertConst.UpCloseNumber_D,Guid="BS_UpCloseNumber",Value=10,Group=E_Mark_Group.Nums,DefaultValue=10},
                        new TMarkParam{Name=ConvertConst.UpCloseNumber_Y ,Guid="BS_DiffPrice",Value=10,Group=E_Mark_Group.Nums,DefaultValue=10 },
                        new TMarkParam{Name=ConvertConst.DiffPrice_Y ,Guid="BS_BriefDiffCount",Value=1,Group=E_Mark_Group.Nums ,DefaultValue=1},
                        new TMarkParam{Name=ConvertConst.BriefDiffCount_Y,Guid="BriefDiff_UpCloseNumber",Value=1,Group=E_Mark_Group.Nums,DefaultValue=1},
                        new TMarkParam{Name=ConvertConst.UpCloseNumber_D ,Guid="BriefDiff_DiffPrice",Value=10,Group=E_Mark_Group.Nums,DefaultValue=10},
                        new TMarkParam{Name=ConvertConst.UpCloseNumber_Y ,Guid="BriefDiff_BriefDiffCount",Value=10,Group=E_Mark_Group.Nums ,DefaultValue=10},
                        new TMarkParam{Name=ConvertConst.DiffPrice_Y,Guid="BriefDiff_BS_UpCloseNumber",Value=1,Group=E_Mark_Group.Nums,DefaultValue=1},
                        new TMarkParam{Name=ConvertConst.BriefDiffCount_Y ,Guid="BriefDiff_BS_DiffPrice",Value=1,Group=E_Mark_Group.Nums,DefaultValue=1  },
                        new TMarkParam{Name=ConvertConst.UpCloseNumber_D ,Guid="BriefDiff_BS_BriefDiffCount",Value=10,Group=E_Mark_Group.Nums ,DefaultValue=10},
                        new TMarkParam{Name=ConvertConst.UpCloseNumber_Y,Guid="Pulse_UpCloseNumber",Value=10,Group=E_Mark_Group.Nums,DefaultValue=10},
                        new TMarkParam{Name=ConvertConst.DiffPrice_Y ,Guid="Pulse_DiffPrice",Value=1,Group=E_Mark_Group.Nums,DefaultValue=1},
                        new TMarkParam{Name=ConvertConst.BriefDiffCount_Y ,Guid="Pulse_BriefDiffCount",Value=1,Group=E_Mark_Group.Nums ,DefaultValue=1},
                        new TMarkParam{Name=ConvertConst.UpCloseNumber_D,Guid="Pulse_BS_UpCloseNumber",Value=10,Group=E_Mark_Group.Nums,DefaultValue=10}
                    };
                    // The rows are recorded in the dictionaries before insertion, so
                    // InitControlState can look them up during this same load without a new query.
                    er?.ForEach(EachInitMarkValue);
                    mMarkDataList.AddRange(er);
                    DataCenterContext.Get<IGlobalUserLocalDataService>().InsertTable<TMarkParam>(er);
                }
                #endregion
            }
            else
            {
                #region 自选股标记
                // Same marker test as in mode 0. Here the defaults that are 1 in mode 0 are 0,
                // which this mode's numeric minimum of 0 allows.
                if (!mMarkOrigValueState.ContainsKey("BriefDiffCount"))
                {
                    List<TMarkParamSelf> er = new List<TMarkParamSelf>()
                    {
                        new TMarkParamSelf{Name=ConvertConst.UpCloseNumber_Y,Guid="TM_UpCloseNumber",Value=10,Group=E_Mark_Group.Nums,DefaultValue=10},
                        new TMarkParamSelf{Name=ConvertConst.DiffPrice_Y ,Guid="TM_DiffPrice",Value=0,Group=E_Mark_Group.Nums,DefaultValue=0},
                        new TMarkParamSelf{Name=ConvertConst.BriefDiffCount_Y ,Guid="BriefDiffCount",Value=0,Group=E_Mark_Group.Nums ,DefaultValue=0},
                        new TMarkParamSelf{Name=ConvertConst.UpCloseNumber_D,Guid="BS_UpCloseNumber",Value=10,Group=E_Mark_Group.Nums,DefaultValue=10},
                        new TMarkParamSelf{Name=ConvertConst.UpCloseNumber_Y ,Guid="BS_DiffPrice",Value=10,Group=E_Mark_Group.Nums,DefaultValue=10 },
                        new TMarkParamSelf{Name=ConvertConst.DiffPrice_Y ,Guid="BS_BriefDiffCount",Value=0,Group=E_Mark_Group.Nums ,DefaultValue=0},
                        new TMarkParamSelf{Name=ConvertConst.BriefDiffCount_Y,Guid="BriefDiff_UpCloseNumber",Value=0,Group=E_Mark_Group.Nums,DefaultValue=0},
                        new TMarkParamSelf{Name=ConvertConst.UpCloseNumber_D ,Guid="BriefDiff_DiffPrice",Value=10,Group=E_Mark_Group.Nums,DefaultValue=10},
                        new TMarkParamSelf{Name=ConvertConst.UpCloseNumber_Y ,Guid="BriefDiff_BriefDiffCount",Value=10,Group=E_Mark_Group.Nums ,DefaultValue=10},
                        new TMarkParamSelf{Name=ConvertConst.DiffPrice_Y,Guid="BriefDiff_BS_UpCloseNumber",Value=0,Group=E_Mark_Group.Nums,DefaultValue=0},
                        new TMarkParamSelf{Name=ConvertConst.BriefDiffCount_Y ,Guid="BriefDiff_BS_DiffPrice",Value=0,Group=E_Mark_Group.Nums,DefaultValue=0  },
                        new TMarkParamSelf{Name=ConvertConst.UpCloseNumber_D ,Guid="BriefDiff_BS_BriefDiffCount",Value=10,Group=E_Mark_Group.Nums ,DefaultValue=10},
                        new TMarkParamSelf{Name=ConvertConst.UpCloseNumber_Y,Guid="Pulse_UpCloseNumber",Value=10,Group=E_Mark_Group.Nums,DefaultValue=10},
                        new TMarkParamSelf{Name=ConvertConst.DiffPrice_Y ,Guid="Pulse_DiffPrice",Value=0,Group=E_Mark_Group.Nums,DefaultValue=0},
                        new TMarkParamSelf{Name=ConvertConst.BriefDiffCount_Y ,Guid="Pulse_BriefDiffCount",Value=0,Group=E_Mark_Group.Nums ,DefaultValue=0},
                        new TMarkParamSelf{Name=ConvertConst.UpCloseNumber_D,Guid="Pulse_BS_UpCloseNumber",Value=10,Group=E_Mark_Group.Nums,DefaultValue=10}
                    };
                    er?.ForEach(EachInitMarkValue);
                    mMarkDataListSelf.AddRange(er);
                    DataCenterContext.Get<IGlobalUserLocalDataService>().InsertTable<TMarkParamSelf>(er);
                }
                #endregion
            }
        }

        /// <summary>
        /// 记录异动标记参数的原始状态
        /// </summary>
        /// <param name="e"></param>
        private void EachInitMarkSettingData(TMarkParam e)
        {
            // Rows go into the dictionaries by Group. Mark rows supply checked states, Nums rows
            // supply current and default values, and the two raw groups supply the drop-down
            // choices; rows of any other group are ignored. Guids are dictionary keys, so a
            // duplicate Guid within the Mark or Nums group makes Add throw.
            if (e.Group == E_Mark_Group.Mark)
            {
                mMarkOrigCheckedState.Add(e.Guid, e.IsChecked);
            }
            else if (e.Group == E_Mark_Group.Nums)
            {
                mMarkOrigValueState.Add(e.Guid, e.Value);
                mMarkOrigDefaultValueState.Add(e.Guid, e.DefaultValue);
            }
            else if (e.Group == E_Mark_Group.ExpressTransactionRaw)
            {
                // A stored 5 is kept as an empty string and any other value as its decimal text,
                // which Query maps back to an index. For example, 10 becomes "10" and index 3,
                // while 5 becomes empty and index 2. InitControlState also appends this text to
                // key prefixes, so 10 selects BriefDiff_BS_UpCloseNumber_10.
                mMarkOrigRawState["SV_VentUp"] = e.Value == 5 ? string.Empty : e.Value.ToString();
            }
            else if (e.Group == E_Mark_Group.BlockTransactionRaw)
            {
                // Same conversion for the second raw value, which InitControlState appends to the
                // BS_ prefixes; a stored 10 selects BS_UpCloseNumber_10.
                mMarkOrigRawState["SV_VentDown"] = e.Value == 5 ? string.Empty : e.Value.ToString();
            }
        }

        /// <summary>
        /// 记录自选标记参数的原始状态
        /// </summary>
        /// <param name="e"></param>
        private void EachInitMarkSettingData(TMarkParamSelf e)
        {
            // Same as the mode-0 overload, except that checked states come from SelfSelected rows,
            // whose Guid InitSelfSelected matches to a group id or treats as empty.
            if (e.Group == E_Mark_Group.SelfSelected)
            {
                mMarkOrigCheckedState.Add(e.Guid, e.IsChecked);
            }
            else if (e.Group == E_Mark_Group.Nums)
            {
                mMarkOrigValueState.Add(e.Guid, e.Value);
                mMarkOrigDefaultValueState.Add(e.Guid, e.DefaultValue);
            }
            else if (e.Group == E_Mark_Group.ExpressTransactionRaw)
            {
                mMarkOrigRawState["SV_VentUp"] = e.Value == 5 ? string.Empty : e.Value.ToString();
            }
            else if (e.Group == E_Mark_Group.BlockTransactionRaw)
            {
                mMarkOrigRawState["SV_VentDown"] = e.Value == 5 ? string.Empty : e.Value.ToString();
            }
        }

        /// <summary>
        /// 记录新增异动标记数值
        /// </summary>
        /// <param name="e"></param>
        private void EachInitMarkValue(TMarkParam e)
        {
            // Adds without a group test because only seeded Nums rows reach this method; a Guid
            // already present throws.
            mMarkOrigValueState.Add(e.Guid, e.Value);
            mMarkOrigDefaultValueState.Add(e.Guid, e.DefaultValue);
        }

        /// <summary>
        /// 记录新增自选标记数值
        /// </summary>
        /// <param name="e"></param>
        private void EachInitMarkValue(TMarkParamSelf e)
        {
            mMarkOrigValueState.Add(e.Guid, e.Value);
            mMarkOrigDefaultValueState.Add(e.Guid, e.DefaultValue);
        }

        /// <summary>
        /// 遍历设置自选股状态
        /// </summary>
        private void InitSelfSelected()
        {
            // Group check boxes exist only in the watch-list mode, and only when the mode value is
            // exactly 1.
            if (mFormType != 1)
            { return; }

            // Only groups whose iIsMixGroup equals 1 are offered, ordered from the highest
            // iGroupOrder down. A null stock list or group list leaves list null.
            ProSecInfoList result = DataCenterContext.Get<IBaseData>().SelfSelectedStock;
            List<GroupInfo> list = result?.vGroupInfo?.Where(_ => _.iIsMixGroup == 1).OrderByDescending(_ => _.iGroupOrder)
                .ToList();

            // Stored SelfSelected rows are placed first, in their stored order, ahead of any group
            // that has no row yet.
            List<TMarkParamSelf> tempList = mMarkDataListSelf.Where(_ => _.Group == E_Mark_Group.SelfSelected).ToList();

            List<string> guids = new List<string>();
            foreach (TMarkParamSelf item in tempList)
            {
                string name = string.Empty;
                // A row with a non-empty Guid is shown only if a listed group has that id, and it
                // takes the group's current name as its label; with no group list every such row
                // is skipped. A row with an empty Guid keeps its stored Name and is always shown.
                if (item.Guid != string.Empty)
                {
                    if (list == null) { continue; }
                    GroupInfo beGroup = list.Find(_ => _.sGroupId == item.Guid);
                    if (beGroup == null) { continue; }
                    name = beGroup.sGroupName;
                }
                else
                {
                    name = item.Name;
                }

                // The Guids shown so far are remembered, so the second loop adds each remaining
                // group once.
                guids.Add(item.Guid);
                // The box starts in the stored checked state. Its Tag carries the row's Guid,
                // which InitBinding, the change handlers and Save_Click use as the key into
                // mMarkOrigCheckedState and into the row list.
                CheckBox cb = new CheckBox()
                {
                    Tag = item.Guid,
                    Foreground = mRedColorBrush,
                    Margin = new Thickness(0, 0, 15, 10),
                    Content = name,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    IsChecked = item.IsChecked

                };
                wpl_Stars.Children.Add(cb);
            }
            // Groups with no stored row get a box too. An id not yet in mMarkOrigCheckedState is
            // added as unchecked, because VerifyMarkDataForm and ReSetPage index that dictionary
            // by every box's Tag without checking. Such a box becomes a row only in Save_Click or
            // Recover_Click.
            foreach (GroupInfo item in list ?? new List<GroupInfo>())
            {
                if (!guids.Contains(item.sGroupId))
                {
                    CheckBox cb = new CheckBox()
                    {
                        Tag = item.sGroupId,
                        Foreground = mRedColorBrush,
                        Margin = new Thickness(0, 0, 50, 10),
                        Content = item.sGroupName,
                        HorizontalAlignment = HorizontalAlignment.Left
                    };

                    if (!mMarkOrigCheckedState.ContainsKey(item.sGroupId))
                    {
                        cb.IsChecked = false;
                        mMarkOrigCheckedState.Add(item.sGroupId, false);
                    }
                    else
                    {
                        cb.IsChecked = mMarkOrigCheckedState[item.sGroupId];
                    }
                    wpl_Stars.Children.Add(cb);
                }
            }
        }

        /// <summary>
        /// 初始化数据绑定
        /// </summary>
        private void InitBinding()
        {
            if (mFormType == 0)
            {
                // Mode 0 works on the check boxes declared in the two item panels. A box whose Tag
                // matches a row with IsChecked set is ticked; the others keep the state the XAML
                // gives them.
                mMarkCheckBoxList = sp_KChartMarkItems.Children.OfType<CheckBox>().ToList();
                mMarkCheckBoxList.AddRange(sp_OthersItems.Children.OfType<CheckBox>().ToList());
                foreach (var item in mMarkCheckBoxList)
                {
                    if (item.Tag != null)
                    {
                        TMarkParam er = mMarkDataList.Find(_ => _.Guid == item.Tag.ToString());
                        if (er != null && er.IsChecked)
                        {
                            item.IsChecked = true;
                        }
                    }
                }

                // The master box is ticked only when every box is ticked: 7 of 7 ticks it and 6 of
                // 7 clears it. An empty list counts as 0 of 0 and ticks it.
                int results = mMarkCheckBoxList.Count(CheckBoxter => CheckBoxter.IsChecked == true);
                if (results == mMarkCheckBoxList.Count)
                {
                    cb_Chech_KChartMark.IsChecked = true;
                }
                else
                {
                    cb_Chech_KChartMark.IsChecked = false;
                }
            }
            else
            {
                // In the watch-list mode the boxes are the ones InitSelfSelected has just added to
                // wpl_Stars.
                mMarkCheckBoxList = wpl_Stars.Children.OfType<CheckBox>().ToList();
                foreach (var item in mMarkCheckBoxList)
                {
                    if (item.Tag != null)
                    {
                        TMarkParamSelf er = mMarkDataListSelf.Find(_ => _.Guid == item.Tag.ToString());
                        if (er != null && er.IsChecked)
                        {
                            item.IsChecked = true;
                        }
                    }
                }

                int results = mMarkCheckBoxList.Count(CheckBoxter => CheckBoxter.IsChecked == true);
                if (results == mMarkCheckBoxList.Count)
                {
                    cb_Chech_SelfSelected.IsChecked = true;
                }
                else
                {
                    cb_Chech_SelfSelected.IsChecked = false;
                }
            }

            // The tick handlers are attached only after the initial ticks above, so this setup
            // does not run Checked_CheckedChanged.
            mMarkCheckBoxList.ForEach(BindingMarkItem);
        }

        /// <summary>
        /// 为单个复选框订阅勾选事件
        /// </summary>
        /// <param name="e"></param>
        private void BindingMarkItem(CheckBox e)
        {
            // Both events go to one handler, which reads the new state from the box itself.
            e.Checked += Checked_CheckedChanged;
            e.Unchecked += Checked_CheckedChanged;
        }

        /// <summary>
        /// 根据窗体类型初始化数值框下限及提示文本
        /// </summary>
        private void InitNumericState()
        {
            // Mode 0 forbids 0 in the four paired boxes and shows the minimum of 1 in the tips;
            // the watch-list mode allows 0.
            if (mFormType == 0)
            {
                sp_BlockTransaction_Up.Minimum = 1;
                nud_BlockTransaction_Up.Minimum = 1;
                sp_ExpressTransaction_Up.Minimum = 1;
                nud_ExpressTransaction_Up.Minimum = 1;
                tb_ExpressTransactionTip.Text = "（差价最小值为1）";
                tb_BlockTransactionTip.Text = "（次数最小值为1）";
            }
            else
            {
                sp_BlockTransaction_Up.Minimum = 0;
                nud_BlockTransaction_Up.Minimum = 0;
                sp_ExpressTransaction_Up.Minimum = 0;
                nud_ExpressTransaction_Up.Minimum = 0;
                tb_ExpressTransactionTip.Text = "（最小值为0）";
                tb_BlockTransactionTip.Text = "（最小值为0）";
            }
        }

        /// <summary>
        /// 初始化控件状态显示
        /// </summary>
        private void InitControlState()
        {
            // While numeric_Switch is true, Settings_ValueChanged ignores the value writes below,
            // and the drop-down handlers stop after updating text and colour, so loading does not
            // count as an edit.
            numeric_Switch = true;
            // Boxes with fixed keys read their values by their XAML Tag, and every such Tag must
            // already be a key in mMarkOrigValueState.
            sp_VentUpNum.Value = mMarkOrigValueState[sp_VentUpNum.Tag.ToString()];
            sp_VentDownNum.Value = mMarkOrigValueState[sp_VentDownNum.Tag.ToString()];
            // The four paired boxes use keys built from a prefix plus the raw drop-down text. An
            // empty raw value gives BS_UpCloseNumber_, and raw "3" gives BS_UpCloseNumber_3. The
            // boxes' own Tags are not used here because ReadTransactionTag sets them only
            // afterwards.
            sp_ExpressTransaction_Up.Value = mMarkOrigValueState["BS_UpCloseNumber_" + mMarkOrigRawState["SV_VentDown"]];
            nud_ExpressTransaction_Up.Value = mMarkOrigValueState["BS_DiffPrice_" + mMarkOrigRawState["SV_VentDown"]];
            sp_BlockTransaction_Up.Value = mMarkOrigValueState["BriefDiff_BS_UpCloseNumber_" + mMarkOrigRawState["SV_VentUp"]];
            nud_BlockTransaction_Up.Value = mMarkOrigValueState["BriefDiff_BS_DiffPrice_" + mMarkOrigRawState["SV_VentUp"]];
            nud_Vent_CloseUp.Value = mMarkOrigValueState[nud_Vent_CloseUp.Tag.ToString()];
            nud_Vent_OpenDown.Value = mMarkOrigValueState[nud_Vent_OpenDown.Tag.ToString()];
            nud_Jump_CloseUp.Value = mMarkOrigValueState[nud_Jump_CloseUp.Tag.ToString()];
            nud_Jump_OpenDown.Value = mMarkOrigValueState[nud_Jump_OpenDown.Tag.ToString()];
            // Query turns the stored raw text back into an index. Setting it raises the
            // SelectionChanged handlers, which keep both drop-downs on the same index.
            cmb_ExpressTransaction_Up.SelectedIndex = Query(mMarkOrigRawState["SV_VentUp"]);
            cmb_BlockTransaction_Up.SelectedIndex = Query(mMarkOrigRawState["SV_VentDown"]);

            // Tags are assigned after the drop-downs are set, because ReadTransactionTag reads
            // their SelectedIndex.
            ReadTransactionTag();

            numeric_Switch = false;

            // The boxes are collected from prm_FormLabel after all Tags are set. The change
            // checks, Save_Click, ReSetPage and Recover_Click all read this list, and each box's
            // Tag must be a key in the value dictionaries.
            mMarkNumericUpDownList = VisualTreeOper.GetChildObjects<NumericUpDown>(prm_FormLabel);
        }

        /// <summary>
        /// 解释下拉选项索引
        /// </summary>
        /// <returns></returns>
        private int Query(string raw)
        {
            // Maps stored raw text to a drop-down index: "1"→0, "3"→1, "5" or empty→2, "10"→3,
            // "15"→4, and any other text→0. GetValue reverses this when saving, so index 2 is
            // stored as 5, which EachInitMarkSettingData reads back as an empty string.
            switch (raw)
            {
                case "1":
                    return 0;
                case "3":
                    return 1;
                case "5":
                    return 2;
                case "":
                    return 2;
                case "10":
                    return 3;
                case "15":
                    return 4;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 根据下拉选项设置数值框对应的参数标识
        /// </summary>
        private void ReadTransactionTag()
        {
            // Retargets the paired boxes for the chosen index: the Express drop-down sets the keys
            // of the two Block boxes, and the Block drop-down sets those of the two Express boxes.
            // Save, reset and compare code then reads and writes whichever key the Tag names. An
            // index outside 0 to 4, such as -1 with nothing selected, leaves the previous Tags in
            // place.
            switch (cmb_ExpressTransaction_Up.SelectedIndex)
            {
                case 0:
                    sp_BlockTransaction_Up.Tag = "BriefDiffCount";
                    nud_BlockTransaction_Up.Tag = "BS_UpCloseNumber";
                    break;
                case 1:
                    sp_BlockTransaction_Up.Tag = "BriefDiff_UpCloseNumber";
                    nud_BlockTransaction_Up.Tag = "BriefDiff_DiffPrice";
                    break;
                // Index 2's keys end with an underscore, the same text InitControlState builds
                // from an empty raw value, e.g. BriefDiff_BS_UpCloseNumber_ followed by nothing.
                case 2:
                    sp_BlockTransaction_Up.Tag = "BriefDiff_BS_UpCloseNumber_";
                    nud_BlockTransaction_Up.Tag = "BriefDiff_BS_DiffPrice_";
                    break;
                case 3:
                    sp_BlockTransaction_Up.Tag = "BriefDiff_BS_DiffPrice";
                    nud_BlockTransaction_Up.Tag = "BriefDiff_BS_BriefDiffCount";
                    break;
                case 4:
                    sp_BlockTransaction_Up.Tag = "Pulse_BriefDiffCount";
                    nud_BlockTransaction_Up.Tag = "Pulse_BS_UpCloseNumber";
                    break;
            }

            switch (cmb_BlockTransaction_Up.SelectedIndex)
            {
                case 0:
                    sp_ExpressTransaction_Up.Tag = "TM_UpCloseNumber";
                    nud_ExpressTransaction_Up.Tag = "TM_DiffPrice";
                    break;
                case 1:
                    sp_ExpressTransaction_Up.Tag = "BS_DiffPrice";
                    nud_ExpressTransaction_Up.Tag = "BS_BriefDiffCount";
                    break;
                case 2:
                    sp_ExpressTransaction_Up.Tag = "BS_UpCloseNumber_";
                    nud_ExpressTransaction_Up.Tag = "BS_DiffPrice_";
                    break;
                case 3:
                    sp_ExpressTransaction_Up.Tag = "BriefDiff_BriefDiffCount";
                    nud_ExpressTransaction_Up.Tag = "BriefDiff_BS_UpCloseNumber";
                    break;
                case 4:
                    sp_ExpressTransaction_Up.Tag = "Pulse_UpCloseNumber";
                    nud_ExpressTransaction_Up.Tag = "Pulse_DiffPrice";
                    break;
            }
        }

        #endregion

        #region 事件逻辑
        /// <summary>
        /// 单个复选框勾选变化事件
        /// </summary>
        /// <param name="e"></param>
        /// <param name="x"></param>
        private void Checked_CheckedChanged(object e, RoutedEventArgs x)
        {
            // Handles a tick change on any item box, whether made by the user or by code such as
            // ReSetPage or the master box; boxes without a Tag are ignored.
            CheckBox ck = e as CheckBox;
            if (ck != null && ck.Tag != null)
            {
                // VerifyMarkDataForm is true when nothing differs from the loaded state. In that
                // case both buttons are disabled; otherwise they are enabled and the save text
                // changes.
                if (VerifyMarkDataForm())
                {
                    btn_Reset.IsEnabled = false;
                    btn_Reset.Content = "保存修改";
                    btn_DefaultValue.IsEnabled = false;
                }
                else
                {
                    btn_Reset.IsEnabled = true;
                    btn_Reset.Content = "保存设置";
                    btn_DefaultValue.IsEnabled = true;
                }

                VerifyDefaultState();

                if (mFormType == 0)
                {
                    // In mode 0 only boxes whose Tag parses as an E_UNUSUAL_CODE_RANGE name are
                    // recoloured: a box that differs from its original tick takes signalTextColor,
                    // and one back at its original state takes the shared brush.
                    if (Enum.TryParse<E_UNUSUAL_CODE_RANGE>(ck.Tag.ToString(), out E_UNUSUAL_CODE_RANGE ranges))
                    {
                        if (mMarkOrigCheckedState.ContainsKey(ck.Tag.ToString()))
                        {
                            ck.Foreground = (ck.IsChecked == mMarkOrigCheckedState[ck.Tag.ToString()] ? mRedColorBrush : ConvertConst.signalTextColor);
                        }
                    }

                    // The master box is re-evaluated after each item change, so it stays ticked
                    // only while all items are ticked.
                    UploadCheckBoxState(mMarkCheckBoxList, cb_Chech_KChartMark);
                }
                else
                {
                    if (mMarkOrigCheckedState.ContainsKey(ck.Tag.ToString()))
                    {
                        ck.Foreground = (ck.IsChecked == mMarkOrigCheckedState[ck.Tag.ToString()] ? mRedColorBrush : ConvertConst.signalTextColor);
                    }
                    UploadCheckBoxState(mMarkCheckBoxList, cb_Chech_SelfSelected);
                }
            }
        }

        /// <summary>
        /// 更新全选复选框状态
        /// </summary>
        /// <param name="list"></param>
        /// <param name="checkBox"></param>
        private void UploadCheckBoxState(List<CheckBox> list, CheckBox checkBox)
        {
            // While set, checkBox_Switch makes CheckBox_Click return at once, so updating the
            // master box from code does not push its state back onto every item.
            checkBox_Switch = true;
            if (list.Count(CheckBoxter => CheckBoxter.IsChecked == true) == list.Count)
            {
                checkBox.IsChecked = true;
            }
            else
            {
                checkBox.IsChecked = false;
            }
            checkBox_Switch = false;
        }

        /// <summary>
        /// 全局-复选框触发事件
        /// </summary>
        /// <param name="e"></param>
        /// <param name="x"></param>
        private void CheckBox_Click(object e, RoutedEventArgs x)
        {
            // Ignored while UploadCheckBoxState or Recover_Click are setting boxes from code.
            if (checkBox_Switch)
            { return; }

            CheckBox allChecked = (e as CheckBox);
            if (allChecked != null && allChecked.Tag != null)
            {
                // A null (indeterminate) master state counts as unticked. Either recognised Tag
                // applies the master state to every item box, each of which then runs
                // Checked_CheckedChanged; any other Tag only shows a message box.
                bool Ischecked = allChecked.IsChecked.GetValueOrDefault();
                if (allChecked.Tag.ToString() == ConvertConst.CustomizeControls_All)
                {
                    mMarkCheckBoxList.ForEach(CheckBoxter => CheckBoxter.IsChecked = Ischecked);
                }
                else if (allChecked.Tag.ToString() == ConvertConst.CustomizeControls_Default)
                {
                    mMarkCheckBoxList.ForEach(CheckBoxter => CheckBoxter.IsChecked = Ischecked);
                }
                else
                {
                    MessageBox.Show("发生未被处理的情况");
                }
            }
        }

        /// <summary>
        /// 校验数据是否有改动
        /// </summary>
        /// <returns></returns>
        private bool VerifyMarkDataForm()
        {
            // True only when all four conditions hold: no check box differs from
            // mMarkOrigCheckedState, no numeric box differs from mMarkOrigValueState under its
            // current Tag, and both drop-downs sit at the index their raw value maps to. A null
            // mMarkCheckBoxList makes the first comparison false, so the form counts as changed.
            // Each Tag must be a key in the dictionaries, or the lookup throws.
            if (mMarkCheckBoxList?.Count(CheckBoxter => CheckBoxter.IsChecked != mMarkOrigCheckedState[CheckBoxter.Tag.ToString()]) < 1
                && mMarkNumericUpDownList.Count(NumberTemp) < 1
                && Query(mMarkOrigRawState["SV_VentUp"]) == cmb_ExpressTransaction_Up.SelectedIndex
                && Query(mMarkOrigRawState["SV_VentDown"]) == cmb_BlockTransaction_Up.SelectedIndex)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 数值框是否与原始数值不同
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool NumberTemp(NumericUpDown e)
        {
            // The comparison uses the box's current Tag, so after ReadTransactionTag a paired box
            // is checked against the value recorded for its newly chosen key.
            return e.Value != mMarkOrigValueState[e.Tag.ToString()];
        }

        /// <summary>
        /// 校验是否已为默认值，并刷新恢复默认按钮状态
        /// </summary>
        private void VerifyDefaultState()
        {
            // The default state requires every box ticked in the watch-list mode (or unticked in
            // mode 0), every numeric box at its recorded default, and both drop-downs at index 2,
            // which corresponds to stored value 5. Only then is the restore button disabled with
            // the already-default text.
            if (mMarkCheckBoxList.Count(CheckBoxter => CheckBoxter.IsChecked == (mFormType != 0)) == mMarkCheckBoxList.Count
                && mMarkNumericUpDownList.Count(Textbox => Textbox.Value != mMarkOrigDefaultValueState[Textbox.Tag.ToString()]) < 1
                && 2 == cmb_ExpressTransaction_Up.SelectedIndex && 2 == cmb_BlockTransaction_Up.SelectedIndex)
            {
                btn_Recover.Content = "已是默认";
                btn_Recover.IsEnabled = false;
                return;
            }

            btn_Recover.Content = "恢复默认";
            btn_Recover.IsEnabled = true;
        }

        /// <summary>
        /// 数值框数值变化事件
        /// </summary>
        /// <param name="e"></param>
        /// <param name="x"></param>
        private void Settings_ValueChanged(object e, RoutedPropertyChangedEventArgs<decimal> x)
        {
            // Value changes made by code while numeric_Switch is raised neither recolour boxes nor
            // touch the buttons.
            if (numeric_Switch)
            { return; }

            NumericUpDown intup = e as NumericUpDown;
            if (intup != null && intup.Tag != null)
            {
                // The colour shows whether the new value differs from the original under the box's
                // current Tag. An original of 10 changed to 12 gives signalTextColor; returning to
                // 10 restores the shared brush.
                int origValue = mMarkOrigValueState[intup.Tag.ToString()];
                if (x.NewValue != origValue)
                {
                    intup.Foreground = ConvertConst.signalTextColor;
                }
                else
                {
                    intup.Foreground = mRedColorBrush;
                }

                // Button states are recomputed from the whole form, not just this box, so undoing
                // one edit leaves the buttons enabled while another edit remains.
                if (VerifyMarkDataForm())
                {
                    btn_Reset.IsEnabled = false;
                    btn_Reset.Content = "保存修改";
                    btn_DefaultValue.IsEnabled = false;
                }
                else
                {
                    btn_Reset.IsEnabled = true;
                    btn_Reset.Content = "保存设置";
                    btn_DefaultValue.IsEnabled = true;
                }

                VerifyDefaultState();
            }
        }

        #endregion

        #region 保存部分
        /// <summary>
        /// 保存按钮
        /// </summary>
        /// <param name="e"></param>
        /// <param name="x"></param>
        private void Save_Click(object e, RoutedEventArgs x)
        {
            // Mode 0 copies each box's tick and label onto the row whose Guid equals its Tag. A
            // box with no matching row is skipped, and an indeterminate tick leaves the stored
            // flag unchanged.
            if (mFormType == 0)
            {
                foreach (var item in mMarkCheckBoxList)
                {
                    TMarkParam er = mMarkDataList.Find(_ => _.Guid == item.Tag.ToString());
                    if (er != null)
                    {
                        er.Name = item.Content.ToString();
                        bool? IsChecked = item.IsChecked;
                        if (IsChecked.HasValue)
                        {
                            er.IsChecked = item.IsChecked.Value;
                        }
                    }
                }

                //保存数值
                foreach (var item in mMarkNumericUpDownList)
                {
                    // Numeric boxes write back by their current Tag, so a paired box saves into
                    // the key chosen by its drop-down; the cast to int drops any fractional part.
                    TMarkParam er = mMarkDataList.Find(_ => _.Guid == item.Tag.ToString());
                    if (er != null)
                    {
                        er.Value = (int)item.Value;
                    }
                }

                //保存异动标记数值
                TMarkParam Express_Up = mMarkDataList.Find(_ => _.Guid == "SV_VentUp");
                // A missing raw row is created and inserted at once with default 5, without being
                // added to mMarkDataList; InitData re-reads the table after saving. An existing
                // row is only changed in memory and is written by the UpdateTable call below.
                // GetValue turns the index back into 1, 3, 5, 10 or 15.
                if (Express_Up == null)
                {
                    Express_Up = new TMarkParam { Name = ConvertConst.ET_Up_Raw, Guid = "SV_VentUp", Value = GetValue(cmb_ExpressTransaction_Up.SelectedIndex), Group = E_Mark_Group.ExpressTransactionRaw, DefaultValue = 5 };
                    DataCenterContext.Get<IGlobalUserLocalDataService>().InsertTable<TMarkParam>(Express_Up);
                }
                else
                {
                    Express_Up.Value = GetValue(cmb_ExpressTransaction_Up.SelectedIndex);
                }

                //保存大单标记数值
                TMarkParam Block_Up = mMarkDataList.Find(_ => _.Guid == "SV_VentDown");
                // The two drop-down handlers keep both indices equal, so SV_VentDown receives the
                // same value whichever drop-down's index is read.
                if (Block_Up == null)
                {
                    Block_Up = new TMarkParam { Name = ConvertConst.BT_Up_Raw, Guid = "SV_VentDown", Value = GetValue(cmb_ExpressTransaction_Up.SelectedIndex), Group = E_Mark_Group.BlockTransactionRaw, DefaultValue = 5 };
                    DataCenterContext.Get<IGlobalUserLocalDataService>().InsertTable<TMarkParam>(Block_Up);
                }
                else
                {
                    Block_Up.Value = GetValue(cmb_BlockTransaction_Up.SelectedIndex);
                }

                // A single update writes every row of the list back to storage.
                DataCenterContext.Get<IGlobalUserLocalDataService>().UpdateTable<TMarkParam>(mMarkDataList);
            }
            else
            {
                // Watch-list boxes without a stored row, meaning groups first offered by
                // InitSelfSelected, are collected here and inserted as new SelfSelected rows; an
                // indeterminate tick is stored as false.
                List<TMarkParamSelf> add = new List<TMarkParamSelf>();
                foreach (var item in mMarkCheckBoxList)
                {
                    TMarkParamSelf er = mMarkDataListSelf.Find(_ => _.Guid == item.Tag.ToString());
                    if (er != null)
                    {
                        er.Name = item.Content.ToString();
                        bool? IsChecked = item.IsChecked;
                        if (IsChecked.HasValue)
                        {
                            er.IsChecked = item.IsChecked.Value;
                        }
                    }
                    else
                    {
                        var next = new TMarkParamSelf { Name = item.Content.ToString(), Guid = item.Tag.ToString(), IsChecked = item.IsChecked.HasValue ? item.IsChecked.Value : false, Group = E_Mark_Group.SelfSelected };
                        add.Add(next);
                    }
                }

                //自选专属
                foreach (var item in mMarkNumericUpDownList)
                {
                    TMarkParamSelf er = mMarkDataListSelf.Find(_ => _.Guid == item.Tag.ToString());
                    if (er != null)
                    {
                        er.Value = (int)item.Value;
                    }
                }

                //保存异动标记数值
                TMarkParamSelf Express_Up = mMarkDataListSelf.Find(_ => _.Guid == "SV_VentUp");
                if (Express_Up == null)
                {
                    Express_Up = new TMarkParamSelf { Name = ConvertConst.ET_Up_Raw, Guid = "SV_VentUp", Value = GetValue(cmb_ExpressTransaction_Up.SelectedIndex), Group = E_Mark_Group.ExpressTransactionRaw, DefaultValue = 5 };
                    DataCenterContext.Get<IGlobalUserLocalDataService>().InsertTable<TMarkParamSelf>(Express_Up);
                }
                else
                {
                    Express_Up.Value = GetValue(cmb_ExpressTransaction_Up.SelectedIndex);
                }

                //保存大单标记数值
                TMarkParamSelf Block_Up = mMarkDataListSelf.Find(_ => _.Guid == "SV_VentDown");
                if (Block_Up == null)
                {
                    Block_Up = new TMarkParamSelf { Name = ConvertConst.BT_Up_Raw, Guid = "SV_VentDown", Value = GetValue(cmb_ExpressTransaction_Up.SelectedIndex), Group = E_Mark_Group.BlockTransactionRaw, DefaultValue = 5 };
                    DataCenterContext.Get<IGlobalUserLocalDataService>().InsertTable<TMarkParamSelf>(Block_Up);
                }
                else
                {
                    Block_Up.Value = GetValue(cmb_BlockTransaction_Up.SelectedIndex);
                }

                // New group rows are inserted separately, because the list update below covers
                // only rows that were already in mMarkDataListSelf.
                if (add.Count > 0)
                {
                    DataCenterContext.Get<IGlobalUserLocalDataService>().InsertTable<TMarkParamSelf>(add);
                }

                DataCenterContext.Get<IGlobalUserLocalDataService>().UpdateTable<TMarkParamSelf>(mMarkDataListSelf);
            }
            // Rebuilds the original-state dictionaries from the freshly saved tables, so the
            // Closing handler that Close runs below compares the controls with what was just saved
            // rather than with the load-time state.
            InitData();
            if (mFormType == 0)
            {
                // In mode 0 each ticked mutual option is reported through
                // MarkSettingCheckedCallBack with true; unticked options are not reported.
                if (cb_SinglePhoto.IsChecked == true)
                {
                    MarkSettingCheckedCallBack?.Invoke(E_Mark_Mutual.SinglePhoto, true);
                }
                if (cb_TransactionData.IsChecked == true)
                {
                    MarkSettingCheckedCallBack?.Invoke(E_Mark_Mutual.TransactionData, true);
                }
            }

            // The saved callback runs before Close, while the window is still open.
            MarkSettingSavedCallBack?.Invoke();
            Close();
        }

        /// <summary>
        /// 解释取值
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private int GetValue(int e)
        {
            // Converts a drop-down index to the stored value: 0→1, 1→3, 2→5, 3→10, 4→15, and
            // anything else, including -1, to 5.
            switch (e)
            {
                case 0:
                    return 1;
                case 1:
                    return 3;
                case 2:
                    return 5;
                case 3:
                    return 10;
                case 4:
                    return 15;
                default:
                    return 5;
            }
        }

        /// <summary>
        /// 恢复默认文本
        /// </summary>
        /// <param name="e"></param>
        /// <param name="x"></param>
        private void Recover_Click(object e, RoutedEventArgs x)
        {
            // Asks for confirmation, and everything below runs only when the dialog reports OK.
            MessageLightDialog success = new MessageLightDialog("是否重置为默认值", "参数重置", MessageBoxButton.YesNo, "LightMessageBoxStyle")
            {
                CaptionHeight = 32,
                CommandHeight = 32,
                Height = 180,
                MinHeight = 180,
                FontSize = 14,
                Owner = this
            };
            success.SetResourceReference(DialogLight.TitleTemplateProperty, "MarkSettingCloseWarnTemplate");
            success.ShowDialog();
            if (success.MessageBoxResult == MessageBoxResult.OK)
            {
                // checkBox_Switch is raised while every box is set to the mode default (ticked in
                // the watch-list mode, unticked in mode 0) and recoloured; each change still runs
                // Checked_CheckedChanged.
                checkBox_Switch = true;
                mMarkCheckBoxList.ForEach(CheckBoxter =>
                {
                    CheckBoxter.IsChecked = mFormType != 0;
                    CheckBoxter.Foreground = mRedColorBrush;
                });
                checkBox_Switch = false;
                // The raw values are cleared before the drop-downs change, so Query returns 2 in
                // the SelectionChanged handlers and in later checks, and index 2 counts as the
                // original choice.
                mMarkOrigRawState["SV_VentUp"] = string.Empty;
                mMarkOrigRawState["SV_VentDown"] = string.Empty;
                cmb_ExpressTransaction_Up.SelectedIndex = 2;
                cmb_BlockTransaction_Up.SelectedIndex = 2;

                // Defaults are written with numeric_Switch raised, so Settings_ValueChanged does
                // not react, and colours are reset here instead.
                numeric_Switch = true;
                mMarkNumericUpDownList.ForEach(Textbox =>
                {
                    Textbox.Value = mMarkOrigDefaultValueState[Textbox.Tag.ToString()];
                    Textbox.Foreground = mRedColorBrush;
                });
                numeric_Switch = false;

                // The rows are then brought in line with the controls and written back: numeric
                // rows take their own DefaultValue, and raw rows are set to 5, the stored form of
                // index 2.
                if (mFormType == 0)
                {
                    foreach (var item in mMarkCheckBoxList)
                    {
                        TMarkParam er = mMarkDataList.Find(_ => _.Guid == item.Tag.ToString());
                        if (er != null)
                        {
                            er.IsChecked = false;
                        }
                    }

                    foreach (var item in mMarkNumericUpDownList)
                    {
                        TMarkParam er = mMarkDataList.Find(_ => _.Guid == item.Tag.ToString());
                        if (er != null)
                        {
                            er.Value = er.DefaultValue;
                        }
                    }

                    mMarkDataList.FindAll(_ => _.Group == E_Mark_Group.ExpressTransactionRaw || _.Group == E_Mark_Group.BlockTransactionRaw).ForEach(_ => _.Value = 5);
                    DataCenterContext.Get<IGlobalUserLocalDataService>().UpdateTable<TMarkParam>(mMarkDataList);
                }
                else
                {
                    // Watch-list boxes without a row are inserted as ticked SelfSelected rows, as
                    // in Save_Click.
                    List<TMarkParamSelf> add = new List<TMarkParamSelf>();
                    foreach (var item in mMarkCheckBoxList)
                    {
                        TMarkParamSelf er = mMarkDataListSelf.Find(_ => _.Guid == item.Tag.ToString());
                        if (er != null)
                        {
                            er.IsChecked = true;
                        }
                        else
                        {
                            var next = new TMarkParamSelf { Name = item.Content.ToString(), Guid = item.Tag.ToString(), IsChecked = true, Group = E_Mark_Group.SelfSelected };
                            add.Add(next);
                        }
                    }

                    foreach (var item in mMarkNumericUpDownList)
                    {
                        TMarkParamSelf er = mMarkDataListSelf.Find(_ => _.Guid == item.Tag.ToString());
                        if (er != null)
                        {
                            er.Value = er.DefaultValue;
                        }
                    }

                    if (add.Count > 0)
                    {
                        DataCenterContext.Get<IGlobalUserLocalDataService>().InsertTable<TMarkParamSelf>(add);
                    }

                    mMarkDataListSelf.FindAll(_ => _.Group == E_Mark_Group.ExpressTransactionRaw || _.Group == E_Mark_Group.BlockTransactionRaw).ForEach(_ => _.Value = 5);
                    DataCenterContext.Get<IGlobalUserLocalDataService>().UpdateTable<TMarkParamSelf>(mMarkDataListSelf);
                }
                // Unlike Save_Click, the window stays open: InitData reloads the dictionaries from
                // the saved rows, and VerifyDefaultState then disables the restore button.
                MarkSettingSavedCallBack?.Invoke();
                InitData();
                VerifyDefaultState();
            }
        }

        /// <summary>
        /// 重置页面
        /// </summary>
        /// <param name="e"></param>
        /// <param name="x"></param>
        private void ReSetPage(object e, RoutedEventArgs x)
        {
            // Puts every check box back to its loaded tick, with each change running
            // Checked_CheckedChanged, and then refreshes the master box for the current mode.
            if (mMarkCheckBoxList.Count(CheckBoxter => CheckBoxter.IsChecked != mMarkOrigCheckedState[CheckBoxter.Tag.ToString()]) > 0)
            {
                foreach (var Item in mMarkCheckBoxList)
                {
                    if (Item.IsChecked != mMarkOrigCheckedState[Item.Tag.ToString()])
                    {
                        Item.IsChecked = mMarkOrigCheckedState[Item.Tag.ToString()];
                    }
                }

                UploadCheckBoxState(mMarkCheckBoxList, mFormType == 0 ? cb_Chech_KChartMark : cb_Chech_SelfSelected);
            }

            // Numeric boxes are restored with numeric_Switch raised, so their colours are reset
            // here rather than by Settings_ValueChanged.
            if (mMarkNumericUpDownList.Count(NumberTemp) > 0)
            {
                numeric_Switch = true;
                for (int i = 0; i < mMarkNumericUpDownList.Count; i++)
                {
                    if (mMarkNumericUpDownList[i].Value != mMarkOrigValueState[mMarkNumericUpDownList[i].Tag.ToString()])
                    {
                        mMarkNumericUpDownList[i].Value = mMarkOrigValueState[mMarkNumericUpDownList[i].Tag.ToString()];
                        mMarkNumericUpDownList[i].Foreground = mRedColorBrush;
                    }
                }
                numeric_Switch = false;
            }

            // Drop-downs are restored last. A change here runs the SelectionChanged handlers,
            // which reload the paired boxes from mMarkOrigValueState, retarget their Tags and
            // recompute the buttons.
            cmb_ExpressTransaction_Up.SelectedIndex = Query(mMarkOrigRawState["SV_VentUp"]);
            cmb_BlockTransaction_Up.SelectedIndex = Query(mMarkOrigRawState["SV_VentDown"]);
        }
        #endregion

        #region 窗体逻辑
        /// <summary>
        /// 窗体关闭前比对逻辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MarkSetting_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Prompts only when VerifyMarkDataForm finds a difference from the last loaded or
            // saved state; otherwise the window closes without asking.
            if (!VerifyMarkDataForm())
            {
                MessageLightDialog success = new MessageLightDialog("设置尚未保存，是否确认关闭窗体", "参数重置", MessageBoxButton.YesNo, "LightMessageBoxStyle")
                {
                    CaptionHeight = 32,
                    CommandHeight = 32,
                    Height = 180,
                    MinHeight = 180,
                    FontSize = 14,
                    Owner = this
                };
                success.SetResourceReference(DialogLight.TitleTemplateProperty, "MarkSettingCloseWarnTemplate");
                success.ShowDialog();
                // Only an OK result lets the close go ahead; any other result cancels it.
                if (success.MessageBoxResult == MessageBoxResult.OK)
                {
                    e.Cancel = false;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 说明文本点击，展开或收起下拉框
        /// </summary>
        /// <param name="e"></param>
        /// <param name="x"></param>
        private void SV_Down_MouseLeftButtonDown(object e, MouseButtonEventArgs x)
        {
            // Clicking the description text opens the drop-down's list, or closes it if already
            // open.
            cmb_BlockTransaction_Up.IsDropDownOpen = !cmb_BlockTransaction_Up.IsDropDownOpen;
        }

        /// <summary>
        /// 说明文本点击，展开或收起下拉框
        /// </summary>
        /// <param name="e"></param>
        /// <param name="x"></param>
        private void SV_Up_MouseLeftButtonDown(object e, MouseButtonEventArgs x)
        {
            cmb_ExpressTransaction_Up.IsDropDownOpen = !cmb_ExpressTransaction_Up.IsDropDownOpen;
        }
        #endregion

        #region 辅助方法
        /// <summary>
        /// 解释取值指标
        /// </summary>
        /// <param name="e"></param>
        /// <param name="x"></param>
        /// <returns></returns>
        private string GetStatusText(int e, bool x)
        {
            // Returns the description for a drop-down index. x picks the first or the second
            // wording, and an index outside 0 to 4 gives an empty string.
            switch (e)
            {
                case 0:
                    return x ? "用于判断买卖占比和盈亏比的异动次数" : "异动次数的判定，请注意订阅方案里的判定偏差";
                case 1:
                    return x ? "用于控制在多少差价范围内判定为买卖" : "买卖的判定，如果为0则代表买卖相同";
                case 2:
                    return x ? "用于判断买卖超异动次数" : "异动次数的判定，异动次数";
                case 3:
                    return x ? "用于控制在多少差价范围内判定为买卖超" : "异动次数的判定，请注意订阅方案里的判定偏差";
                case 4:
                    return x ? "用于控制率形成脉冲异动的次数" : "上述4个异动形成脉冲异动需要发生的最小次数，配合筛选功能判定脉冲强弱";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// 下拉框选择变化事件
        /// </summary>
        /// <param name="e"></param>
        /// <param name="x"></param>
        private void ExpressTransaction_Comb_SelectionChanged(object e, SelectionChangedEventArgs x)
        {
            // Text and colour are updated even during code-driven changes, because the
            // numeric_Switch test comes only afterwards.
            tb_TransactionSignal_DiffPrice.Text = GetStatusText(cmb_ExpressTransaction_Up.SelectedIndex, true);

            var buySellDependText = cmb_ExpressTransaction_Up.SelectedIndex;
            var diffPrice = cmb_BlockTransaction_Up.SelectedIndex;
            // Keeps both drop-downs on the same index. Setting the other one runs
            // BlockTransaction_Comb_SelectionChanged, which finds the indices equal and does not
            // set this one back.
            if (buySellDependText != diffPrice)
            {
                cmb_BlockTransaction_Up.SelectedIndex = buySellDependText;
            }
            // The description is coloured as edited when the index differs from the one the
            // original raw value maps to.
            if (cmb_ExpressTransaction_Up.SelectedIndex != Query(mMarkOrigRawState["SV_VentUp"]))
            {
                tb_TransactionSignal_DiffPrice.Foreground = ConvertConst.signalTextColor;
            }
            else
            {
                tb_TransactionSignal_DiffPrice.Foreground = mRedColorBrush;
            }

            if (numeric_Switch)
            { return; }

            // The switch is raised so that loading the paired boxes below does not run
            // Settings_ValueChanged.
            numeric_Switch = true;
            if (cmb_ExpressTransaction_Up.SelectedItem is ComboBoxItem item)
            {
                // Loads the original values stored under a key built from a prefix plus the
                // selected item's Tag; that key must exist in mMarkOrigValueState.
                sp_BlockTransaction_Up.Value = mMarkOrigValueState["BriefDiff_BS_UpCloseNumber_" + item.Tag.ToString()];
                nud_BlockTransaction_Up.Value = mMarkOrigValueState["BriefDiff_BS_DiffPrice_" + item.Tag.ToString()];
                sp_BlockTransaction_Up.Foreground = mRedColorBrush;
                nud_BlockTransaction_Up.Foreground = mRedColorBrush;
            }

            // Tags are switched after the values are loaded, so later comparisons and saves use
            // the new keys.
            ReadTransactionTag();

            // The boxes are collected again after retargeting, and the button checks below read
            // this list.
            mMarkNumericUpDownList = VisualTreeOper.GetChildObjects<NumericUpDown>(prm_FormLabel);

            if (VerifyMarkDataForm())
            {
                btn_Reset.IsEnabled = false;
                btn_Reset.Content = "保存修改";
                btn_DefaultValue.IsEnabled = false;
            }
            else
            {
                btn_Reset.IsEnabled = true;
                btn_Reset.Content = "保存设置";
                btn_DefaultValue.IsEnabled = true;
            }

            VerifyDefaultState();
            numeric_Switch = false;
        }


        /// <summary>
        /// 下拉框选择变化事件
        /// </summary>
        /// <param name="e"></param>
        /// <param name="x"></param>
        private void BlockTransaction_Comb_SelectionChanged(object e, SelectionChangedEventArgs x)
        {
            // Mirrors ExpressTransaction_Comb_SelectionChanged with the roles of the two
            // drop-downs swapped, except that syncing runs before the text update.
            var buySellDependText = cmb_ExpressTransaction_Up.SelectedIndex;
            var diffPrice = cmb_BlockTransaction_Up.SelectedIndex;
            if (buySellDependText != diffPrice)
            {
                cmb_ExpressTransaction_Up.SelectedIndex = diffPrice;
            }

            tb_TransactionSignal_PanicBuy.Text = GetStatusText(cmb_BlockTransaction_Up.SelectedIndex, false);
            if (cmb_BlockTransaction_Up.SelectedIndex != Query(mMarkOrigRawState["SV_VentDown"]))
            {
                tb_TransactionSignal_PanicBuy.Foreground = ConvertConst.signalTextColor;
            }
            else
            {
                tb_TransactionSignal_PanicBuy.Foreground = mRedColorBrush;
            }

            if (numeric_Switch)
            { return; }

            numeric_Switch = true;
            // Loads the Express boxes from keys such as BS_UpCloseNumber_ followed by the selected
            // item's Tag, then resets their colour to the shared brush.
            if (cmb_BlockTransaction_Up.SelectedItem is ComboBoxItem item)
            {
                sp_ExpressTransaction_Up.Value = mMarkOrigValueState["BS_UpCloseNumber_" + item.Tag.ToString()];
                nud_ExpressTransaction_Up.Value = mMarkOrigValueState["BS_DiffPrice_" + item.Tag.ToString()];
                sp_ExpressTransaction_Up.Foreground = mRedColorBrush;
                nud_ExpressTransaction_Up.Foreground = mRedColorBrush;
            }
            ReadTransactionTag();

            mMarkNumericUpDownList = VisualTreeOper.GetChildObjects<NumericUpDown>(prm_FormLabel);

            if (VerifyMarkDataForm())
            {
                btn_Reset.IsEnabled = false;
                btn_Reset.Content = "保存修改";
                btn_DefaultValue.IsEnabled = false;
            }
            else
            {
                btn_Reset.IsEnabled = true;
                btn_Reset.Content = "保存设置";
                btn_DefaultValue.IsEnabled = true;
            }

            VerifyDefaultState();
            numeric_Switch = false;
        }
        #endregion
    }
}
