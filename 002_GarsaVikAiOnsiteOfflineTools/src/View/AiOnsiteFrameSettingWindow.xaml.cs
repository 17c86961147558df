/*
 * Code-behind for a MetroWindow that edits detection-object rows bound to an
 * AiOnsiteFrameSettingWindowModel. On Save, it walks each row of the model's DetObjectDataList and
 * turns the selected combo box entries into an OnsiteLearnObjectSetData keyed by row number. It
 * then passes that data to the model's DetObjectSettingCommand. A radio button swaps which of the
 * grid's first two columns fills the remaining width.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using GarsaVik.AiOnsiteCommonLib;
using GarsaVik.AiOnsiteOfflineTools.Entity;
using GarsaVik.AiOnsiteOfflineTools.ViewModel;

namespace GarsaVik.AiOnsiteOfflineTools.View
{
    /// <summary>
    /// AiOnsiteFrameSetting.xaml 的交互逻辑
    /// </summary>
    public partial class AiOnsiteFrameSettingWindow : MahApps.Metro.Controls.MetroWindow
    {
        public AiOnsiteFrameSettingWindow()
        {
            InitializeComponent();
        }

        public AiOnsiteFrameSettingWindow(AiOnsiteFrameSettingWindowModel model)
        {
            InitializeComponent();
            this.DataContext = model;
        }

        private void MetroWindow_Closed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves the rows: a row's function key 1-3 is FunctionId 0-2, the blank key 0 deletes
        /// the label, and the target index 0-2 is ObjectId 1-3.
        /// </summary>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            AiOnsiteFrameSettingWindowModel model = (AiOnsiteFrameSettingWindowModel)DataContext;
            OnsiteLearnObjectSetData setData = new OnsiteLearnObjectSetData();
            foreach (GarsaVik.AiOnsiteOfflineCommonLib.Data.DetObjectData row in model.DetObjectDataList.DetObjectDatas)
            {
                // A combo index of -1 (nothing selected) is clamped to 0, so it takes the first
                // key in the source's enumeration order rather than throwing.
                int functionKey = System.Linq.Enumerable.ElementAt(row.DetFunctionComboxSource.Keys, Math.Max(0, row.DetFunctionComboxIndex));
                // The indexer assigns rather than adds, so two rows with the same No leave only
                // the later row's settings.
                setData.ObjectSetData[row.No] = new OnsiteLearnObjectSetDetailData
                {
                    Name = row.Name,
                    ObjectId = row.DetObjectComboxIndex + 1,
                    FunctionId = functionKey - 1,
                    IsDelete = row.IsDelete || functionKey == 0
                };
            }
            model.DetObjectSettingCommand.Execute(setData);
        }

        private void ExpendCloseRaidoButton_Click(object sender, RoutedEventArgs e)
        {
            // A star width of weight 1 formats as "*". Any other width, such as Auto or "2*",
            // takes the else branch and makes column 0 the star column.
            if (mainGrid.ColumnDefinitions[0].Width.ToString() == "*")
            {
                mainGrid.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Auto);
                mainGrid.ColumnDefinitions[1].Width = new GridLength(1, GridUnitType.Star);
            }
            else
            {
                mainGrid.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Star);
                mainGrid.ColumnDefinitions[1].Width = new GridLength(1, GridUnitType.Auto);
            }
        }
    }
}
