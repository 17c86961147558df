// Stand-in for AxIPROPSAPIONVIFLib, the .NET wrapper of the IPROPSAPI ONVIF ActiveX camera view,
// which NuGet does not serve (it comes with the camera SDK). The event argument and delegate
// types that the callers in 003 name, with the fields they read.
namespace AxIPROPSAPIONVIFLib
{
    /// <summary>An error of the player: code and text.</summary>
    public class _IipropsapionvifCtrlEvents_OnErrorEvent
    {
        public int errorCode;
        public string description;

        public _IipropsapionvifCtrlEvents_OnErrorEvent(int errorCode, string description)
        {
            this.errorCode = errorCode;
            this.description = description;
        }
    }

    /// <summary>A figure area was selected (type 1; id 0 = none) or drawn/moved (type 2).</summary>
    public class _IipropsapionvifCtrlEvents_OnFigureAreaIDEvent
    {
        public int id;
        public int type;

        public _IipropsapionvifCtrlEvents_OnFigureAreaIDEvent(int id, int type)
        {
            this.id = id;
            this.type = type;
        }
    }

    /// <summary>The audio level the camera reports.</summary>
    public class _IipropsapionvifCtrlEvents_OnAudioDetectEvent
    {
        public int audiolevel;

        public _IipropsapionvifCtrlEvents_OnAudioDetectEvent(int audiolevel)
        {
            this.audiolevel = audiolevel;
        }
    }

    /// <summary>A mouse button went down on the view.</summary>
    public class _IipropsapionvifCtrlEvents_MouseDownEvent
    {
        public short button;
        public short shift;
        public int x;
        public int y;

        public _IipropsapionvifCtrlEvents_MouseDownEvent(short button, short shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>A mouse button went up on the view.</summary>
    public class _IipropsapionvifCtrlEvents_MouseUpEvent
    {
        public short button;
        public short shift;
        public int x;
        public int y;

        public _IipropsapionvifCtrlEvents_MouseUpEvent(short button, short shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    public delegate void _IipropsapionvifCtrlEvents_OnErrorEventHandler(object sender, _IipropsapionvifCtrlEvents_OnErrorEvent e);

    public delegate void _IipropsapionvifCtrlEvents_OnFigureAreaIDEventHandler(object sender, _IipropsapionvifCtrlEvents_OnFigureAreaIDEvent e);

    public delegate void _IipropsapionvifCtrlEvents_OnAudioDetectEventHandler(object sender, _IipropsapionvifCtrlEvents_OnAudioDetectEvent e);

    public delegate void _IipropsapionvifCtrlEvents_MouseDownEventHandler(object sender, _IipropsapionvifCtrlEvents_MouseDownEvent e);

    public delegate void _IipropsapionvifCtrlEvents_MouseUpEventHandler(object sender, _IipropsapionvifCtrlEvents_MouseUpEvent e);
}
