/*
 * Defines exception types that carry an error message, and in two cases extra data, for callers to
 * throw and catch. Every constructor passes its message to the base Exception, so Message and the
 * type's own ErrorMsg or msg start out equal. MyRetryExcept adds a retry count and
 * ThrowFieldObject adds an error id. Each type has a static constructor that calls
 * ValManager.CloneRegistry first and then other setup calls, once, before the type is first used.
 */
using System;
using System.Runtime.CompilerServices;
using ixnotia.Common;
using ixnotia.Managers;

namespace ixnotia.Util
{
	/// <summary>
	/// RetryCount is a uint, so it can't hold a negative value; with no arguments the count
	/// defaults to 0 and the message to an empty string.
	/// </summary>
	public class MyRetryExcept : Exception
	{
		private uint m_RetryCount;
		private string m_ErrorMsg;
		internal static MyRetryExcept RemoveObserver;

		public uint RetryCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				m_RetryCount = value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_RetryCount;
			}
		}

		/// <summary>
		/// Setting ErrorMsg after construction doesn't change Exception.Message, which keeps the
		/// constructor's text, so code reading one of the two can see a different message.
		/// </summary>
		public string ErrorMsg
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				m_ErrorMsg = value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_ErrorMsg;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MyRetryExcept(uint retryCount = 0u, string message = "") : base(message)
		{
			// Both values go through the property setters; the message is stored twice, once in
			// the base Exception and once in m_ErrorMsg.
			RetryCount = retryCount;
			ErrorMsg = message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static MyRetryExcept()
		{
			// The static constructor runs once, before the first instance is created; if any call
			// here throws, the type fails to initialize and throwing this exception surfaces as
			// TypeInitializationException instead.
			ValManager.CloneRegistry();
			ValManager.CalcRegistry();
			UpdateObserver();
			InitObserver();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ConnectObserver()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static MyRetryExcept FindObserver()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void UpdateObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitObserver()
		{
		}
	}

	/// <summary>
	/// Carries only a message; MyAbortExcept() with no argument gives an empty Message and
	/// ErrorMsg.
	/// </summary>
	public class MyAbortExcept : Exception
	{
		private string m_ErrorMsg;
		private static MyAbortExcept VisitObserver;

		public string ErrorMsg
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				m_ErrorMsg = value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_ErrorMsg;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MyAbortExcept(string message = "") : base(message)
		{
			ErrorMsg = message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static MyAbortExcept()
		{
			// Follows the same setup pattern: CloneRegistry first, then three empty methods of
			// this class.
			ValManager.CloneRegistry();
			ResetObserver();
			ReflectObserver();
			MyAbortExcept.StartObserver();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveObserver()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static MyAbortExcept SetObserver()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReflectObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartObserver()
		{
		}
	}

	/// <summary>
	/// Two constructors: one takes only a message and leaves ErrorId at 0, the other sets both. For
	/// example, new ThrowFieldObject("x") gives ErrorId 0 and ErrorMsg "x", while new
	/// ThrowFieldObject(7) gives ErrorId 7 and an empty message.
	/// </summary>
	public class ThrowFieldObject : Exception
	{
		private int m_ErrorId;
		private string m_ErrorMsg;
		internal static ThrowFieldObject VerifyObserver;

		/// <summary>
		/// ErrorId has no range check; 0 is both the default and the value the message-only
		/// constructor leaves, so the two cases can't be told apart.
		/// </summary>
		public int ErrorId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				m_ErrorId = value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_ErrorId;
			}
		}

		public string ErrorMsg
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				m_ErrorMsg = value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_ErrorMsg;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ThrowFieldObject(string message = "") : base(message)
		{
			ErrorMsg = message;
		}

		/// <summary>
		/// A call with a single int argument binds here, since the string-only overload can't take
		/// an int.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ThrowFieldObject(int errorId, string message = "") : base(message)
		{
			ErrorId = errorId;
			ErrorMsg = message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static ThrowFieldObject()
		{
			// Besides CloneRegistry, this calls two outside routines, ValManager.SearchRegistry
			// and BridgeRegistry.ListRecord, so initializing this type depends on both of them
			// succeeding.
			ValManager.CloneRegistry();
			InstantiateObserver();
			ValManager.SearchRegistry();
			BridgeRegistry.ListRecord();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ViewObserver()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ThrowFieldObject PublishObserver()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AwakeObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PostObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InstantiateObserver()
		{
		}
	}

	/// <summary>
	/// Exception type carrying only an optional message through ErrorMsg.
	/// </summary>
	public class ThrowGatewayExcept : Exception
	{
		private string m_ErrorMsg;
		internal static ThrowGatewayExcept SetupObserver;

		public string ErrorMsg
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				m_ErrorMsg = value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_ErrorMsg;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ThrowGatewayExcept(string message = "") : base(message)
		{
			// The message is kept twice, in Message and in ErrorMsg; only ErrorMsg can be changed
			// afterwards.
			ErrorMsg = message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static ThrowGatewayExcept()
		{
			ValManager.CloneRegistry();
			DefineObserver();
			CreateObserver();
			SearchObserver();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool InterruptObserver()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ThrowGatewayExcept CompareObserver()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CustomizeObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DefineObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CreateObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SearchObserver()
		{
		}
	}

	public class GotoFinally : Exception
	{
		/// <summary>
		/// msg is a public, mutable field set by the constructor; assigning it later leaves
		/// Exception.Message unchanged.
		/// </summary>
		public string msg;
		internal static GotoFinally FlushObserver;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GotoFinally(string message = "") : base(message)
		{
			msg = message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static GotoFinally()
		{
			ValManager.CloneRegistry();
			// Like MyRetryExcept, it calls ValManager.CalcRegistry after CloneRegistry and before
			// its own empty steps.
			ValManager.CalcRegistry();
			QueryObserver();
			CollectObserver();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void QueryObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PatchObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ListObserver()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static GotoFinally PrepareObserver()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CollectObserver()
		{
		}
	}

	/// <summary>
	/// Thrown to ask a task to stop; like GotoFinally it exposes msg as a public field.
	/// </summary>
	public class TaskStopReq : Exception
	{
		public string msg;
		private static TaskStopReq SortObserver;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TaskStopReq(string message = "") : base(message)
		{
			// Message and msg start with the same text; with no argument both are empty.
			msg = message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TaskStopReq()
		{
			ValManager.CloneRegistry();
			WriteObserver();
			DestroyObserver();
			OrderObserver();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DestroyObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void NewObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SelectObserver()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TaskStopReq GetObserver()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void OrderObserver()
		{
		}
	}

	public class OneTaskFinallyReq : Exception
	{
		/// <summary>
		/// Same shape as TaskStopReq: a public msg field that mirrors the base message.
		/// </summary>
		public string msg;
		internal static OneTaskFinallyReq CalculateObserver;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OneTaskFinallyReq(string message = "") : base(message)
		{
			msg = message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static OneTaskFinallyReq()
		{
			ValManager.CloneRegistry();
			LogoutObserver();
			CallObserver();
			// BridgeRegistry.ListRecord runs last, after the class's two empty steps, so a failure
			// there still blocks first use of this type.
			BridgeRegistry.ListRecord();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CallObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MapObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool RestartObserver()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static OneTaskFinallyReq CountObserver()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LogoutObserver()
		{
		}
	}

	public class AllTaskFinallyReq : Exception
	{
		/// <summary>
		/// Same public msg field as OneTaskFinallyReq, but the two types share nothing beyond
		/// Exception, so catching one does not catch the other.
		/// </summary>
		public string msg;
		internal static AllTaskFinallyReq FillObserver;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AllTaskFinallyReq(string message = "") : base(message)
		{
			msg = message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static AllTaskFinallyReq()
		{
			// CloneRegistry runs first, then three empty methods of this class in the order
			// StopObserver, RunObserver, ReadObserver.
			ValManager.CloneRegistry();
			StopObserver();
			RunObserver();
			ReadObserver();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PopObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CloneObserver()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static AllTaskFinallyReq ExcludeObserver()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StopObserver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReadObserver()
		{
		}
	}
}
