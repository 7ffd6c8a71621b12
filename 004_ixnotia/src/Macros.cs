/*
 * Holds the shared constants for the ixnotia namespace: a placeholder token, custom window message
 * numbers and a user-data key. The static constructor calls ValManager.CloneRegistry first and
 * then three authentication steps in a fixed order.
 */
using System.Windows.Forms;
using System.IO.Ports;
using log4net;
using log4net.Config;
using System.Runtime.CompilerServices;
using ixnotia.Managers;

namespace ixnotia {
public class Macros {
		public const string PLACE_HOLD = "$$$$$";
		public const int WM_USER = 0x400;
		/// <summary>
		/// These message numbers are offsets above WM_USER (0x400): 0x464 is WM_USER+100, 0x469 is
		/// +105 and 0x46A is +106.
		/// </summary>
		public const int MSGROOM_MIN = 0x464;
		public const int WM_RUN_LOG = 0x469;
		public const int WM_LOG_MSG = 0x46A;
		public const string user_data = "user_data";
		internal static Macros UpdateAuthentication;

[MethodImpl(MethodImplOptions.NoInlining)]
	public Macros() {}

[MethodImpl(MethodImplOptions.NoInlining)]
	static Macros() {
	ValManager.CloneRegistry();
	var num = 1;
	// The states go 1, 0, 3, 2. This runs Reflect, then Move, then Reset, and returns at state 2.
	while(true) { switch(num) {
		case 1: ReflectAuthentication(); num = 0; continue;
		case 0: MoveAuthentication(); num = 3; continue;
		case 3: ResetAuthentication(); num = 2; continue;
		case 2: return;
			}
		}
	}

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void MoveAuthentication() {}

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetAuthentication() {}

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool InitAuthentication() => true;

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Macros VisitAuthentication() => null;

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ReflectAuthentication() {}

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ResetAuthentication() {}
	}
}
