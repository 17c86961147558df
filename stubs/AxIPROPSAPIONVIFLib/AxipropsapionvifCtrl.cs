// Stand-in for AxIPROPSAPIONVIFLib, the .NET wrapper of the IPROPSAPI ONVIF ActiveX camera view,
// which NuGet does not serve (it comes with the camera SDK, and the camera is a device).
// Written from its callers in 003 (Control/LiveControl, Control/LiveControlHeatmap,
// Common/DrawGraphicsHelper, Common/CommonFunc, ...): a WinForms control that keeps the state its
// callers set (connection, stream, event switches, figures, titles, bitmaps, heat-map and
// intelligent-view settings) and raises its events. It renders nothing: no stream is received
// and the view stays empty. Methods return 0 for success and a negative code for failure.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AxIPROPSAPIONVIFLib
{
    /// <summary>The camera view control (stand-in).</summary>
    public class AxipropsapionvifCtrl : Control
    {
        /// <summary>Failure codes of the stand-in.</summary>
        public const int ErrNotConnected = -1;
        public const int ErrBadParameter = -2;

        private readonly Dictionary<int, string> figurePositions = new Dictionary<int, string>();
        private readonly Dictionary<int, int> areaLineStyles = new Dictionary<int, int>();
        private readonly Dictionary<int, int> areaLineColors = new Dictionary<int, int>();
        private readonly Dictionary<int, int[]> boxes = new Dictionary<int, int[]>();
        private readonly Dictionary<int, object[]> titles = new Dictionary<int, object[]>();
        private readonly Dictionary<int, object[]> bitmaps = new Dictionary<int, object[]>();
        private readonly Dictionary<int, string> analyticsTargetFiles = new Dictionary<int, string>();
        private readonly Dictionary<int, string> analyticsImages = new Dictionary<int, string>();
        private readonly Dictionary<int, int> intelligentView = new Dictionary<int, int>();
        private readonly Dictionary<int, int> intelligentViewTrackTime = new Dictionary<int, int>();
        private readonly Dictionary<int, int> intelligentViewSize = new Dictionary<int, int>();
        private readonly Dictionary<int, int> intelligentViewColor = new Dictionary<int, int>();
        private Point? drawStart;
        // True between a successful Open and Close.
        private bool isOpen;
        // The channel playing (PlayLive), or 0.
        private int playingChannel;

        // Connection
        public string IPAddr { get; set; }
        public int HttpPort { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public int DeviceType { get; set; }
        public int InternetMode { get; set; }
        public int MulticastAutoConf { get; set; }
        public int SecureCommunicationMode { get; set; }

        // Stream
        public int StreamFormat { get; set; }
        public int StreamNumber { get; set; }
        public int JPEGResolution { get; set; }
        public int MPEG4Resolution { get; set; }
        public int H264Resolution { get; set; }
        public int DecResolutionMode { get; set; }
        public int DigitalZoom { get; set; }
        public int VideoRcvBitRateEnable { get; set; }

        // Event switches (1 = on)
        public int OnErrorEnable { get; set; }
        public int OnDevStatusEnable { get; set; }
        public int OnRecStatusEnable { get; set; }
        public int OnPlayStatusEnable { get; set; }
        public int OnImageRefreshEnable { get; set; }
        public int OnRecordStatusEnable { get; set; }
        public int OnOpStatusEnable { get; set; }
        public int OnAlmStatusEnable { get; set; }
        public int OnRecStatusCBEnable { get; set; }
        public int OnSearchCBEnable { get; set; }
        public int OnSearchExCBEnable { get; set; }
        public int OnPlayStatusCBEnable { get; set; }
        public int OnOpStatusCBEnable { get; set; }
        public int OnAlmStatusCBEnable { get; set; }
        public int OnFtpStatusCBEnable { get; set; }
        public int OnAudioDetectEnable { get; set; }
        public int OnFigureAreaIDEnable { get; set; }
        public int MouseDownEnable { get; set; }
        public int MouseUpEnable { get; set; }

        // Figures
        public int FigureDrawEnable { get; set; }
        public int FigureDrawType { get; set; }
        public int FigureMaxAreaID { get; set; } = 8;

        // Heat map
        public int HMRange { get; set; }

        public event _IipropsapionvifCtrlEvents_OnErrorEventHandler OnError;
        public event _IipropsapionvifCtrlEvents_OnFigureAreaIDEventHandler OnFigureAreaID;
        public event _IipropsapionvifCtrlEvents_OnAudioDetectEventHandler OnAudioDetect;
        public event _IipropsapionvifCtrlEvents_MouseDownEventHandler MouseDownEvent;
        public event _IipropsapionvifCtrlEvents_MouseUpEventHandler MouseUpEvent;
        public event EventHandler OnImageRefresh;

        /// <summary>Opens the connection described by IPAddr, HttpPort and UserName.</summary>
        public int Open()
        {
            if (string.IsNullOrEmpty(IPAddr) || HttpPort <= 0 || HttpPort > 65535)
            {
                return Fail(ErrBadParameter, "IPAddr or HttpPort is not set.");
            }
            // No connection is made here, and UserName and Password are not checked. Open succeeds
            // once IPAddr is set and HttpPort is 1 to 65535, whereas the real control connects to
            // the camera.
            isOpen = true;
            return 0;
        }

        /// <summary>Starts the live stream of channel (audio: 0 video, 1 audio).</summary>
        public int PlayLive(int channel, int audio)
        {
            if (!isOpen)
            {
                return Fail(ErrNotConnected, "PlayLive before Open.");
            }
            playingChannel = channel;
            if (OnImageRefreshEnable == 1)
            {
                // OnImageRefresh fires only once, when play starts, because no frames arrive in
                // this stub. The real control refreshes as images are received.
                OnImageRefresh?.Invoke(this, EventArgs.Empty);
            }
            return 0;
        }

        /// <summary>Controls playback; any control stops the live stream here.</summary>
        public int PlayControl(int control, int param1, int param2)
        {
            if (!isOpen)
            {
                return Fail(ErrNotConnected, "PlayControl before Open.");
            }
            playingChannel = 0;
            return 0;
        }

        public int Close()
        {
            isOpen = false;
            playingChannel = 0;
            return 0;
        }

        /// <summary>Clears what is drawn on the view: boxes, titles and bitmaps.</summary>
        public void ClearImage()
        {
            boxes.Clear();
            titles.Clear();
            bitmaps.Clear();
            analyticsImages.Clear();
        }

        /// <summary>The frame shown: blank, of the control's size, while a stream plays; else null.</summary>
        public Image GetBitmapImage()
        {
            if (playingChannel == 0)
            {
                return null;
            }
            // While a channel plays, this stub hands back a blank bitmap of the control's size (at
            // least 1 by 1 pixel) instead of the picture the real view shows. Callers therefore
            // save or inspect an empty image.
            return new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1));
        }

        // ---- Figures ----

        /// <summary>Sets the position of figure area id ("n|x,y|x,y|...").</summary>
        public int SetFigureDrawImagePos(int id, string pos)
        {
            if (id <= 0 || id > FigureMaxAreaID || pos == null)
            {
                return ErrBadParameter;
            }
            figurePositions[id] = pos;
            return 0;
        }

        /// <summary>The position of figure area id, or "" when it has none.</summary>
        public string GetFigureDrawImagePos(int id)
        {
            return figurePositions.TryGetValue(id, out string pos) ? pos : string.Empty;
        }

        public int DeleteFigureDraw(int id)
        {
            return figurePositions.Remove(id) ? 0 : ErrBadParameter;
        }

        public int SetAreaID(int id, int lineStyle)
        {
            areaLineStyles[id] = lineStyle;
            return 0;
        }

        public int SetAreaLineColor(int id, int color)
        {
            areaLineColors[id] = color;
            return 0;
        }

        /// <summary>The circle of the direction detection (radius, detection radius, direction).</summary>
        public int CircleFrameDraw(int radius, int radiusDetect, int lineDirection, int direction)
        {
            if (radius < 0 || radiusDetect < 0)
            {
                return ErrBadParameter;
            }
            // Only the radii are checked. Nothing is drawn or stored in this stub, so no circle
            // appears, unlike the real control, which draws it on the view.
            return 0;
        }

        public int SetLineDirectionChg(int area, int lineType)
        {
            areaLineStyles[area] = lineType;
            return 0;
        }

        /// <summary>Draws box id; a box with no corners (all 0) clears it.</summary>
        public int BoxOperation(int id, int type, int color, int opCode, int x1, int y1, int x2, int y2)
        {
            if (x1 == 0 && y1 == 0 && x2 == 0 && y2 == 0)
            {
                boxes.Remove(id);
            }
            else
            {
                boxes[id] = new[] { type, color, opCode, x1, y1, x2, y2 };
            }
            return 0;
        }

        // ---- Titles and bitmaps ----

        public int TitleOperation(int id, int command, string text, int x, int y, int align, string font, int fontSize, int foreColor, int borderColor, int style)
        {
            return TitleOperationEx(id, command, text, x, y, align, font, fontSize, foreColor, borderColor, style, 0);
        }

        /// <summary>Shows (command 1) or removes (command 0) title id.</summary>
        public int TitleOperationEx(int id, int command, string text, int x, int y, int align, string font, int fontSize, int foreColor, int borderColor, int style, int transmissivity)
        {
            if (command == 0)
            {
                titles.Remove(id);
            }
            else
            {
                titles[id] = new object[] { text, x, y, align, font, fontSize, foreColor, borderColor, style, transmissivity };
            }
            return 0;
        }

        /// <summary>Shows (command 1) or removes (command 0) bitmap id from a file.</summary>
        public int BitmapOperationEx(int id, int command, string fileName, int x, int y, int maskColor, int transmissivity)
        {
            if (command == 0)
            {
                bitmaps.Remove(id);
                return 0;
            }
            if (string.IsNullOrEmpty(fileName) || !System.IO.File.Exists(fileName))
            {
                return ErrBadParameter;
            }
            bitmaps[id] = new object[] { fileName, x, y, maskColor, transmissivity };
            return 0;
        }

        // ---- Heat map / analytics ----

        public int SetHMMask(string mask)
        {
            // The mask is ignored and nothing is stored in this stub, so the heat-map view is
            // never masked as it would be by the real control.
            return 0;
        }

        public int AddAnalyticsTargetFile(int target, string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return ErrBadParameter;
            }
            analyticsTargetFiles[target] = fileName;
            return 0;
        }

        public int ClearAnalyticsTargetFile(int target)
        {
            analyticsTargetFiles.Remove(target);
            return 0;
        }

        public int DrawAnalyticsImage(int target, string jpegFileName)
        {
            if (string.IsNullOrEmpty(jpegFileName) || !System.IO.File.Exists(jpegFileName))
            {
                return ErrBadParameter;
            }
            analyticsImages[target] = jpegFileName;
            return 0;
        }

        // ---- Intelligent view (per attribute type) ----

        public int SetIntelligentView(int type, int command)
        {
            intelligentView[type] = command;
            return 0;
        }

        public int GetIntelligentView(int type)
        {
            return intelligentView.TryGetValue(type, out int v) ? v : 0;
        }

        public int SetIntelligentViewTrackTime(int type, int time)
        {
            intelligentViewTrackTime[type] = time;
            return 0;
        }

        public int GetIntelligentViewTrackTime(int type)
        {
            return intelligentViewTrackTime.TryGetValue(type, out int v) ? v : 0;
        }

        public int SetIntelligentViewSize(int type, int size)
        {
            intelligentViewSize[type] = size;
            return 0;
        }

        public int GetIntelligentViewSize(int type)
        {
            return intelligentViewSize.TryGetValue(type, out int v) ? v : 0;
        }

        public int SetIntelligentViewColor(int type, int color)
        {
            intelligentViewColor[type] = color;
            return 0;
        }

        public int GetIntelligentViewColor(int type)
        {
            return intelligentViewColor.TryGetValue(type, out int v) ? v : 0;
        }

        // ---- Events ----

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (MouseDownEnable == 1)
            {
                MouseDownEvent?.Invoke(this, new _IipropsapionvifCtrlEvents_MouseDownEvent(ButtonCode(e.Button), ShiftCode(), e.X, e.Y));
            }
            if (FigureDrawEnable == 1)
            {
                // A press inside a figure selects it (type 1); elsewhere it starts a new figure,
                // or reports that nothing is selected (id 0).
                int hit = HitFigure(e.Location);
                if (hit != 0 || FigureDrawType == 0 || FigureDrawType == 4)
                {
                    RaiseFigureAreaID(hit, 1);
                }
                else
                {
                    drawStart = e.Location;
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (MouseUpEnable == 1)
            {
                MouseUpEvent?.Invoke(this, new _IipropsapionvifCtrlEvents_MouseUpEvent(ButtonCode(e.Button), ShiftCode(), e.X, e.Y));
            }
            if (drawStart.HasValue)
            {
                // The dragged rectangle becomes the figure of the first free area (type 2).
                Point a = drawStart.Value;
                drawStart = null;
                int id = 1;
                while (id <= FigureMaxAreaID && figurePositions.ContainsKey(id))
                {
                    id++;
                }
                if (id <= FigureMaxAreaID && a != e.Location)
                {
                    int x1 = Math.Min(a.X, e.X), y1 = Math.Min(a.Y, e.Y), x2 = Math.Max(a.X, e.X), y2 = Math.Max(a.Y, e.Y);
                    figurePositions[id] = "4|" + x1 + "," + y1 + "|" + x2 + "," + y1 + "|" + x2 + "," + y2 + "|" + x1 + "," + y2;
                    RaiseFigureAreaID(id, 2);
                }
            }
        }

        private void RaiseFigureAreaID(int id, int type)
        {
            if (OnFigureAreaIDEnable == 1)
            {
                OnFigureAreaID?.Invoke(this, new _IipropsapionvifCtrlEvents_OnFigureAreaIDEvent(id, type));
            }
        }

        private int Fail(int code, string description)
        {
            if (OnErrorEnable == 1)
            {
                OnError?.Invoke(this, new _IipropsapionvifCtrlEvents_OnErrorEvent(code, description));
            }
            return code;
        }

        /// <summary>The figure whose bounding box holds p, or 0.</summary>
        private int HitFigure(Point p)
        {
            foreach (KeyValuePair<int, string> figure in figurePositions)
            {
                string[] parts = figure.Value.Split('|');
                int minX = int.MaxValue, minY = int.MaxValue, maxX = int.MinValue, maxY = int.MinValue;
                for (int i = 1; i < parts.Length; i++)
                {
                    string[] xy = parts[i].Split(',');
                    if (xy.Length == 2 && int.TryParse(xy[0], out int x) && int.TryParse(xy[1], out int y))
                    {
                        minX = Math.Min(minX, x); maxX = Math.Max(maxX, x);
                        minY = Math.Min(minY, y); maxY = Math.Max(maxY, y);
                    }
                }
                if (p.X >= minX && p.X <= maxX && p.Y >= minY && p.Y <= maxY)
                {
                    return figure.Key;
                }
            }
            return 0;
        }

        private static short ButtonCode(MouseButtons button)
        {
            // ActiveX codes: 1 left, 2 right, 4 middle.
            switch (button)
            {
                case MouseButtons.Left: return 1;
                case MouseButtons.Right: return 2;
                case MouseButtons.Middle: return 4;
                default: return 0;
            }
        }

        private static short ShiftCode()
        {
            // ActiveX codes: 1 Shift, 2 Ctrl, 4 Alt.
            Keys keys = ModifierKeys;
            return (short)(((keys & Keys.Shift) != 0 ? 1 : 0) | ((keys & Keys.Control) != 0 ? 2 : 0) | ((keys & Keys.Alt) != 0 ? 4 : 0));
        }
    }
}
