using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GalroVex.Views
{
    /// <summary>
    /// Interaction logic for TTLView.xaml
    /// </summary>
    public partial class TTLView : UserControl
    {        
        public List<bool?> ttlBoolList;
        public List<int> ttlIntList;
        public int ttlState;

        #region XAML
        public TTLView()
        {
            InitializeComponent();
        }        
        #endregion

        #region Commands
        public static readonly DependencyProperty TTLCommandProperty =
            DependencyProperty.Register("TTLCommand", typeof(ICommand), typeof(TTLView));

        public ICommand TTLCommand
        {
            get { return (ICommand)GetValue(TTLCommandProperty); }
            set { SetValue(TTLCommandProperty, value); }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Wired to Click of every box, so a change made by the user resends the full output state,
        /// while the states shown from the controller send nothing. Only Output1 to Output4 feed
        /// the mask.
        /// </summary>
        private void UpdateTTL(object sender, RoutedEventArgs e)
        {
            if (TTLCommand != null)
            {
                ttlBoolList = new List<bool?>();
                ttlIntList = new List<int>();

                ttlBoolList.Add(Output1.IsChecked);
                ttlBoolList.Add(Output2.IsChecked);
                ttlBoolList.Add(Output3.IsChecked);
                ttlBoolList.Add(Output4.IsChecked);

                for (int i = 0; i < 4; i++)
                {
                    // Comparing with true maps both unchecked (false) and indeterminate (null) to
                    // 0.
                    if (ttlBoolList[i] == true)
                    {
                        ttlIntList.Add(1);
                    }
                    else
                    {
                        ttlIntList.Add(0);
                    }
                }

                ttlState = 0;
                // Output1 is bit 0 and Output4 is bit 3, so the mask ranges 0 to 15. Example:
                // Output1 and Output3 checked give 1 | 4 = 5.
                for (int i = 0; i < 4; i++)
                {
                    ttlState |= ttlIntList[i] << i;
                }
                // The mask is passed boxed as the command parameter, so the receiving command must
                // unpack an int.
                TTLCommand.Execute(ttlState);
            }
        }
        #endregion
    }
}
