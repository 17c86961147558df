/*
 * Backs a strip of ten thumbnail slots for one device's saved JPEG captures. It keeps the full
 * list in ThumbnailDataList, the ten visible entries in DispThumblDataList and the loaded images
 * in an ID-keyed dictionary. ReadJpegFile() builds that dictionary from the thumbnail temp folder
 * and SetItemData(Dictionary) stores it; SetItemData(ObservableCollection) then fills the slots,
 * so the dictionary must be set before any slot loads an image. Scrolling and paging copy a
 * ten-entry window of the full list into the slots, wrapping past the end to the start. Checked
 * IDs live in SelectThumnailIDList, which SetBtnCtrlByThumb turns into Delete/Restore enablement
 * and the tri-state select-all value, while image titles are read from and rewritten to an
 * ImageAdjust.xml inside each capture folder.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.View;
using Lorvolin.Bus.AdminConsole.RenneVel.Xml;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    public class ThumbnailCtrlViewModel : BaseViewModel
    {
        private bool isColorChange;

        public bool IsColorChange
        {
            get
            {
                return isColorChange;
            }
            set
            {
                isColorChange = value;
                OnPropertyChanged("IsColorChange");
            }
        }



        private bool clearSelectedCheckBox;


        /// <summary>
        /// View側DataGridからSelectedCheckboxの情報を持ってこれないため、初期化用フラグとして語する
        /// </summary>
        public bool ClearSelectedCheckBox
        {
            get
            {
                return clearSelectedCheckBox;
            }
            set
            {
                clearSelectedCheckBox = value;
                OnPropertyChanged("ClearSelectedCheckBox");
            }
        }


        /// <summary>
        /// Used as a signal: the click branch of IsThumbnailAllChecked inverts it, so the view gets
        /// a change notification on every user toggle of select-all, whatever the resulting value.
        /// </summary>
        public bool AllSelectedCheckBox
        {
            get
            {
                return allSelectedCheckBox;
            }
            set
            {
                allSelectedCheckBox = value;
                OnPropertyChanged("AllSelectedCheckBox");
            }
        }

        private bool allSelectedCheckBox;


        /// <summary>
        /// -1 means no thumbnail has focus yet; it equals the ID of blank slots, and
        /// ThumbnailScroll treats -1 as "do nothing".
        /// </summary>
        private int selectThumnailID = -1;

        /// <summary>
        /// Unlike the other properties, the setter raises no change notification; ThumbnailScroll
        /// follows its assignment with a ScrollChangeEventFlg toggle so the view still hears of the
        /// change.
        /// </summary>
        public int SelectThumbnailID
        {
            get
            {
                return selectThumnailID;
            }
            set
            {
                selectThumnailID = value;
            }
        }

        /// <summary>
        /// 全チェックチェックボックスのRead/Write可否設定。
        /// </summary>
        private bool isAllCheckBoxEnable;
        /// <summary>
        /// 全チェックチェックボックスのRead/Write可否設定を取得/設定する。
        /// </summary>
        public bool IsAllCheckBoxEnable
        {
            get { return this.isAllCheckBoxEnable; }
            set
            {
                this.isAllCheckBoxEnable = value;
                this.OnPropertyChanged("IsAllCheckBoxEnable");
            }
        }

        /// <summary>
        /// Restoreボタンの有効を設定する
        /// </summary>
        private bool isRestoreBtnEnable;
        /// <summary>
        ///Restoreボタンの有効を設定を取得/設定する
        /// </summary>
        public bool IsRestoreBtnEnable
        {
            get { return this.isRestoreBtnEnable; }
            set
            {
                this.isRestoreBtnEnable = value;
                this.OnPropertyChanged("IsRestoreBtnEnable");
            }
        }

        /// <summary>
        ///Deleteボタンの有効を設定する
        /// </summary>
        private bool isDeleteBtnEnable;
        /// <summary>
        ///Deleteボタンの有効を設定を取得/設定する
        /// </summary>
        public bool IsDeleteBtnEnable
        {
            get { return this.isDeleteBtnEnable; }
            set
            {
                this.isDeleteBtnEnable = value;
                this.OnPropertyChanged("IsDeleteBtnEnable");
            }
        }

        /// <summary>
        /// Tri-state select-all: true, false, or null when only some thumbnails are checked. The
        /// setter runs in one of two modes chosen by m_IsAllCheckChangeByCount: a user click
        /// toggles and rebuilds the selection, while SetBtnCtrlByThumb stores a value computed from
        /// the selection count.
        /// </summary>
        public bool? IsThumbnailAllChecked
        {
            get { return this.isThumbnailAllChecked; }
            set
            {
                //全チェックをクリックした場合
                if (!this.m_IsAllCheckChangeByCount)
                {
                    // On a click the bound value is ignored and replaced by a toggle of the stored
                    // state: false becomes true, while true or null become false, so clicking a
                    // partially checked box clears the selection.
                    value = this.isThumbnailAllChecked == false;
                    // The selection is rebuilt from scratch, so after a click it holds either
                    // nothing or exactly the IDs added below, never a mix with earlier checks.
                    this.SelectThumnailIDList.Clear();
                    if (value.Value)
                    {
                        // IDs are taken from the ten display slots only, not from
                        // ThumbnailDataList; blank slots carry ID -1 and fail the >= 0 test, and
                        // the Contains check keeps one entry per ID when wrap-around puts the same
                        // thumbnail in two slots.
                        foreach (ThumbnailModel data in this.DispThumblDataList)
                        {
                            if (data.ID >= 0)
                            {
                                if (!this.SelectThumnailIDList.Contains(data.ID))
                                {
                                    this.SelectThumnailIDList.Add(data.ID);
                                }
                            }
                        }
                    }
                    this.AllSelectedCheckBox = !this.AllSelectedCheckBox;
                }
                //チェックボックス数量によるの変更の場合
                this.isThumbnailAllChecked = value;
                // Both modes end by storing the value, in the count-driven mode including null,
                // and notifying the view.
                this.OnPropertyChanged("IsThumbnailAllChecked");
            }
        }
        private bool? isThumbnailAllChecked = false;

        /// <summary>
        /// The ten visible slots; the constructor fills all ten so later code can assign by index 0
        /// to 9 without adding items.
        /// </summary>
        public ObservableCollection<ThumbnailModel> DispThumblDataList
        {
            get
            {
                return this.dispThumbDataList;
            }
            set
            {
                this.dispThumbDataList = value;
                this.OnPropertyChanged("DispThumblDataList");
            }
        }

        private ObservableCollection<ThumbnailModel> dispThumbDataList;

        public double ThumbnailWidth
        {
            get
            {
                return this.thumbnailWidth;
            }
            set
            {
                this.thumbnailWidth = value;
                this.OnPropertyChanged("ThumbnailWidth");
            }
        }
        private double thumbnailWidth;

        public double ThumbnailHeight
        {
            get
            {
                return this.thumbnailHeight;
            }
            set
            {
                this.thumbnailHeight = value;
                this.OnPropertyChanged("ThumbnailHeight");
            }
        }
        private double thumbnailHeight;

        /// <summary>
        /// Another toggled signal: ThumbnailScroll and SetItemData invert it after refilling the
        /// slots, so the view gets a change notification on every refill regardless of the value.
        /// </summary>
        public bool ScrollChangeEventFlg
        {
            get
            {
                return this._scrollChangeEventFlg;
            }
            set
            {
                this._scrollChangeEventFlg = value;
                this.OnPropertyChanged("ScrollChangeEventFlg");
            }
        }
        private bool _scrollChangeEventFlg;

        /// <summary>
        /// 暗号化状態を取得設定する
        /// </summary>
        public int EncryptState
        {
            get => this.encryptState;
            set
            {
                this.encryptState = value;
                this.OnPropertyChanged("EncryptState");
            }
        }

        /// <summary>
        /// 0 selects the plain thumbnail folder and Image.jpg in GetImagePath and GetImageName; any
        /// other value switches both to the shared data path and a language-specific report image.
        /// </summary>
        private int encryptState;

        /// <summary>
        /// Device in model 
        /// </summary>
        public string Model
        {
            get
            {
                return this.model;
            }
            set
            {
                this.model = value;
                this.OnPropertyChanged("Model");
            }
        }
        private string model;

        /// <summary>
        /// Device in IP address
        /// </summary>
        public string IpAddress
        {
            get
            {
                return this.ipAddress;
            }
            set
            {
                this.ipAddress = value;
                this.OnPropertyChanged("IpAddress");
            }
        }
        private string ipAddress;

        /// <summary>
        /// Device in version
        /// </summary>
        public string Version
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
                this.OnPropertyChanged("Version");
            }
        }
        private string version;


        /// <summary>
        /// サムネイルデータクラスのコレクション
        /// </summary>
        public ObservableCollection<ThumbnailModel> ThumbnailDataList { get; set; }

        /// <summary>
        /// 現在表示中のサムネイルの読み込み開始位置
        /// </summary>
        private int _readIndex = 0;

        /// <summary>
        /// サムネイルコレクションのインデックス
        /// </summary>
        private int _thumIndex = 0;

        /// <summary>
        /// 表示するサムネイル情報一覧
        /// </summary>
        private Dictionary<int, ThumbnailModel> m_ThumbnailDataList;


        /// <summary>
        /// Key read by ImageZoomCommandProcess to pick the entry of
        /// EnlargeThumbnailViewModel.ThumbmailDictionary that the popup shows.
        /// </summary>
        public int ZoomSelectId { get; set; }

        /// <summary>
        /// イメージ拡大ボタンのコマンド
        /// </summary>
        public DelegateCommand ImageZoomCommand { get; set; }

        /// <summary>
        /// Page width used by ThumbnailScroll and ActiveThumbnailUpdate; it is a double compared
        /// directly with list counts and truncated with (int) when added to or subtracted from an
        /// index.
        /// </summary>
        public double DrawImageNum { get; set; }

        /// <summary>
        /// Prepares ten blank slots, sizes the thumbnails from fixed base dimensions scaled to the
        /// screen, wires the zoom command and copies the encryption state once, so later changes to
        /// the enlarged view model's EncryptState are not seen here.
        /// </summary>
        public ThumbnailCtrlViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<String, bool> setUpdateInfo) : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
            this.ThumbnailDataList = new ObservableCollection<ThumbnailModel>();
            this.DispThumblDataList = new ObservableCollection<ThumbnailModel>();

            // Exactly ten slots; every refill loop below also runs to 10 and writes by index,
            // relying on this count.
            for (int i = 0; i < 10; i++)
            {
                this.DispThumblDataList.Add(this.BlankThumbnailData());
            }

            // For example a height ratio of 1.5 gives 134 × 1.5 = 201.
            this.ThumbnailHeight = 134d * CommonFunc.CalculationHeightScalingRatio();
            this.ThumbnailWidth = 238d * CommonFunc.CalculationWidthScalingRatio();

            this.ImageZoomCommand = new DelegateCommand(this.ImageZoomCommandProcess);
            this.EncryptState = enlargeThumbnailViewModel.EncryptState;
            this.ClearSelectedCheckBox = false;
            this.AllSelectedCheckBox = false;
        }

        /// <summary>
        /// Sets the focused thumbnail from a value sent by the data grid, then calls
        /// ThumbnailSelectToDeviceListSelect.
        /// </summary>
        public void DataGridScroll(int targetNum)
        {
            // Values at or above 10000 are reduced modulo 10000, so 10023 becomes 23, while 9999
            // is stored as it is.
            if (targetNum >= 10000)
            {
                this.SelectThumbnailID = targetNum % 10000;
            }
            else
            {
                this.SelectThumbnailID = targetNum;
            }

            this.ThumbnailSelectToDeviceListSelect();
        }

        private void ThumbnailSelectToDeviceListSelect()
        {
            int selectIndex = this.SelectThumbnailID;
        }

        /// <summary>
        /// サムネイルチェックボックス変更時の処理
        /// </summary>
        /// <param name="targetNum"></param>
        public void ThumbnailScroll(int targetNum)
        {
            // Returns early when there are no thumbnails, when the target already has focus, or
            // for -1, the blank-slot ID; in these cases the focus and the scroll flag are left
            // unchanged too.
            if (this.ThumbnailDataList.Count <= 0 //キャラ登録のみの場合、サムネイルは表示しない
            || this.SelectThumbnailID == targetNum //無表示情報の場合、何おない
            || targetNum == -1)
            {
                return;
            }

            try
            {
                // Slots are only repositioned when there are more thumbnails than DrawImageNum;
                // otherwise they keep their contents and only the focus and flag below change.
                if (this.ThumbnailDataList.Count > DrawImageNum)
                {
                    // Defaults to 0, so an ID not found in the list shows the window starting at
                    // the first thumbnail.
                    int targetIndex = 0;
                    for (int i = 0; i < this.ThumbnailDataList.Count; i++)
                    {
                        if (this.ThumbnailDataList[i].ID == targetNum)
                        {
                            targetIndex = i;
                            break;
                        }
                    }

                    int readIdx = 0;
                    // Fills ten slots starting at the target and wrapping once past the end: with
                    // 15 thumbnails and the target at index 12, slots 0 to 2 get indexes 12 to 14
                    // and slots 3 to 9 get indexes 0 to 6.
                    for (int i = 0; i < 10; i++)
                    {
                        readIdx = i + targetIndex;
                        // The slot refers to the same ThumbnailModel object as the full list, so
                        // setting DispImage on the slot in SetJpegImage also changes that entry of
                        // ThumbnailDataList.
                        if (readIdx < this.ThumbnailDataList.Count)
                        {
                            //画像情報を変更する
                            this.DispThumblDataList[i] = this.ThumbnailDataList[readIdx];
                            //ボータを読みます
                            ReadJpegImage(this.ThumbnailDataList[readIdx].ID, i, readIdx);
                        }
                        else
                        {
                            // Only one wrap is made: once readIdx reaches twice the count, the
                            // slot keeps its previous contents.
                            int idx = readIdx - this.ThumbnailDataList.Count;
                            if (0 <= idx && idx < this.ThumbnailDataList.Count)
                            {
                                //画像情報を変更する
                                this.DispThumblDataList[i] = this.ThumbnailDataList[idx];

                                //ボータを読みます
                                ReadJpegImage(this.ThumbnailDataList[idx].ID, i, idx);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the focus update and flag toggle below still
                // run even if a slot failed.
                LogHelper.WriteLog(ex, "");
            }

            //対応する画像にフォーカスを持つようにする
            this.SelectThumbnailID = targetNum;

            // Inverting the flag guarantees a notification even when the slot contents did not
            // change.
            this.ScrollChangeEventFlg = !this.ScrollChangeEventFlg;
        }

        /// <summary>
        /// サムネイルを更新する
        /// </summary>
        /// <param name="rightButtonFlg">ボタン</param>
        /// <param name="drawTargetThumbnailId">ID</param>
        public void ActiveThumbnailUpdate(bool rightButtonFlg, int drawTargetThumbnailId)
        {
            // Start index in ThumbnailDataList for the new page; stays 0 when
            // drawTargetThumbnailId is not in the list.
            int imgDrawPopNum = 0;

            try
            {
                for (int i = 0; i < this.ThumbnailDataList.Count; i++)
                {

                    if (this.ThumbnailDataList[i].ID == drawTargetThumbnailId)
                    {
                        if (rightButtonFlg)
                        {
                            // Paging right: when a full page after the target fits, the page
                            // starts DrawImageNum past it, e.g. with 30 thumbnails, DrawImageNum 5
                            // and the target at index 10, the page starts at 15.
                            if ((i + DrawImageNum) > this.ThumbnailDataList.Count)
                            {
                                // Otherwise the start is the number of offsets j below
                                // DrawImageNum for which i + j exceeds the count, or 0 when the
                                // list is not longer than DrawImageNum.
                                imgDrawPopNum = 0;

                                if (DrawImageNum < this.ThumbnailDataList.Count)
                                {
                                    for (int j = 0; j < DrawImageNum; j++)
                                    {
                                        if ((i + j) > this.ThumbnailDataList.Count)
                                        {
                                            imgDrawPopNum++;
                                        }
                                    }
                                }
                                break;
                            }
                            else
                            {
                                imgDrawPopNum = i + (int)DrawImageNum;
                                break;
                            }
                        }
                        else
                        {
                            // Paging left needs more than DrawImageNum + 1 thumbnails; with fewer
                            // the page always starts at 0.
                            if ((DrawImageNum + 1) < this.ThumbnailDataList.Count)
                            {
                                // Near the start the page wraps to the end: the start is the count
                                // minus the number of offsets j below DrawImageNum with i - j < 0.
                                // With 30 thumbnails, DrawImageNum 5 and the target at 2, j = 3
                                // and 4 qualify, so the start is 28 and the page shows 28, 29,
                                // then 0 onward.
                                if ((i - DrawImageNum) < 0)
                                {
                                    imgDrawPopNum = this.ThumbnailDataList.Count;
                                    for (int j = 0; j < DrawImageNum; j++)
                                    {
                                        if ((i - j) < 0)
                                        {
                                            imgDrawPopNum--;
                                        }
                                    }
                                    break;
                                }

                                else
                                {
                                    // Otherwise the page starts DrawImageNum before the target,
                                    // e.g. target at 10 with DrawImageNum 5 starts at 5.
                                    imgDrawPopNum = i - (int)DrawImageNum;
                                    break;
                                }
                            }
                            else
                            {
                                imgDrawPopNum = 0;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }

            int readIdx = 0;
            //画像データをを配布する
            try
            {
                // Same ten-slot fill with one wrap as ThumbnailScroll, except that wrapped slots
                // are blanked when the list holds fewer than DrawImageNum thumbnails; slots beyond
                // both ranges keep their old contents.
                for (int i = 0; i < 10; i++)
                {
                    readIdx = i + imgDrawPopNum;
                    if (readIdx < this.ThumbnailDataList.Count)
                    {
                        //画像情報を変更する
                        this.DispThumblDataList[i] = this.ThumbnailDataList[readIdx];

                        //ボータを読みます
                        ReadJpegImage(this.ThumbnailDataList[readIdx].ID, i, readIdx);
                    }
                    else if ((readIdx - ThumbnailDataList.Count) >= 0 &&
                             (readIdx - ThumbnailDataList.Count) < this.ThumbnailDataList.Count)
                    {
                        if (this.ThumbnailDataList.Count < DrawImageNum)
                        {
                            this.DispThumblDataList[i] = this.BlankThumbnailData();
                            continue;
                        }

                        int overIdx = readIdx - ThumbnailDataList.Count;
                        this.DispThumblDataList[i] = this.ThumbnailDataList[overIdx];

                        //ボータを読みます
                        ReadJpegImage(this.ThumbnailDataList[overIdx].ID, i, overIdx);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// イメージ拡大ボタンのクリック処理
        /// </summary>
        /// <param name="obj"></param>
        private void ImageZoomCommandProcess(object obj)
        {

            // At most one enlarged popup is open at a time: the command does nothing while
            // PopupViewModelDic holds any entry.
            if (this.EnlargeThumbnailViewModel.PopupViewModelDic.Count > 0)
            {
                return;
            }
            this.EnlargeThumbnailViewModel.SelectedThumbnailModel = this.EnlargeThumbnailViewModel.ThumbmailDictionary[ZoomSelectId];
            var ImageOneupView = new ImageOneupView(this.EnlargeThumbnailViewModel);
            // The popup's view model is registered under its data context's hash code, and that
            // entry is what makes the guard above block a second popup until it is removed.
            this.EnlargeThumbnailViewModel.PopupViewModelDic.Add(ImageOneupView.DataContext.GetHashCode(), ImageOneupView.DataContext as ImageOneupViewModel);
            ImageOneupView.Show();
        }
        /// <summary>
        /// Routes an index to ThumbnailScroll, so the same early-return rules apply.
        /// </summary>
        private void OpenImagePreviewView(int index)
        {
            this.ThumbnailScroll(index);
        }

        /// <summary>
        /// 表示中のボタン処理を制御する
        /// </summary>
        public void SetBtnCtrlByThumb()
        {
            //選択しているチェックボックスが１つより大きい(単数掲示された情報を選択した場合Restoreと異なり操作不可。複数掲示された情報を選択した場合のRestore掲示は存在しない)
            if (this.SelectThumnailIDList.Count > 1)
            {
                // Several checked: Delete only. One checked: Delete and Restore. None: both off.
                this.IsDeleteBtnEnable = true;
                this.IsRestoreBtnEnable = false;
            }
            //単数の場合
            else if (this.SelectThumnailIDList.Count == 1)
            {
                this.IsDeleteBtnEnable = true;
                this.IsRestoreBtnEnable = true;
            }
            //その例
            else
            {
                this.IsDeleteBtnEnable = false;
                this.IsRestoreBtnEnable = false;
            }

            //全チェック状態を変更する
            this.m_IsAllCheckChangeByCount = true;
            // The flag set just before makes the IsThumbnailAllChecked setter store the computed
            // value instead of treating it as a click. All-checked needs a non-empty selection
            // equal in size to ThumbnailDataList, an empty selection gives false, and anything
            // else gives null.
            if (this.ThumbnailDataList != null && this.SelectThumnailIDList.Count == this.ThumbnailDataList.Count && this.SelectThumnailIDList.Count >= 1)
            {
                this.IsThumbnailAllChecked = true;
            }
            else if (this.SelectThumnailIDList.Count == 0)
            {
                this.IsThumbnailAllChecked = false;
            }
            else
            {
                this.IsThumbnailAllChecked = null;
            }
            // Reset so the next change coming from the view is handled as a user click again.
            this.m_IsAllCheckChangeByCount = false;
        }

        /// <summary>
        /// 選択したチェックボックスリストの初期化
        /// </summary>
        /// <param name="isClear"></param>
        public void InitSelectedCheckBoxList(bool isClear)
        {
            // With isClear false the selection is kept and only the buttons and select-all state
            // are recomputed.
            if (isClear == true)
            {
                this.SelectThumnailIDList.Clear();
            }

            this.SetBtnCtrlByThumb();
        }

        /// <summary>
        /// コレクションデータをセットする
        /// </summary>
        /// <param name="itemDataList">サムネイルデータクラスのコレクション</param>
        public void SetItemData(ObservableCollection<ThumbnailModel> itemDataList)
        {
            // Replaces the full list; a null collection is accepted and leaves every slot blank,
            // and the select-all box is enabled only when there is at least one thumbnail.
            this.ThumbnailDataList = itemDataList;
            this.IsAllCheckBoxEnable = (this.ThumbnailDataList != null && this.ThumbnailDataList.Count > 0);

            int thumbnailGetNum = 10;

            //使用中の情報
            for (int i = 0; i < thumbnailGetNum; i++)
            {

                // The first ten thumbnails fill the slots and load their images from the ID-keyed
                // dictionary, so SetItemData(Dictionary) must have been called beforehand whenever
                // the list is non-empty; remaining slots are reset to blanks.
                if (this.ThumbnailDataList != null && i < this.ThumbnailDataList.Count)
                {
                    this.DispThumblDataList[i] = this.ThumbnailDataList[i];
                    //ボータを読みます
                    ReadJpegImage(this.ThumbnailDataList[i].ID, i, i);
                }
                else
                {
                    this.DispThumblDataList[i] = this.BlankThumbnailData();
                }
            }

            this.ScrollChangeEventFlg = !this.ScrollChangeEventFlg;
        }

        /// <summary>
        /// 空のサムネイル情報
        /// </summary>
        /// <returns></returns>
        private ThumbnailModel BlankThumbnailData()
        {
            // ID -1 marks an empty slot: the select-all click skips IDs below 0 and
            // ThumbnailScroll ignores -1; the slot is read-only and its tooltip shows a
            // placeholder time.
            ThumbnailModel sThumbnail = new ThumbnailModel
            {
                DispImage = null,
                ID = -1,
                ImgDateTimeStr = string.Empty,
                ToolTip = "Update Time --:--:--",
                IsReadOnly = true
            };
            return sThumbnail;
        }

        /// <summary>
        /// 指定したデータをヒ泣する
        /// </summary>
        /// <param name="data">更新データ</param>
        public void UpdataThumbnailData(ThumbnailModel data)
        {
            // Stays 0 when the ID is not in the full list, so the image fallback in SetJpegImage
            // then reads index 0.
            int getIndex = 0;

            //サムネイル一を更新する
            for (int i = 0; i < this.ThumbnailDataList.Count; i++)
            {
                // Only the first entry with a matching ID is replaced.
                if (this.ThumbnailDataList[i].ID == data.ID)
                {
                    this.ThumbnailDataList[i] = data;
                    getIndex = i;
                    break;
                }
            }

            //画像情報を更新する
            for (int i = 0; i < this.DispThumblDataList.Count; i++)
            {
                // Only the first visible slot with the ID is refreshed; if the thumbnail is not on
                // screen, only the full list changes.
                if (this.DispThumblDataList[i].ID == data.ID)
                {
                    this.DispThumblDataList[i] = data;
                    // Raises a notification with an indexed property name for that slot.
                    this.OnPropertyChanged(string.Format("DispThumblDataList[{0}]", i));

                    //ボータを読みます
                    this.ReadJpegImage(data.ID, i, getIndex);
                    return;
                }
            }
        }

        /// <summary>
        /// サムネイルデータクラスのフィールド情報にJPEG画像をセットする
        /// </summary>
        /// <param name="devID">デバイスID</param>
        /// <param name="readIdx">サムネイルデータクラス内のフィールド位置</param>
        /// <param name="thumIdx">サムネイルコレクション内の位置</param>
        private void ReadJpegImage(int devID, int readIdx, int thumIdx)
        {
            // Hands the slot index and the full-list index to SetJpegImage through fields rather
            // than arguments, so each call overwrites the pair and SetJpegImage uses whatever the
            // most recent ReadJpegImage stored.
            this._readIndex = readIdx;
            this._thumIndex = thumIdx;

            this.SetJpegImage(this.ReadJpegFile(devID));
        }

        /// <summary>
        /// 画像を読み取る
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Image ReadJpegFile(int id)
        {
            // Returns null for IDs absent from the dictionary, which makes SetJpegImage fall back
            // to the image already on the full-list entry.
            if (!this.m_ThumbnailDataList.ContainsKey(id))
            {
                return null;
            }

            return this.m_ThumbnailDataList[id].DispImage;
        }

        /// <summary>
        /// 画像一覧を読み込む
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, ThumbnailModel> ReadJpegFile()
        {
            // Collects every capture for the current device from disk; IDs are assigned in
            // discovery order and keep their values after the final trim.
            Dictionary<int, ThumbnailModel> getImageDic = new Dictionary<int, ThumbnailModel> { };
            try
            {
                if (Directory.Exists(GetThumbnailTmpPath()))
                {
                    // Top-level folders are selected by whether their full path contains the
                    // device MAC address string, a substring test rather than an exact name match.
                    string[] rootDirectorys = Directory.GetDirectories(GetThumbnailTmpPath());
                    List<string> filter = new List<string>();
                    foreach (string path in rootDirectorys)
                    {
                        if (path.Contains(this.EnlargeThumbnailViewModel.MacAddress))
                        {
                            filter.Add(path);
                        }
                    }
                    if (filter.Count > 0)
                    {
                        foreach (string filterpath in filter)
                        {
                            if (Directory.Exists(filterpath))
                            {
                                // Each matching folder holds capture subfolders; the JPEGs and
                                // ImageAdjust.xml are read from those subfolders.
                                string[] dirctorys = Directory.GetDirectories(filterpath);
                                foreach (string dirctory in dirctorys)
                                {
                                    DirectoryInfo info = new DirectoryInfo(dirctory);
                                    // A file qualifies when ".jpg" appears in its name after the
                                    // first character, a case-sensitive match, and files are
                                    // visited newest first by last write time.
                                    foreach (FileInfo childFile in info.GetFiles().ToList().FindAll(fileInfo => { return fileInfo.Name.IndexOf(".jpg") > 0; }).OrderByDescending(fileInfo => fileInfo.LastWriteTime))
                                    {

                                        try
                                        {
                                            bool openFlg = false;
                                            // Metadata comes from the capture folder's
                                            // ImageAdjust.xml; when it cannot be opened, a new
                                            // PictureQualityAdjustmentData is used, so the title
                                            // and save time take its default values.
                                            object obj = XmlHelper.ReadOrWriteXml<PictureQualityAdjustmentData>(dirctory, "ImageAdjust.xml", GetMacAddress(), out openFlg);
                                            PictureQualityAdjustmentData data = new PictureQualityAdjustmentData();
                                            if ((openFlg) && (obj != null))
                                            {
                                                data = obj as PictureQualityAdjustmentData;
                                            }
                                            //Jpegオープン
                                            BitmapImage bitmapImage = new BitmapImage();
                                            bitmapImage.BeginInit();
                                            // OnLoad reads the whole file during EndInit so the
                                            // file is not held open, IgnoreImageCache forces a
                                            // fresh read even for a path loaded before, and Freeze
                                            // makes the bitmap read-only and usable across
                                            // threads.
                                            bitmapImage.CacheOption = BitmapCacheOption.OnLoad;  // 即ロード
                                            bitmapImage.CreateOptions = BitmapCreateOptions.IgnoreImageCache; // キャッシュはなし
                                            bitmapImage.UriSource = new Uri(childFile.FullName);
                                            bitmapImage.EndInit();
                                            bitmapImage.Freeze();   // 凍結

                                            getImageDic.Remove(getImageDic.Count);

                                            Image dispImage = new Image();
                                            dispImage.Source = bitmapImage;

                                            ThumbnailModel thumbnail = new ThumbnailModel();

                                            // The ID equals the number of entries added so far, so
                                            // IDs run 0, 1, 2 and so on without gaps before
                                            // trimming.
                                            thumbnail.ID = getImageDic.Count;
                                            thumbnail.IsMulti = false;
                                            thumbnail.IsReadOnly = false;
                                            // Without a title the save time is both tooltip and
                                            // caption; with a title the caption is the title and
                                            // the tooltip shows title and save time on two lines.
                                            if ((data.ImageTitle == null) || (data.ImageTitle == string.Empty))
                                            {
                                                thumbnail.ToolTip = data.ImageSaveTime;
                                                thumbnail.ImgDateTimeStr = data.ImageSaveTime;
                                            }
                                            else
                                            {

                                                thumbnail.ToolTip = data.ImageTitle + "\n" + data.ImageSaveTime;
                                                thumbnail.ImgDateTimeStr = data.ImageTitle;
                                            }
                                            thumbnail.Time = childFile.LastWriteTime;

                                            thumbnail.DispImage = dispImage;
                                            thumbnail.FolderPath = dirctory;
                                            getImageDic.Add(thumbnail.ID, thumbnail);
                                        }
                                        catch (IOException ex)
                                        {
                                            // An IOException for one file is logged and skipped,
                                            // so the scan continues with the next file.
                                            LogHelper.WriteLog(ex, "");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                //最大表示件数を外すと、表示をカットする
                int displayMaxNum = this.EnlargeThumbnailViewModel.ProSettingDataXml.GetMaxDisplayNumber();
                // Keeps only the newest entries up to the configured maximum, ordered by last
                // write time across all folders; a maximum of 0 or less gives an empty dictionary
                // because the first increment already exceeds it.
                Dictionary<int, ThumbnailModel> resultGetStorage = new Dictionary<int, ThumbnailModel>();
                int detectNum = 0;

                foreach (var dic in from x in getImageDic orderby x.Value.Time descending select x)
                {
                    if (++detectNum > displayMaxNum)
                    {
                        break;
                    }

                    resultGetStorage.Add(dic.Key, dic.Value);
                }

                return resultGetStorage;
            }
            catch (IOException ioEx)
            {
                LogHelper.WriteLog(ioEx, "");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            // Reached only after an exception outside the per-file catch, returning whatever was
            // collected so far without the maximum-count trim.
            return getImageDic;
        }

        /// <summary>
        /// タイトルをXML配置する
        /// </summary>
        /// <param name="inputText">入力テキスト</param>
        public void SetTitleToXml(string inputText, int lastGetFocuseId)
        {
            try
            {
                // The capture folder comes from the enlarged view model's dictionary entry for the
                // given ID; any failure is logged and nothing is written.
                var getSelectFolderPath = this.EnlargeThumbnailViewModel.ThumbmailDictionary[lastGetFocuseId].FolderPath;

                bool openFlg;
                object obj = XmlHelper.ReadOrWriteXml<PictureQualityAdjustmentData>(getSelectFolderPath,
                    "ImageAdjust.xml", GetMacAddress(), out openFlg);
                PictureQualityAdjustmentData data = new PictureQualityAdjustmentData();
                if (openFlg && obj != null)
                {
                    data = obj as PictureQualityAdjustmentData;
                    // The title is changed on the loaded object, so every other setting in the
                    // file is written back unchanged.
                    data.ImageTitle = inputText;

                    //削除してから作る
                    File.Delete(getSelectFolderPath + "\\ImageAdjust.xml");

                    XmlHelper.WriteXml(getSelectFolderPath, "ImageAdjust.xml", data, GetMacAddress());

                    // Refreshes the enlarged view model only after the rewrite, so the new title
                    // reaches the thumbnails.
                    this.EnlargeThumbnailViewModel.RefreshThumbnailViewModel(false);
                }
            }
            catch (IOException ioEx)
            {
                LogHelper.WriteLog(ioEx, "");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// タイトルをXmlから読み取る
        /// </summary>
        /// <returns></returns>
        public Tuple<string, string> GetTitleToXml(int lastGetFocuseId)
        {
            try
            {
                bool openFlg;
                object obj = XmlHelper.ReadOrWriteXml<PictureQualityAdjustmentData>(this.EnlargeThumbnailViewModel.ThumbmailDictionary[lastGetFocuseId].FolderPath,
                    "ImageAdjust.xml", GetMacAddress(), out openFlg);
                PictureQualityAdjustmentData data = new PictureQualityAdjustmentData();
                if (openFlg && obj != null)
                {
                    data = obj as PictureQualityAdjustmentData;

                    // The title comes first and the save time second.
                    return new Tuple<string, string>(data.ImageTitle, data.ImageSaveTime);
                }
            }
            catch (IOException ioEx)
            {
                LogHelper.WriteLog(ioEx, "");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }

            // Empty strings for both when the file could not be read or an exception was logged.
            return new Tuple<string, string>(string.Empty, string.Empty);
        }

        /// <summary>
        /// 画像保存フォルダを返却する
        /// </summary>
        /// <returns>保存フォルダパス</returns>
        public string GetImagePath()
        {
            // Unencrypted captures go to ThumbnailTmp\<MAC>_<IP>\<yyyyMMdd_HHmmss>, the two-level
            // layout that ReadJpegFile() scans; each call uses the current time, so calls in
            // different seconds give different folders.
            if (this.EncryptState == 0)
            {
                string imagingDateTimeDirStr = String.Format("{0}_{1}\\{2}", this.EnlargeThumbnailViewModel.MacAddress, this.EnlargeThumbnailViewModel.GetIpAddress(), DateTime.Now.ToString("yyyyMMdd_HHmmss"));
                return Path.Combine(this.GetThumbnailTmpPath(), imagingDateTimeDirStr);
            }
            else
            {
                // Encrypted data goes to the shared DataPath outside ThumbnailTmp, so
                // ReadJpegFile() does not list it.
                return AcCommon.SharedInstance.DataPath;
            }
        }

        /// <summary>
        /// サムネイル保存フォルダを取得する
        /// </summary>
        /// <returns></returns>
        private string GetThumbnailTmpPath()
        {
            // OutputDirPath from the option data plus RenneVel\ThumbnailTmp; both GetImagePath and
            // ReadJpegFile() build on this root.
            return Path.Combine(this.EnlargeThumbnailViewModel.OptionDataClass.OutputDirPath, "RenneVel\\ThumbnailTmp");
        }

        /// <summary>
        /// イメージファイル名を返却する
        /// </summary>
        /// <returns>ファイル名</returns>
        public string GetImageName()
        {
            // Unencrypted captures use a fixed file name; encrypted ones use a report image chosen
            // by UI language.
            if (this.EncryptState == 0)
            {
                return "Image.jpg";
            }
            else
            {
                switch (AcCommon.SharedInstance.Language)
                {
                    case AcCommon.WordingCtrl.LanguageType.Japanese:
                        return "Report_Encrypt_ja.jpg";

                    case AcCommon.WordingCtrl.LanguageType.Chinese:
                        return "Report_Encrypt_zh.jpg";

                    case AcCommon.WordingCtrl.LanguageType.Italian:
                        return "Report_Encrypt_it.jpg";

                    case AcCommon.WordingCtrl.LanguageType.French:
                        return "Report_Encrypt_fr.jpg";

                    case AcCommon.WordingCtrl.LanguageType.German:
                        return "Report_Encrypt_de.jpg";

                    case AcCommon.WordingCtrl.LanguageType.Spanish:
                        return "Report_Encrypt_es.jpg";

                    case AcCommon.WordingCtrl.LanguageType.Russian:
                        return "Report_Encrypt_ru.jpg";

                    case AcCommon.WordingCtrl.LanguageType.Portuguese:
                        return "Report_Encrypt_pt.jpg";
                }
                // Languages not listed in the switch fall back to the _en image.
                return "Report_Encrypt_en.jpg";
            }
        }

        /// <summary>
        /// 指定データで画像を上書きして、結果を反映する
        /// </summary>
        /// <param name="image">JPEGファイル</param>
        public void SetJpegImage(Image image)
        {
            try
            {
                // Applies only when _readIndex is at least 0 and below the number of entries in
                // the image dictionary; e.g. with three images loaded, slot 5 is left unchanged.
                if (0 <= this._readIndex && this._readIndex < this.m_ThumbnailDataList.Count)
                {
                    //nullになった場合の保険
                    if (image == null)
                    {
                        // A null image keeps the picture already on the full-list entry at
                        // _thumIndex.
                        this.DispThumblDataList[this._readIndex].DispImage = this.ThumbnailDataList[this._thumIndex].DispImage;
                    }
                    else
                    {
                        this.DispThumblDataList[this._readIndex].DispImage = image;
                    }
                    // Notifies with an indexed path so the slot's image binding updates.
                    this.OnPropertyChanged(string.Format("DispThumblDataList[{0}].DispImage", this._readIndex));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// The base class's per-page hooks are left empty for this control.
        /// </summary>
        public override void InitCommandByPage()
        {
        }

        public override void InitInfoByCameraData(String mac)
        {

        }

        public override void LoadedProcessByPage(Object obj)
        {

        }

        /// <summary>
        /// 表示する画像情報を更新する
        /// </summary>
        /// <param name="dic"></param>
        public void SetItemData(Dictionary<int, ThumbnailModel> dic)
        {
            // Stores the ID-to-thumbnail dictionary used by ReadJpegFile(int); it is held by
            // reference, so later changes to the passed dictionary are seen here.
            this.m_ThumbnailDataList = dic;
        }

        /// <summary>
        /// 全チェック状態を件数により変更中かを保持する
        /// </summary>
        private bool m_IsAllCheckChangeByCount = false;

        /// <summary>
        /// チェックされたサムネイルIDの一覧
        /// </summary>
        public List<int> SelectThumnailIDList = new List<int>();

    }
}
