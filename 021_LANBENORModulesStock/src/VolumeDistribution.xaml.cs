/*
 * Binds the control to a MainMonitorViewModel that is looked up by singleton ID on the first
 * Loaded event.
 */
using LANBENOR.Utility;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// 成交分布: the large-order volume per time section of the monitor window's view model.
    /// </summary>
    public partial class VolumeDistribution : UserControl
    {
        private bool _isFirstLoad = true;

        public string SingletonID { get; private set; }

        public VolumeDistribution()
        {
            InitializeComponent();
            Loaded += VolumeDistribution_Loaded;
        }

        public void SetSingletonID(string singletonId)
        {
            // Setting the same ID again does nothing, which avoids a Replace from an ID to itself.
            if (singletonId == SingletonID)
            {
                return;
            }
            // Before the first load, storing the ID is enough because Loaded reads it. After the
            // first load, the DataContext is already fixed, so the manager is asked to Replace the
            // old ID with the new one instead.
            if (!_isFirstLoad)
            {
                SingletonManager<MainMonitorViewModel>.Replace(SingletonID, singletonId);
            }
            SingletonID = singletonId;
        }

        private void VolumeDistribution_Loaded(object sender, RoutedEventArgs e)
        {
            // Later Loaded events, for example after the control is re-parented, keep the existing
            // DataContext.
            if (_isFirstLoad)
            {
                DataContext = SingletonManager<MainMonitorViewModel>.Instance(SingletonID);
                _isFirstLoad = false;
            }
        }
    }
}
