/*
 * Connects three COM event sources to .NET delegates through the COM connection-point protocol.
 * Each event provider keeps the source object's connection-point container. On the first handler
 * added, it looks up the connection point for one fixed interface id. Every add creates a fresh
 * sink helper, advises it to get a cookie, stores the handler in that helper and keeps the helper
 * in a list. The COM object then calls the helper's methods, which forward to the stored delegate;
 * removing a handler unadvises its helper, and removing the last one releases the connection point
 * so a later add starts over.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;
namespace DorroNo
{
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
	internal sealed partial class IKDSerialPortEvents_EventProvider : IKDSerialPortEvents_Event, IDisposable
	{
		/// <summary>
		/// Set once by the constructor from the source object. Only Init uses it, to locate the
		/// connection point, and nothing in this class releases it.
		/// </summary>
		private UCOMIConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per add call, whatever the event type, in the order they were
		/// added. It is null before the first add and again after the last helper is removed, so
		/// null and empty are handled the same way.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// A null value means no connection point is held. Each add method tests it to decide
		/// whether Init must run first, and a remove that takes away the last helper sets it back
		/// to null.
		/// </summary>
		private UCOMIConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Finds the connection point for this provider's event interface and starts an empty
		/// helper list. It is called only from the add methods, under the provider lock, whenever
		/// no connection point is held.
		/// </summary>
		private void Init()
		{
			UCOMIConnectionPoint pCP;
			// These 16 bytes form the interface id passed to FindConnectionPoint. It selects which
			// outgoing interface of the source object the sink helpers are advised on.
			Guid gid = new Guid(new byte[]
			{
				18,
				56,
				71,
				63,
				218,
				190,
				48,
				65,
				139,
				86,
				191,
				255,
				103,
				52,
				20,
				137
			});
			// FindConnectionPoint is declared without an HRESULT return, so a failure such as an
			// unsupported interface throws here. Both fields then stay unset, and the next add
			// tries Init again.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref gid, out pCP);
			this.m_ConnectionPoint = (UCOMIConnectionPoint)pCP;
			// The list is created together with the connection point, so after Init both are
			// non-null, and after the last removal both are null again.
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Every call advises a separate sink helper, even when handlers for this event are already
		/// attached, so each handler has its own COM connection and cookie. Adding the same handler
		/// twice creates two helpers, and the source calls each of them.
		/// </summary>
		public void add_OnReceiveDataMem(IKDSerialPortEvents_OnReceiveDataMemEventHandler value)
		{
			// The lock serializes all add and remove calls on this provider, because they share
			// the connection point and the helper list and may replace both.
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					// Runs lazily, so a provider that never gets a handler never asks the COM
					// object for a connection point.
					this.Init();
				}
				IKDSerialPortEvents_SinkHelper iKDSerialPortEvents_SinkHelper = new IKDSerialPortEvents_SinkHelper();
				int dwCookie = 0;
				// If Advise throws, the helper is never added to the list, so no entry can exist
				// without a valid cookie.
				this.m_ConnectionPoint.Advise(iKDSerialPortEvents_SinkHelper, out dwCookie);
				// The cookie identifies this one advise connection; the matching remove passes it
				// to Unadvise.
				iKDSerialPortEvents_SinkHelper.m_dwCookie = dwCookie;
				// The helper's field is still null at this point, and Delegate.Combine of null and
				// a handler returns that handler, so the helper holds just this one delegate.
				iKDSerialPortEvents_SinkHelper.m_OnReceiveDataMemDelegate = (IKDSerialPortEvents_OnReceiveDataMemEventHandler)Delegate.Combine(iKDSerialPortEvents_SinkHelper.m_OnReceiveDataMemDelegate, value);
				this.m_aEventSinkHelpers.Add(iKDSerialPortEvents_SinkHelper);
			}
		}
		/// <summary>
		/// Detaches the first helper whose delegate for this event equals the given handler. If no
		/// helper matches, or the list is null, nothing changes.
		/// </summary>
		public void remove_OnReceiveDataMem(IKDSerialPortEvents_OnReceiveDataMemEventHandler value)
		{
			lock (this)
			{
				// A null list means no connection is held, so count is 0 and the loop is skipped.
				int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IKDSerialPortEvents_SinkHelper iKDSerialPortEvents_SinkHelper = (IKDSerialPortEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					// Delegate equality compares the target and the method, so a new delegate for
					// the same method on the same object matches. Helpers created for other events
					// have this field null and are skipped.
					if (iKDSerialPortEvents_SinkHelper.m_OnReceiveDataMemDelegate != null && iKDSerialPortEvents_SinkHelper.m_OnReceiveDataMemDelegate.Equals(value))
					{
						// RemoveAt shifts the later helpers down one index. That is one reason the
						// loop stops right after this match.
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(iKDSerialPortEvents_SinkHelper.m_dwCookie);
						// count was taken before RemoveAt. Example: with two helpers, removing one
						// gives count 2, so the connection point stays open for the other;
						// removing that one later gives count 1, and teardown runs.
						if (count <= 1)
						{
							// Releases the runtime callable wrapper for the connection point.
							// Clearing both fields makes the next add run Init and create a new
							// connection point and list.
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						// Only one helper is removed per call, so a handler that was added twice
						// needs two remove calls.
						break;
					}
				}
			}
		}
		/// <summary>
		/// Follows the same steps as the receive-data-mem add, but stores the handler in the
		/// port-state delegate field of a new helper.
		/// </summary>
		public void add_OnPortState(IKDSerialPortEvents_OnPortStateEventHandler value)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IKDSerialPortEvents_SinkHelper iKDSerialPortEvents_SinkHelper = new IKDSerialPortEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(iKDSerialPortEvents_SinkHelper, out dwCookie);
				iKDSerialPortEvents_SinkHelper.m_dwCookie = dwCookie;
				iKDSerialPortEvents_SinkHelper.m_OnPortStateDelegate = (IKDSerialPortEvents_OnPortStateEventHandler)Delegate.Combine(iKDSerialPortEvents_SinkHelper.m_OnPortStateDelegate, value);
				this.m_aEventSinkHelpers.Add(iKDSerialPortEvents_SinkHelper);
			}
		}
		/// <summary>
		/// Matches only helpers whose port-state delegate equals the handler, so helpers made for
		/// other events of this provider are never unadvised here.
		/// </summary>
		public void remove_OnPortState(IKDSerialPortEvents_OnPortStateEventHandler value)
		{
			lock (this)
			{
				int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IKDSerialPortEvents_SinkHelper iKDSerialPortEvents_SinkHelper = (IKDSerialPortEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (iKDSerialPortEvents_SinkHelper.m_OnPortStateDelegate != null && iKDSerialPortEvents_SinkHelper.m_OnPortStateDelegate.Equals(value))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(iKDSerialPortEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// Gives each receive-data handler its own advised helper and cookie, the same way the
		/// other add methods do.
		/// </summary>
		public void add_OnReceiveData(IKDSerialPortEvents_OnReceiveDataEventHandler value)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IKDSerialPortEvents_SinkHelper iKDSerialPortEvents_SinkHelper = new IKDSerialPortEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(iKDSerialPortEvents_SinkHelper, out dwCookie);
				iKDSerialPortEvents_SinkHelper.m_dwCookie = dwCookie;
				iKDSerialPortEvents_SinkHelper.m_OnReceiveDataDelegate = (IKDSerialPortEvents_OnReceiveDataEventHandler)Delegate.Combine(iKDSerialPortEvents_SinkHelper.m_OnReceiveDataDelegate, value);
				this.m_aEventSinkHelpers.Add(iKDSerialPortEvents_SinkHelper);
			}
		}
		/// <summary>
		/// Uses the same pre-removal count check, so removing a receive-data handler can release
		/// the connection point even if other event types were once subscribed, as long as this was
		/// the last helper left.
		/// </summary>
		public void remove_OnReceiveData(IKDSerialPortEvents_OnReceiveDataEventHandler value)
		{
			lock (this)
			{
				int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IKDSerialPortEvents_SinkHelper iKDSerialPortEvents_SinkHelper = (IKDSerialPortEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (iKDSerialPortEvents_SinkHelper.m_OnReceiveDataDelegate != null && iKDSerialPortEvents_SinkHelper.m_OnReceiveDataDelegate.Equals(value))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(iKDSerialPortEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// Subscribes a timer handler through its own helper, calling Init first if no connection
		/// point is held.
		/// </summary>
		public void add_OnTimer(IKDSerialPortEvents_OnTimerEventHandler value)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IKDSerialPortEvents_SinkHelper iKDSerialPortEvents_SinkHelper = new IKDSerialPortEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(iKDSerialPortEvents_SinkHelper, out dwCookie);
				iKDSerialPortEvents_SinkHelper.m_dwCookie = dwCookie;
				iKDSerialPortEvents_SinkHelper.m_OnTimerDelegate = (IKDSerialPortEvents_OnTimerEventHandler)Delegate.Combine(iKDSerialPortEvents_SinkHelper.m_OnTimerDelegate, value);
				this.m_aEventSinkHelpers.Add(iKDSerialPortEvents_SinkHelper);
			}
		}
		/// <summary>
		/// Removes the first timer helper whose delegate equals the handler, then unadvises it by
		/// its stored cookie.
		/// </summary>
		public void remove_OnTimer(IKDSerialPortEvents_OnTimerEventHandler value)
		{
			lock (this)
			{
				int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IKDSerialPortEvents_SinkHelper iKDSerialPortEvents_SinkHelper = (IKDSerialPortEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (iKDSerialPortEvents_SinkHelper.m_OnTimerDelegate != null && iKDSerialPortEvents_SinkHelper.m_OnTimerDelegate.Equals(value))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(iKDSerialPortEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// The cast throws InvalidCastException if the object does not implement the
		/// connection-point container interface. No COM connection is made until a handler is
		/// added.
		/// </summary>
		public IKDSerialPortEvents_EventProvider(object piSrcItf)
		{
			this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer)piSrcItf;
		}
		/// <summary>
		/// Runs Finalize through reflection, because C# does not allow calling it directly, and
		/// then suppresses finalization so the runtime does not finalize this object again.
		/// </summary>
		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// Receives calls from the COM source through the file event interface and forwards each one to
	/// a delegate field. With ClassInterfaceType.None, COM sees only the implemented event
	/// interface and no class interface of its own.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4), ClassInterface(ClassInterfaceType.None)]
	public sealed class IKDFileEvents_SinkHelper : DorroNo.IKDFileEvents
	{
		/// <summary>
		/// The provider fills in exactly one of these four fields per helper and leaves the others
		/// null. The dispatch methods for the null fields therefore do nothing.
		/// </summary>
		public DorroNo.IKDFileEvents_OnFileCompProgressEventHandler m_OnFileCompProgressDelegate;
		public DorroNo.IKDFileEvents_OnTransferProgressEventHandler m_OnTransferProgressDelegate;
		public DorroNo.IKDFileEvents_OnTransferStateEventEventHandler m_OnTransferStateEventDelegate;
		public DorroNo.IKDFileEvents_OnTransferValidateReceivedFileEventHandler m_OnTransferValidateReceivedFileDelegate;
		/// <summary>
		/// Set by the provider right after Advise, and read back when the helper is unadvised.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// The null check means an event arriving between Advise and the delegate assignment in the
		/// provider is silently ignored rather than throwing.
		/// </summary>
		public void OnFileCompProgress(TxFileCompOperation Op, int Progress)
		{
			if (this.m_OnFileCompProgressDelegate != null)
			{
				this.m_OnFileCompProgressDelegate(Op, Progress);
			}
		}
		/// <summary>
		/// Passes all seven arguments to the handler unchanged and in the same order as received.
		/// </summary>
		public void OnTransferProgress(TxTransferOperation Op, string FileName, int TotalBytes, int TransferedSize, int TotalFile, int CurrentFileNo, int FileProgress)
		{
			if (this.m_OnTransferProgressDelegate != null)
			{
				this.m_OnTransferProgressDelegate(Op, FileName, TotalBytes, TransferedSize, TotalFile, CurrentFileNo, FileProgress);
			}
		}
		public void OnTransferStateEvent(TxTransferState State, string ErrorMsg, int FileSize)
		{
			if (this.m_OnTransferStateEventDelegate != null)
			{
				this.m_OnTransferStateEventDelegate(State, ErrorMsg, FileSize);
			}
		}
		/// <summary>
		/// The three ref arguments let the handler change the path, the file time and the receive
		/// flag, and the changed values go back to the COM caller. With no handler set, they return
		/// as they came in.
		/// </summary>
		public void OnTransferValidateReceivedFile(ref string strFilePath, ref System.DateTime dtFileTime, int lFileSize, ref bool boolReceiveFile)
		{
			if (this.m_OnTransferValidateReceivedFileDelegate != null)
			{
				this.m_OnTransferValidateReceivedFileDelegate(ref strFilePath, ref dtFileTime, lFileSize, ref boolReceiveFile);
			}
		}
		/// <summary>
		/// The constructor is internal, so only code in this assembly, such as the provider,
		/// creates helpers. The assignments repeat the default values the fields would already
		/// have.
		/// </summary>
		internal IKDFileEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_OnFileCompProgressDelegate = null;
			this.m_OnTransferProgressDelegate = null;
			this.m_OnTransferStateEventDelegate = null;
			this.m_OnTransferValidateReceivedFileDelegate = null;
		}
	}
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
	internal sealed partial class IKDFileEvents_EventProvider : IKDFileEvents_Event, IDisposable
	{
		/// <summary>
		/// The provider's container, helper list and connection point play the same roles as in the
		/// serial-port provider, but for the file event interface.
		/// </summary>
		private UCOMIConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private UCOMIConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Builds the file events connection point and a fresh helper list, and runs only when no
		/// connection point is held.
		/// </summary>
		private void Init()
		{
			UCOMIConnectionPoint pCP;
			// This interface id differs from the serial-port one. It must name the interface that
			// the file sink helper implements.
			Guid gid = new Guid(new byte[]
			{
				112,
				231,
				234,
				30,
				193,
				219,
				213,
				65,
				155,
				134,
				95,
				107,
				51,
				169,
				105,
				161
			});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref gid, out pCP);
			this.m_ConnectionPoint = (UCOMIConnectionPoint)pCP;
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Advises a new file helper, records its cookie, stores the compare-progress handler and
		/// keeps the helper. If Advise throws, the list is left unchanged.
		/// </summary>
		public void add_OnFileCompProgress(IKDFileEvents_OnFileCompProgressEventHandler value)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IKDFileEvents_SinkHelper iKDFileEvents_SinkHelper = new IKDFileEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(iKDFileEvents_SinkHelper, out dwCookie);
				iKDFileEvents_SinkHelper.m_dwCookie = dwCookie;
				iKDFileEvents_SinkHelper.m_OnFileCompProgressDelegate = (IKDFileEvents_OnFileCompProgressEventHandler)Delegate.Combine(iKDFileEvents_SinkHelper.m_OnFileCompProgressDelegate, value);
				this.m_aEventSinkHelpers.Add(iKDFileEvents_SinkHelper);
			}
		}
		/// <summary>
		/// Scans the helpers in insertion order and unadvises the first one whose compare-progress
		/// delegate equals the handler. Once the list drops to empty, the connection point is
		/// released.
		/// </summary>
		public void remove_OnFileCompProgress(IKDFileEvents_OnFileCompProgressEventHandler value)
		{
			lock (this)
			{
				int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IKDFileEvents_SinkHelper iKDFileEvents_SinkHelper = (IKDFileEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (iKDFileEvents_SinkHelper.m_OnFileCompProgressDelegate != null && iKDFileEvents_SinkHelper.m_OnFileCompProgressDelegate.Equals(value))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(iKDFileEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// Each transfer-progress subscription gets its own helper and cookie, so the source calls
		/// each subscribed handler through a separate connection.
		/// </summary>
		public void add_OnTransferProgress(IKDFileEvents_OnTransferProgressEventHandler value)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IKDFileEvents_SinkHelper iKDFileEvents_SinkHelper = new IKDFileEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(iKDFileEvents_SinkHelper, out dwCookie);
				iKDFileEvents_SinkHelper.m_dwCookie = dwCookie;
				iKDFileEvents_SinkHelper.m_OnTransferProgressDelegate = (IKDFileEvents_OnTransferProgressEventHandler)Delegate.Combine(iKDFileEvents_SinkHelper.m_OnTransferProgressDelegate, value);
				this.m_aEventSinkHelpers.Add(iKDFileEvents_SinkHelper);
			}
		}
		/// <summary>
		/// Removes one transfer-progress helper per call. A handler that was never added leaves
		/// everything as it was.
		/// </summary>
		public void remove_OnTransferProgress(IKDFileEvents_OnTransferProgressEventHandler value)
		{
			lock (this)
			{
				int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IKDFileEvents_SinkHelper iKDFileEvents_SinkHelper = (IKDFileEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (iKDFileEvents_SinkHelper.m_OnTransferProgressDelegate != null && iKDFileEvents_SinkHelper.m_OnTransferProgressDelegate.Equals(value))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(iKDFileEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// Subscribes a transfer-state handler the same way, calling Init first if the connection
		/// point was released or never created.
		/// </summary>
		public void add_OnTransferStateEvent(IKDFileEvents_OnTransferStateEventEventHandler value)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IKDFileEvents_SinkHelper iKDFileEvents_SinkHelper = new IKDFileEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(iKDFileEvents_SinkHelper, out dwCookie);
				iKDFileEvents_SinkHelper.m_dwCookie = dwCookie;
				iKDFileEvents_SinkHelper.m_OnTransferStateEventDelegate = (IKDFileEvents_OnTransferStateEventEventHandler)Delegate.Combine(iKDFileEvents_SinkHelper.m_OnTransferStateEventDelegate, value);
				this.m_aEventSinkHelpers.Add(iKDFileEvents_SinkHelper);
			}
		}
		/// <summary>
		/// The removed helper is taken out of the list before Unadvise is called. If Unadvise
		/// throws, the helper is already gone from the list.
		/// </summary>
		public void remove_OnTransferStateEvent(IKDFileEvents_OnTransferStateEventEventHandler value)
		{
			lock (this)
			{
				int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IKDFileEvents_SinkHelper iKDFileEvents_SinkHelper = (IKDFileEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (iKDFileEvents_SinkHelper.m_OnTransferStateEventDelegate != null && iKDFileEvents_SinkHelper.m_OnTransferStateEventDelegate.Equals(value))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(iKDFileEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// Subscribes a handler for the validation event, whose ref arguments the handler may
		/// change before they return to the COM source.
		/// </summary>
		public void add_OnTransferValidateReceivedFile(IKDFileEvents_OnTransferValidateReceivedFileEventHandler value)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IKDFileEvents_SinkHelper iKDFileEvents_SinkHelper = new IKDFileEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(iKDFileEvents_SinkHelper, out dwCookie);
				iKDFileEvents_SinkHelper.m_dwCookie = dwCookie;
				iKDFileEvents_SinkHelper.m_OnTransferValidateReceivedFileDelegate = (IKDFileEvents_OnTransferValidateReceivedFileEventHandler)Delegate.Combine(iKDFileEvents_SinkHelper.m_OnTransferValidateReceivedFileDelegate, value);
				this.m_aEventSinkHelpers.Add(iKDFileEvents_SinkHelper);
			}
		}
		/// <summary>
		/// Unadvises the first validation helper whose delegate equals the handler, and when the
		/// count before removal was 1, it also releases the connection point.
		/// </summary>
		public void remove_OnTransferValidateReceivedFile(IKDFileEvents_OnTransferValidateReceivedFileEventHandler value)
		{
			lock (this)
			{
				int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IKDFileEvents_SinkHelper iKDFileEvents_SinkHelper = (IKDFileEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (iKDFileEvents_SinkHelper.m_OnTransferValidateReceivedFileDelegate != null && iKDFileEvents_SinkHelper.m_OnTransferValidateReceivedFileDelegate.Equals(value))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(iKDFileEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// Stores the source object as the connection-point container. Casting an object that does
		/// not implement it throws here, before any subscription is made.
		/// </summary>
		public IKDFileEvents_EventProvider(object piSrcItf)
		{
			this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer)piSrcItf;
		}
		/// <summary>
		/// Works the same way as the other providers' Dispose: it invokes Finalize through
		/// reflection, then calls GC.SuppressFinalize on this object.
		/// </summary>
		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// Forwards the wave editor's five argument-free notifications from COM to delegates. Because
	/// none of them carry data, a handler learns only which kind of change happened.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4), ClassInterface(ClassInterfaceType.None)]
	public sealed class IKDWaveEditorEvents_SinkHelper : DorroNo.IKDWaveEditorEvents
	{
		/// <summary>
		/// As in the file helper, the provider sets only one of these delegate fields per instance,
		/// and the rest stay null.
		/// </summary>
		public DorroNo.IKDWaveEditorEvents_OnEditChangeEventHandler m_OnEditChangeDelegate;
		public DorroNo.IKDWaveEditorEvents_OnSelectionChangeEventHandler m_OnSelectionChangeDelegate;
		public DorroNo.IKDWaveEditorEvents_OnPositionMaxChangeEventHandler m_OnPositionMaxChangeDelegate;
		public DorroNo.IKDWaveEditorEvents_OnPositionMinChangeEventHandler m_OnPositionMinChangeDelegate;
		public DorroNo.IKDWaveEditorEvents_OnPositionChangeEventHandler m_OnPositionChangeDelegate;
		/// <summary>
		/// Holds the advise cookie that the provider later passes to Unadvise.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// Like every dispatch method here, it invokes the stored delegate only when one is set, so
		/// calls for events this helper was not created for are ignored.
		/// </summary>
		public void OnEditChange()
		{
			if (this.m_OnEditChangeDelegate != null)
			{
				this.m_OnEditChangeDelegate();
			}
		}
		public void OnSelectionChange()
		{
			if (this.m_OnSelectionChangeDelegate != null)
			{
				this.m_OnSelectionChangeDelegate();
			}
		}
		public void OnPositionMaxChange()
		{
			if (this.m_OnPositionMaxChangeDelegate != null)
			{
				this.m_OnPositionMaxChangeDelegate();
			}
		}
		public void OnPositionMinChange()
		{
			if (this.m_OnPositionMinChangeDelegate != null)
			{
				this.m_OnPositionMinChangeDelegate();
			}
		}
		public void OnPositionChange()
		{
			if (this.m_OnPositionChangeDelegate != null)
			{
				this.m_OnPositionChangeDelegate();
			}
		}
		/// <summary>
		/// The constructor is internal, so helpers come only from the provider's add methods; it
		/// starts with a zero cookie and no delegates.
		/// </summary>
		internal IKDWaveEditorEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_OnEditChangeDelegate = null;
			this.m_OnSelectionChangeDelegate = null;
			this.m_OnPositionMaxChangeDelegate = null;
			this.m_OnPositionMinChangeDelegate = null;
			this.m_OnPositionChangeDelegate = null;
		}
	}
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
	internal sealed partial class IKDWaveEditorEvents_EventProvider : IKDWaveEditorEvents_Event, IDisposable
	{
		/// <summary>
		/// These fields keep the same roles and null rules as the other two providers, here for the
		/// wave editor event interface.
		/// </summary>
		private UCOMIConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private UCOMIConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Obtains the wave editor connection point on demand and pairs it with a new, empty helper
		/// list.
		/// </summary>
		private void Init()
		{
			UCOMIConnectionPoint pCP;
			// This interface id selects the wave editor's outgoing event interface on the
			// container.
			Guid gid = new Guid(new byte[]
			{
				120,
				242,
				133,
				193,
				68,
				243,
				24,
				78,
				167,
				45,
				146,
				130,
				98,
				44,
				177,
				38
			});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref gid, out pCP);
			this.m_ConnectionPoint = (UCOMIConnectionPoint)pCP;
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Calls Init under the lock when needed, then advises a dedicated helper for the
		/// edit-change handler.
		/// </summary>
		public void add_OnEditChange(IKDWaveEditorEvents_OnEditChangeEventHandler value)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IKDWaveEditorEvents_SinkHelper iKDWaveEditorEvents_SinkHelper = new IKDWaveEditorEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(iKDWaveEditorEvents_SinkHelper, out dwCookie);
				iKDWaveEditorEvents_SinkHelper.m_dwCookie = dwCookie;
				iKDWaveEditorEvents_SinkHelper.m_OnEditChangeDelegate = (IKDWaveEditorEvents_OnEditChangeEventHandler)Delegate.Combine(iKDWaveEditorEvents_SinkHelper.m_OnEditChangeDelegate, value);
				this.m_aEventSinkHelpers.Add(iKDWaveEditorEvents_SinkHelper);
			}
		}
		/// <summary>
		/// Removal matches by delegate equality on the edit-change field and stops after the first
		/// match.
		/// </summary>
		public void remove_OnEditChange(IKDWaveEditorEvents_OnEditChangeEventHandler value)
		{
			lock (this)
			{
				int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IKDWaveEditorEvents_SinkHelper iKDWaveEditorEvents_SinkHelper = (IKDWaveEditorEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (iKDWaveEditorEvents_SinkHelper.m_OnEditChangeDelegate != null && iKDWaveEditorEvents_SinkHelper.m_OnEditChangeDelegate.Equals(value))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(iKDWaveEditorEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// A selection-change subscription follows the same steps: it advises a new helper, records
		/// the cookie, stores the handler and adds the helper to the list.
		/// </summary>
		public void add_OnSelectionChange(IKDWaveEditorEvents_OnSelectionChangeEventHandler value)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IKDWaveEditorEvents_SinkHelper iKDWaveEditorEvents_SinkHelper = new IKDWaveEditorEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(iKDWaveEditorEvents_SinkHelper, out dwCookie);
				iKDWaveEditorEvents_SinkHelper.m_dwCookie = dwCookie;
				iKDWaveEditorEvents_SinkHelper.m_OnSelectionChangeDelegate = (IKDWaveEditorEvents_OnSelectionChangeEventHandler)Delegate.Combine(iKDWaveEditorEvents_SinkHelper.m_OnSelectionChangeDelegate, value);
				this.m_aEventSinkHelpers.Add(iKDWaveEditorEvents_SinkHelper);
			}
		}
		/// <summary>
		/// When this removal empties the list, the connection point is released and both fields
		/// return to null.
		/// </summary>
		public void remove_OnSelectionChange(IKDWaveEditorEvents_OnSelectionChangeEventHandler value)
		{
			lock (this)
			{
				int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IKDWaveEditorEvents_SinkHelper iKDWaveEditorEvents_SinkHelper = (IKDWaveEditorEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (iKDWaveEditorEvents_SinkHelper.m_OnSelectionChangeDelegate != null && iKDWaveEditorEvents_SinkHelper.m_OnSelectionChangeDelegate.Equals(value))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(iKDWaveEditorEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// Subscribes the maximum-position handler through its own helper and connection.
		/// </summary>
		public void add_OnPositionMaxChange(IKDWaveEditorEvents_OnPositionMaxChangeEventHandler value)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IKDWaveEditorEvents_SinkHelper iKDWaveEditorEvents_SinkHelper = new IKDWaveEditorEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(iKDWaveEditorEvents_SinkHelper, out dwCookie);
				iKDWaveEditorEvents_SinkHelper.m_dwCookie = dwCookie;
				iKDWaveEditorEvents_SinkHelper.m_OnPositionMaxChangeDelegate = (IKDWaveEditorEvents_OnPositionMaxChangeEventHandler)Delegate.Combine(iKDWaveEditorEvents_SinkHelper.m_OnPositionMaxChangeDelegate, value);
				this.m_aEventSinkHelpers.Add(iKDWaveEditorEvents_SinkHelper);
			}
		}
		/// <summary>
		/// A null list, such as one left after an earlier teardown, gives count 0, so this call
		/// does nothing.
		/// </summary>
		public void remove_OnPositionMaxChange(IKDWaveEditorEvents_OnPositionMaxChangeEventHandler value)
		{
			lock (this)
			{
				int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IKDWaveEditorEvents_SinkHelper iKDWaveEditorEvents_SinkHelper = (IKDWaveEditorEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (iKDWaveEditorEvents_SinkHelper.m_OnPositionMaxChangeDelegate != null && iKDWaveEditorEvents_SinkHelper.m_OnPositionMaxChangeDelegate.Equals(value))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(iKDWaveEditorEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// Subscribes the minimum-position handler, creating a new connection point first if none
		/// is held.
		/// </summary>
		public void add_OnPositionMinChange(IKDWaveEditorEvents_OnPositionMinChangeEventHandler value)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IKDWaveEditorEvents_SinkHelper iKDWaveEditorEvents_SinkHelper = new IKDWaveEditorEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(iKDWaveEditorEvents_SinkHelper, out dwCookie);
				iKDWaveEditorEvents_SinkHelper.m_dwCookie = dwCookie;
				iKDWaveEditorEvents_SinkHelper.m_OnPositionMinChangeDelegate = (IKDWaveEditorEvents_OnPositionMinChangeEventHandler)Delegate.Combine(iKDWaveEditorEvents_SinkHelper.m_OnPositionMinChangeDelegate, value);
				this.m_aEventSinkHelpers.Add(iKDWaveEditorEvents_SinkHelper);
			}
		}
		/// <summary>
		/// Unadvises only the helper holding this handler, so handlers for other wave editor events
		/// stay connected.
		/// </summary>
		public void remove_OnPositionMinChange(IKDWaveEditorEvents_OnPositionMinChangeEventHandler value)
		{
			lock (this)
			{
				int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IKDWaveEditorEvents_SinkHelper iKDWaveEditorEvents_SinkHelper = (IKDWaveEditorEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (iKDWaveEditorEvents_SinkHelper.m_OnPositionMinChangeDelegate != null && iKDWaveEditorEvents_SinkHelper.m_OnPositionMinChangeDelegate.Equals(value))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(iKDWaveEditorEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// Subscribes the position-change handler with its own cookie.
		/// </summary>
		public void add_OnPositionChange(IKDWaveEditorEvents_OnPositionChangeEventHandler value)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IKDWaveEditorEvents_SinkHelper iKDWaveEditorEvents_SinkHelper = new IKDWaveEditorEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(iKDWaveEditorEvents_SinkHelper, out dwCookie);
				iKDWaveEditorEvents_SinkHelper.m_dwCookie = dwCookie;
				iKDWaveEditorEvents_SinkHelper.m_OnPositionChangeDelegate = (IKDWaveEditorEvents_OnPositionChangeEventHandler)Delegate.Combine(iKDWaveEditorEvents_SinkHelper.m_OnPositionChangeDelegate, value);
				this.m_aEventSinkHelpers.Add(iKDWaveEditorEvents_SinkHelper);
			}
		}
		/// <summary>
		/// Removes the first position-change helper whose delegate equals the handler and releases
		/// the connection point if it was the last helper.
		/// </summary>
		public void remove_OnPositionChange(IKDWaveEditorEvents_OnPositionChangeEventHandler value)
		{
			lock (this)
			{
				int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IKDWaveEditorEvents_SinkHelper iKDWaveEditorEvents_SinkHelper = (IKDWaveEditorEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (iKDWaveEditorEvents_SinkHelper.m_OnPositionChangeDelegate != null && iKDWaveEditorEvents_SinkHelper.m_OnPositionChangeDelegate.Equals(value))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(iKDWaveEditorEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// Only keeps the container; the first add call triggers the connection point lookup.
		/// </summary>
		public IKDWaveEditorEvents_EventProvider(object piSrcItf)
		{
			this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer)piSrcItf;
		}
		/// <summary>
		/// Runs Finalize through reflection on this provider and then suppresses finalization, like
		/// the other two providers.
		/// </summary>
		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
