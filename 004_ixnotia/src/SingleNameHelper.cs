/*
 * SingleNameModel wraps one string in its sName property. SingleNameHelper.GetModelList turns a
 * list of strings into a list of these models. Both classes are plain containers around that
 * mapping. SingleNameModel's static constructor calls ValManager.CloneRegistry, then the Cancel,
 * Resolve and Calc authentication steps in that order, before the type is first used.
 */
using System.Collections.Generic;
using System.Runtime.ConstrainedExecution;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Web;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Security;
using System.Resources;
using System.ComponentModel.Design;
using System.Runtime.Remoting;
using log4net;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using Microsoft.Win32;
using System.Management;
using System.Web.Configuration;
using System.Security.Principal;
using System.Runtime;
using System.Xml.Serialization;
using ixnotia.Managers;

namespace ixnotia {
public class SingleNameModel {
		private string m_sName;

	/// <summary>
	/// The getter and setter only read and write m_sName. Nothing checks the value, so null or
	/// empty names are kept as given.
	/// </summary>
	public string sName {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get => m_sName;
		[MethodImpl(MethodImplOptions.NoInlining)]
		set => m_sName = value; }
		internal static SingleNameModel InsertAuthentication;

[MethodImpl(MethodImplOptions.NoInlining)]
	public SingleNameModel() {}

[MethodImpl(MethodImplOptions.NoInlining)]
	static SingleNameModel() {
	ValManager.CloneRegistry();
	var num = 2;
	// The states go 2, 1, 0, 3. This calls Cancel, then Resolve, then Calc, and returns at state
	// 3.
	while(true) { switch(num) {
		case 2: CancelAuthentication(); num = 1; continue;
		case 1: ResolveAuthentication(); num = 0; continue;
		case 0: CalcAuthentication();
			num = 3; continue;
		case 3: return;
			}
		}
	}

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool DisableAuthentication() => true;

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static SingleNameModel CheckAuthentication() => null;

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ResolveAuthentication() {}

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ManageAuthentication() {}

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void CancelAuthentication() {}

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void CalcAuthentication() {}
	}
	public class SingleNameHelper {
		private static SingleNameHelper RegisterAuthentication;

[MethodImpl(MethodImplOptions.NoInlining)]
	public static List<SingleNameModel> GetModelList(List<string> names) => names.ConvertAll(item => new SingleNameModel { sName = item });

[MethodImpl(MethodImplOptions.NoInlining)]
	public SingleNameHelper() {}

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void RemoveAuthentication() {}

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ConnectAuthentication() {}

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool DeleteAuthentication() => true;

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static SingleNameHelper ChangeAuthentication() => null;

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void FindAuthentication() {}
	}
}
