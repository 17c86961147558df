using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.Xml;
using System;
using System.Collections.Generic;
using System.Linq;

// AI_FaceBestShot_GuidanceWindow, the face best-shot page and EnlargeThumbnailViewModel name
// this namespace.
namespace Lorvolin.Bus.AdminConsole.RenneVel.ExpandViewModel
{
    /// <summary>
    /// One choice of the guidance window's start-width list: its label and the face width in
    /// pixels that the best-shot program receives.
    /// </summary>
    public class FaceGuidanceItem
    {
        public string Label { get; set; }
        public int ReturnValue { get; set; }
    }

    /// <summary>
    /// The face best-shot guidance window. Step 1 takes the camera distance (metres, or feet when
    /// UnitSetting is off) and the face width wanted at that distance (StartWidth); Continue
    /// computes, from the sensor of the camera (CalculateAngle: pixel count and cell size for the
    /// sensor, aspect ratio and rotation), the focal length, the walk over which the face grows
    /// from the start width to twice it, the face angle at the end of that walk for a camera
    /// mounted a body height above the face, and the face widths, then raises OnStep1Continue.
    /// The mode choice (high precision or not) picks the FaceCameraTypeInfo entry.
    /// </summary>
    public class AI_FaceBestShotGuidanceWindowViewModel : WindowBaseViewModel
    {
        /// <summary>
        /// Width of a face in metres.
        /// </summary>
        private const double FACE_WIDTH_M = 0.16;

        /// <summary>
        /// Metres a foot.
        /// </summary>
        private const double FT_TO_M = 0.3048;

        /// <summary>
        /// Raised when step 1 has been computed.
        /// </summary>
        public event Action OnStep1Continue;

        #region カメラ

        public int No { get; set; }
        public string IpAddress { get; set; }
        public int FontSizeType { get; set; }
        public SensorTypeT SensorType { get; set; } = SensorTypeT.SENSOR_TYPE_1;
        public ImageRatioT ImageRatio { get; set; }
        public ImageRotationT ImageRotation { get; set; }

        /// <summary>
        /// FaceCameraTypeInfo.xml of the camera.
        /// </summary>
        public FaceCameraTypeInfoData TypeInfoDatas { get; set; }

        /// <summary>
        /// Set while the main window is open; the page looks at it before using the result.
        /// </summary>
        public bool IsEnlargeThumbnailExist { get; set; } = true;

        /// <summary>
        /// True once the window was closed with Done.
        /// </summary>
        public bool? IsDoneButtonClick { get; set; }

        #endregion

        #region 入力

        private bool modeSetting;
        /// <summary>
        /// High-precision mode.
        /// </summary>
        public bool ModeSetting
        {
            get { return modeSetting; }
            set { modeSetting = value; OnPropertyChanged("ModeSetting"); }
        }

        private bool showGuidance = true;
        /// <summary>
        /// The best-shot program shows its guidance.
        /// </summary>
        public bool ShowGuidance
        {
            get { return showGuidance; }
            set { showGuidance = value; OnPropertyChanged("ShowGuidance"); }
        }

        private bool unitSetting = true;
        /// <summary>
        /// Distance in metres (true) or feet (false).
        /// </summary>
        public bool UnitSetting
        {
            get { return unitSetting; }
            set { unitSetting = value; OnPropertyChanged("UnitSetting"); }
        }

        private int cameraDistance = 12;
        /// <summary>
        /// Distance from the camera to where the face is first caught.
        /// </summary>
        public int CameraDistance
        {
            get { return cameraDistance; }
            set { cameraDistance = value; OnPropertyChanged("CameraDistance"); }
        }

        private double bodyHeight = 1.6;
        /// <summary>
        /// Height of the camera above the face, in the distance unit.
        /// </summary>
        public double BodyHeight
        {
            get { return bodyHeight; }
            set { bodyHeight = value; OnPropertyChanged("BodyHeight"); }
        }

        /// <summary>
        /// Start-width choices (FaceGuidanceStartWidthT).
        /// </summary>
        public List<FaceGuidanceItem> StartWidthItemSource { get; private set; }

        private int startWidthIndex;
        public int StartWidthIndex
        {
            get { return startWidthIndex; }
            set { startWidthIndex = value; OnPropertyChanged("StartWidthIndex"); }
        }

        /// <summary>
        /// Face width in pixels given to the best-shot program.
        /// </summary>
        public object FaceWidth { get; set; }

        #endregion

        #region 結果

        public double FocalLengthMin { get; private set; }
        public double FocalLengthMax { get; private set; }
        public double StrokeMin { get; private set; }
        public double StrokeMax { get; private set; }
        public double EndPositionFaceAngleMin { get; private set; }
        public double EndPositionFaceAngleMax { get; private set; }
        public int MinFaceWidth { get; private set; }
        public int MaxFaceWidth { get; private set; }

        #endregion

        public AI_FaceBestShotGuidanceWindowViewModel(EnlargeThumbnailViewModel vm, Action<string, bool> setUpdateInfo)
            : base(vm, setUpdateInfo)
        {
            StartWidthItemSource = new List<FaceGuidanceItem>();
            foreach (KeyValuePair<int, EnumAttribute> item in CommonResource.GetEnumAttributeByType(typeof(FaceGuidanceStartWidthT)))
            {
                int width;
                int.TryParse(item.Value.Value, out width);
                StartWidthItemSource.Add(new FaceGuidanceItem() { Label = CommonFunc.GetLanguageStr(item.Value.LanId), ReturnValue = width });
            }
            StartWidthIndex = 0;
            FaceWidth = StartWidthItemSource.Count > 0 ? (object)StartWidthItemSource[0].ReturnValue : 0;
        }

