/*
 * Turns a WPF Key into the character it would type. It maps the key to a Win32 virtual key, then
 * to a scan code, and passes both with the current keyboard state to ToUnicode. A space comes back
 * when nothing is produced.
 */
using System.Text;
using System.Windows.Input;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    public class KeyEventUtility
    {
        public enum MapType : uint
        {
            MAPVK_VK_TO_VSC = 0x0,
            MAPVK_VSC_TO_VK = 0x1,
            MAPVK_VK_TO_CHAR = 0x2,
            MAPVK_VSC_TO_VK_EX = 0x3,
        }
        public static char GetCharFromKey(Key key)
        {
            char ch = ' ';

            int virtualKey = KeyInterop.VirtualKeyFromKey(key);
            byte[] keyboardState = new byte[256];
            Win32Api.GetKeyboardState(keyboardState);

            uint scanCode = Win32Api.MapVirtualKey((uint)virtualKey, MapType.MAPVK_VK_TO_VSC);
            StringBuilder stringBuilder = new StringBuilder(2);

            int result = Win32Api.ToUnicode((uint)virtualKey, scanCode, keyboardState, stringBuilder, stringBuilder.Capacity, 0);
            // A result of -1 marks a dead key and 0 means no translation; both leave the space.
            // For 1 or more, only the first character is kept.
            switch (result)
            {
                case -1:
                    break;
                case 0:
                    break;
                case 1:
                default:
                    ch = stringBuilder[0];
                    break;
            }

            return ch;
        }
    }
}
