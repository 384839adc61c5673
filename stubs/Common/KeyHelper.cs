// Stand-in for the configurator host's key-name helper; not the project's code.
using System.Runtime.InteropServices;
using System.Text;

namespace Ixtelin.Synapse3.Common
{
    public class KeyHelper
    {
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetKeyNameText(int lParam, StringBuilder lpString, int cchSize);

        /// <summary>
        /// The key's name as Windows gives it. Bits 16-23 of lParam hold the scan code; bit 24
        /// marks an extended (E0-prefixed) key.
        /// </summary>
        public string GetAssignmentText(ushort scancode)
        {
            int lParam = ((scancode & 0xFF) << 16) | ((scancode & 0xFF00) != 0 ? 1 << 24 : 0);
            StringBuilder name = new StringBuilder(64);
            GetKeyNameText(lParam, name, name.Capacity);
            return name.ToString();
        }
    }
}