        /// <summary>
        /// Takes the mode parameters of FaceCameraTypeInfo: "StartWidth" picks the start-width
        /// choice of the current mode and "ShowGuidance" (0/1) the guidance switch.
        /// </summary>
        public void UpdateModeParameterData()
        {
            FaceCameraTypeOneData oneData = TypeInfoDatas?.FaceCameraTypeInfoDatas.FirstOrDefault(d => d.IsHighPrecisionMode == ModeSetting);
            if (oneData == null)
            {
                return;
            }
            KeyValueParamData startWidth = oneData.SettingData.FirstOrDefault(v => "StartWidth".Equals(v.SetDataParamString));
            int width;
            if (startWidth != null && int.TryParse(startWidth.SetDataValueString, out width))
            {
                int index = StartWidthItemSource.FindIndex(i => i.ReturnValue == width);
                if (index >= 0)
                {
                    StartWidthIndex = index;
                }
            }
            KeyValueParamData guidance = oneData.SettingData.FirstOrDefault(v => "ShowGuidance".Equals(v.SetDataParamString));
            if (guidance != null)
            {
                ShowGuidance = "1".Equals(guidance.SetDataValueString);
            }
        }

        /// <summary>
        /// The distance must be 5 to 99 metres, or 14 to 324 feet.
        /// </summary>
        public bool CheckCameraDistance(double distance)
        {
            return UnitSetting ? (distance >= 5 && distance <= 99) : (distance >= 14 && distance <= 324);
        }

        /// <summary>
        /// Computes step 1 and tells the owner.
        /// </summary>
        public void Step1Continue()
        {
            Calculate();
            OnStep1Continue?.Invoke();
        }

        /// <summary>
        /// Closes the window with Done.
        /// </summary>
        public void Done()
        {
            IsDoneButtonClick = true;
        }

        /// <summary>
        /// Closes the guidance window of this model (the main window is closing).
        /// </summary>
        public void DisposeWindow()
        {
            if (System.Windows.Application.Current == null)
            {
                return;
            }
            foreach (System.Windows.Window window in System.Windows.Application.Current.Windows.OfType<System.Windows.Window>().ToList())
            {
                if (ReferenceEquals(window.DataContext, this))
                {
                    window.Close();
                }
            }
        }

        /// <summary>
        /// Pinhole geometry: a face of FACE_WIDTH_M seen W pixels wide at distance D needs the
        /// focal length W x cell x D / FACE_WIDTH_M. Min and max are the narrowest and widest
        /// image axis (rotation and ratio pick the axes). The face doubles in width over the walk
        /// from D to D / 2, so the stroke is D / 2; the face angle at the end is the angle down
        /// from the camera at the body height.
        /// </summary>
        public void Calculate()
        {
            try
            {
                int startWidth = StartWidthIndex >= 0 && StartWidthIndex < StartWidthItemSource.Count ? StartWidthItemSource[StartWidthIndex].ReturnValue : 0;
                FaceWidth = startWidth;
                double distanceM = UnitSetting ? CameraDistance : CameraDistance * FT_TO_M;
                double heightM = UnitSetting ? BodyHeight : BodyHeight * FT_TO_M;
                double cellMm = GetSensorValue(CalculateAngle.SIZE_KEY_CELLSIZE) / 1000d;
                double hSize = GetSensorValue(CalculateAngle.SIZE_KEY_HSIZE);
                double vSize = GetSensorValue(CalculateAngle.SIZE_KEY_VSIZE);

                double focal = startWidth * cellMm * distanceM / FACE_WIDTH_M;
                double axisRatio = (hSize > 0 && vSize > 0) ? Math.Min(hSize, vSize) / Math.Max(hSize, vSize) : 1d;
                FocalLengthMin = Math.Round(focal * axisRatio, 1);
                FocalLengthMax = Math.Round(focal, 1);

                double stroke = distanceM / 2d;
                StrokeMin = Math.Round(UnitSetting ? stroke * axisRatio : stroke * axisRatio / FT_TO_M, 1);
                StrokeMax = Math.Round(UnitSetting ? stroke : stroke / FT_TO_M, 1);

                double endDistance = distanceM - stroke;
                EndPositionFaceAngleMin = endDistance > 0 ? Math.Round(Math.Atan(heightM / distanceM) * 180d / Math.PI, 1) : 0;
                EndPositionFaceAngleMax = endDistance > 0 ? Math.Round(Math.Atan(heightM / endDistance) * 180d / Math.PI, 1) : 90;

                MinFaceWidth = startWidth;
                MaxFaceWidth = startWidth * 2;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// One value (HSize, VSize or CellSize) of the camera's sensor row; 0 when none matches.
        /// </summary>
        private double GetSensorValue(string key)
        {
            CalculateAngle angle = new CalculateAngle();
            angle.Init();
            CalculateAngleOneData row = angle.CalculateAngleDatas.FirstOrDefault(d => d.Sensor == SensorType && d.ImageRatio == ImageRatio && d.ImageRotation == ImageRotation)
                ?? angle.CalculateAngleDatas.FirstOrDefault(d => d.Sensor == SensorType);
            KeyValueParamData data = row?.AngleData.FirstOrDefault(v => key.Equals(v.SetDataParamString));
            double value;
            return data != null && double.TryParse(data.SetDataValueString, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : 0d;
        }
    }
}
