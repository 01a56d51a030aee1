/*
 * Reports whether Windows currently sees an internet connection, through the native wininet check,
 * discarding the connection flags it returns.
 */
using System.Runtime.InteropServices;

    public class InternetCS
    {
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);
        public static bool IsConnectedToInternet()
        {
            int Desc;
            return InternetGetConnectedState(out Desc, 0);
        }
    }
