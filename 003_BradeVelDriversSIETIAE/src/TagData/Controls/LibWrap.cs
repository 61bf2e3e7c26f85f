/*
 * Declares the Comdlg32 GetOpenFileName entry point, marshalling an OpenFileName record in and
 * out.
 */
using System.Runtime.InteropServices;

namespace BradeVel.Drivers.SIE_TIAE.TagData.Controls
{
    public class LibWrap
    {
        [DllImport("Comdlg32.dll", CharSet = CharSet.Unicode)]
        public static extern bool GetOpenFileName([In, Out] OpenFileName ofn);

    }
}
