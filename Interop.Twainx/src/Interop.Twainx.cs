/*
 * Wraps a set of COM scanning components, a manager, an acquirer and an STI object, as .NET
 * interfaces, coclasses and enums. It also bridges the acquirer's COM events to .NET delegates.
 * When code subscribes to an acquirer event, the event provider finds the container's connection
 * point on first use and creates one sink helper per subscription. It registers that helper with
 * Advise and keeps it with its cookie. The COM side then calls the helper, and the helper forwards
 * the call to the stored delegate. Removing the last subscription, or disposing the provider,
 * unadvises the sinks and releases the connection point.
 */
namespace Twainx
{
	
	/// <summary>
	/// Each instance is one COM event sink, registered with the connection point for exactly one
	/// .NET subscription. Of its three delegate fields, the provider sets only the one that matches
	/// the event being subscribed, so the other two stay null and those callbacks do nothing on
	/// this sink.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class ITwainAcquirerEvents_SinkHelper : Twainx.ITwainAcquirerEvents
	{
		
		/// <summary>
		/// Cookie returned by IConnectionPoint.Advise for this sink; the provider passes it back to
		/// Unadvise when the subscription is removed or the provider is finalized.
		/// </summary>
		public int m_dwCookie;

		
		/// <summary>
		/// Set only for sinks created by the PageAcquired add accessor; the remove accessor
		/// compares against this field to find the sink to drop.
		/// </summary>
		public Twainx.ITwainAcquirerEvents_PageAcquiredEventHandler m_PageAcquiredDelegate;

		
		/// <summary>
		/// Set only for sinks created by the ReverseDocumentStack add accessor.
		/// </summary>
		public Twainx.ITwainAcquirerEvents_ReverseDocumentStackEventHandler m_ReverseDocumentStackDelegate;

		
		/// <summary>
		/// Set only for sinks created by the SinglePageFileName add accessor.
		/// </summary>
		public Twainx.ITwainAcquirerEvents_SinglePageFileNameEventHandler m_SinglePageFileNameDelegate;

		
		/// <summary>
		/// Called by the COM source; forwards to the stored delegate, or does nothing when this
		/// sink was created for a different event.
		/// </summary>
		public void PageAcquired()
		{
			if (this.m_PageAcquiredDelegate != null)
			{
				this.m_PageAcquiredDelegate();
				return;
			}
		}

		
		/// <summary>
		/// Cancel is passed by reference, so a value the handler writes into it goes back to the
		/// COM caller when this method returns.
		/// </summary>
		public void ReverseDocumentStack(ref int Cancel)
		{
			if (this.m_ReverseDocumentStackDelegate != null)
			{
				this.m_ReverseDocumentStackDelegate(ref Cancel);
				return;
			}
		}

		
		/// <summary>
		/// The file name travels by reference as a BSTR, so a handler can replace it and the COM
		/// caller receives the new string.
		/// </summary>
		public void SinglePageFileName(ref string lpszFileName)
		{
			if (this.m_SinglePageFileNameDelegate != null)
			{
				this.m_SinglePageFileNameDelegate(ref lpszFileName);
				return;
			}
		}

		/// <summary>
		/// Internal, so only code in this assembly, such as the event provider's add accessors,
		/// creates sinks; everything starts empty until Advise returns a cookie.
		/// </summary>
		internal ITwainAcquirerEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_PageAcquiredDelegate = null;
			this.m_ReverseDocumentStackDelegate = null;
			this.m_SinglePageFileNameDelegate = null;
		}

	}
	internal sealed partial class ITwainAcquirerEvents_EventProvider : Twainx.ITwainAcquirerEvents_Event, System.IDisposable
	{
		
		/// <summary>
		/// Sinks for all three events share this one list, in subscription order. It is null before
		/// the first subscription and again after the last one is removed or the provider is
		/// finalized.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		
		/// <summary>
		/// Null means not connected; each add accessor tests it to decide whether Init must run
		/// first.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		
		/// <summary>
		/// Set once by the constructor from the COM object passed in, and used only by Init to look
		/// up the connection point.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		

		/// <summary>
		/// Runs only under the provider's lock, from an add accessor that found no connection
		/// point. It also replaces the sink list with a new empty one, so it must not run while
		/// sinks are still registered.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
			System.Guid eventsIid;
			// The connection point requested below is identified by the interface ID built from
			// these sixteen bytes.
			eventsIid = new System.Guid(new byte[]{76, 86, 252, 123, 39, 213, 12, 67, 175, 31, 248, 179, 215, 250, 0, 24});
			// The container returns the matching connection point through the out parameter; every
			// later Advise and Unadvise goes through it.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsIid, out connectionPoint);
			this.m_ConnectionPoint = connectionPoint;
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		
		/// <summary>
		/// Each add registers a separate sink with the COM source. Adding the same delegate twice
		/// therefore creates two sinks, and the handler runs twice per event until it is removed
		/// twice.
		/// </summary>
		public event Twainx.ITwainAcquirerEvents_PageAcquiredEventHandler PageAcquired
		{
			add
			{
				Twainx.ITwainAcquirerEvents_SinkHelper sinkHelper;
				int cookie;
				bool lockTaken = false;
				try
				{
					// Every accessor and Finalize lock on this same provider instance, so Init,
					// list changes and Advise/Unadvise calls never interleave. The lockTaken flag
					// makes sure the finally block only exits a lock that was really entered.
					System.Threading.Monitor.Enter(this, ref lockTaken);
					// Lazy connection: the first subscription to any of the three events opens the
					// connection point. A subscription after the last removal opens it again.
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					sinkHelper = new Twainx.ITwainAcquirerEvents_SinkHelper();
					cookie = 0;
					// Registers the sink with the COM source, which from now on can call its
					// methods; the cookie identifies this registration.
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					// The delegate is stored after Advise returns; a callback arriving in between
					// finds the field null and is ignored by the sink.
					sinkHelper.m_PageAcquiredDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					if (lockTaken) System.Threading.Monitor.Exit(this);
				}
			}
			// Unsubscribing a delegate that was never added, or calling this when nothing is
			// connected, changes nothing.
			remove
			{
				int count;
				int index;
				Twainx.ITwainAcquirerEvents_SinkHelper sinkHelper;
				bool lockTaken = false;
				try
				{
					System.Threading.Monitor.Enter(this, ref lockTaken);
					// The list is null before any subscription and after the connection was torn
					// down, so there is nothing to search.
					if (this.m_aEventSinkHelpers != null)
					{
						count = this.m_aEventSinkHelpers.Count;
						index = 0;
						// The do-while only runs after this check, so an empty list never has an
						// element read.
						if (0 < count)
						{
							do
							{
								sinkHelper = ((Twainx.ITwainAcquirerEvents_SinkHelper)this.m_aEventSinkHelpers[index]);
								// Delegate equality compares target and method, so a new delegate
								// built from the same method and object matches. Sinks made for
								// the other two events have null here and are skipped.
								if (sinkHelper.m_PageAcquiredDelegate != null && sinkHelper.m_PageAcquiredDelegate.Equals(value))
								{
									// The sink leaves the list before Unadvise, so the list no
									// longer holds it even if Unadvise throws.
									this.m_aEventSinkHelpers.RemoveAt(index);
									this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// count is the size before RemoveAt, so a value of 1 means the
									// list is now empty. Example: a PageAcquired sink and a
									// SinglePageFileName sink give count 2, so removing the
									// PageAcquired one keeps the connection open. Removing the
									// second later sees count 1 and releases the connection point.
									if (count <= 1)
									{
										// Releasing the runtime wrapper and clearing both fields
										// returns the provider to its unconnected state, so the
										// next add calls Init again.
										System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
										this.m_ConnectionPoint = null;
										this.m_aEventSinkHelpers = null;
									}
									// Stops at the first match, so only one sink is removed per
									// call even when the delegate was added more than once.
									break;
								}
								index = index + 1;
							}
							while (index < count);
						}
					}
				}
				finally
				{
					if (lockTaken) System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same add/remove pattern as PageAcquired, but the sink's ReverseDocumentStack field is
		/// the one filled in and matched.
		/// </summary>
		public event Twainx.ITwainAcquirerEvents_ReverseDocumentStackEventHandler ReverseDocumentStack
		{
			add
			{
				Twainx.ITwainAcquirerEvents_SinkHelper sinkHelper;
				int cookie;
				bool lockTaken = false;
				try
				{
					// Shares the provider-wide lock with the other events, because all sinks live
					// in the same list and use the same connection point.
					System.Threading.Monitor.Enter(this, ref lockTaken);
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					sinkHelper = new Twainx.ITwainAcquirerEvents_SinkHelper();
					cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					// Only this field is set, so this sink forwards ReverseDocumentStack calls and
					// ignores the other two callbacks.
					sinkHelper.m_ReverseDocumentStackDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					if (lockTaken) System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				int count;
				int index;
				Twainx.ITwainAcquirerEvents_SinkHelper sinkHelper;
				bool lockTaken = false;
				try
				{
					System.Threading.Monitor.Enter(this, ref lockTaken);
					if (this.m_aEventSinkHelpers != null)
					{
						count = this.m_aEventSinkHelpers.Count;
						index = 0;
						if (0 < count)
						{
							do
							{
								sinkHelper = ((Twainx.ITwainAcquirerEvents_SinkHelper)this.m_aEventSinkHelpers[index]);
								// Sinks for PageAcquired or SinglePageFileName have null in this
								// field and cannot match here.
								if (sinkHelper.m_ReverseDocumentStackDelegate != null && sinkHelper.m_ReverseDocumentStackDelegate.Equals(value))
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// As in the other remove accessors, count counts sinks of all
									// three events, so the connection stays open while any
									// subscription of any event remains.
									if (count <= 1)
									{
										System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
										this.m_ConnectionPoint = null;
										this.m_aEventSinkHelpers = null;
									}
									break;
								}
								index = index + 1;
							}
							while (index < count);
						}
					}
				}
				finally
				{
					if (lockTaken) System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same add/remove pattern again, using the sink's SinglePageFileName field.
		/// </summary>
		public event Twainx.ITwainAcquirerEvents_SinglePageFileNameEventHandler SinglePageFileName
		{
			add
			{
				Twainx.ITwainAcquirerEvents_SinkHelper sinkHelper;
				int cookie;
				bool lockTaken = false;
				try
				{
					System.Threading.Monitor.Enter(this, ref lockTaken);
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					sinkHelper = new Twainx.ITwainAcquirerEvents_SinkHelper();
					cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					// Only this delegate is stored, so this sink passes the file name through only
					// on SinglePageFileName callbacks.
					sinkHelper.m_SinglePageFileNameDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					if (lockTaken) System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				int count;
				int index;
				Twainx.ITwainAcquirerEvents_SinkHelper sinkHelper;
				bool lockTaken = false;
				try
				{
					System.Threading.Monitor.Enter(this, ref lockTaken);
					if (this.m_aEventSinkHelpers != null)
					{
						count = this.m_aEventSinkHelpers.Count;
						index = 0;
						if (0 < count)
						{
							do
							{
								sinkHelper = ((Twainx.ITwainAcquirerEvents_SinkHelper)this.m_aEventSinkHelpers[index]);
								// Matching uses only the SinglePageFileName field; sinks for other
								// events are passed over.
								if (sinkHelper.m_SinglePageFileNameDelegate != null && sinkHelper.m_SinglePageFileNameDelegate.Equals(value))
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// When this was the last sink of any kind, the connection
									// point is released and the list discarded.
									if (count <= 1)
									{
										System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
										this.m_ConnectionPoint = null;
										this.m_aEventSinkHelpers = null;
									}
									break;
								}
								index = index + 1;
							}
							while (index < count);
						}
					}
				}
				finally
				{
					if (lockTaken) System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Only stores the container; no connection point is looked up until the first
		/// subscription. The cast throws InvalidCastException if the object does not implement
		/// IConnectionPointContainer.
		/// </summary>
		public ITwainAcquirerEvents_EventProvider(object container)
		{
			this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container);
		}

		/// <summary>
		/// Unadvises every sink still attached and releases the connection point, so the component
		/// stops calling into this process.
		/// </summary>
		public void Finalize()
		{
			// Takes the same lock as the event accessors, so teardown cannot overlap an add or
			// remove in progress.
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				// A null connection point means nothing is registered, so a second call, or a call
				// after the last remove, does nothing.
				if (this.m_ConnectionPoint != null)
				{
					// Unadvises sinks of all three events, using the cookie each one received from
					// Advise.
					foreach (Twainx.ITwainAcquirerEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
					{
						this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					// After this the provider is back in its unconnected state; a later
					// subscription would run Init again.
					System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			catch (System.Exception)
			{
			}
			finally
			{
				if (lockTaken) System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Runs the same teardown as Finalize, then tells the garbage collector not to finalize
		/// this object.
		/// </summary>
		public void Dispose()
		{
			this.Finalize();
			System.GC.SuppressFinalize(this);
		}

	}
	/// <summary>
	/// Dispatch interface, so callers reach members through IDispatch by the DispId numbers given;
	/// changing a DispId breaks the binding with the component.
	/// </summary>
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("96F940C8-FC11-4C3D-AEE4-A2FCC8092717"), System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface ISti
	{
		
		/// <summary>
		/// Returns the component's int result directly because of PreserveSig; both strings are
		/// marshaled as BSTRs.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		int RegisterApplication(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpszAppName, 
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpszCommandLine);
		
		[System.Runtime.InteropServices.DispId(3), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		void UnregisterApplication(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpszAppName);
		
		/// <summary>
		/// Read-only properties, reached through dispatch IDs 1, 4, 5 and 6.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		int IsLaunchedBySti { get; }
		
		[System.Runtime.InteropServices.DispId(4)]
		string EventName { get; }
		
		[System.Runtime.InteropServices.DispId(5)]
		string TwainName { get; }
		
		/// <summary>
		/// The value comes back as the numeric member of _tagEnumStiEvent, so that enum's values
		/// must match the component's.
		/// </summary>
		[System.Runtime.InteropServices.DispId(6)]
		Twainx._tagEnumStiEvent EventType { get; }
	}
	/// <summary>
	/// Dispatch interface for one scanning session: properties set the options, the Acquire methods
	/// run the scan, and the result files or DIBs are read back by index.
	/// </summary>
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("91888D43-12A8-46CE-8C8D-99F64FFCC278"), System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface ITwainAcquirer
	{
		[System.Runtime.InteropServices.DispId(5), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		int AcquireFile();
		
		[System.Runtime.InteropServices.DispId(6), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		void ClearResultFiles(
			int DeleteFiles);
		
		/// <summary>
		/// The result comes back as a BSTR, converted to a .NET string.
		/// </summary>
		[System.Runtime.InteropServices.DispId(8), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetResultFile(
			int index);
		
		[System.Runtime.InteropServices.DispId(12), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		int Acquire();
		
		/// <summary>
		/// The result is handed back as a plain int.
		/// </summary>
		[System.Runtime.InteropServices.DispId(14), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		int GetResultDIB(
			int index);
		
		/// <summary>
		/// Takes an int argument instead of a bool, like the other flag parameters and properties
		/// in these interfaces.
		/// </summary>
		[System.Runtime.InteropServices.DispId(15), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		void ClearResultDIBs(
			int DeleteDIBs);
		
		[System.Runtime.InteropServices.DispId(16), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		int AcquireDuplex();
		
		[System.Runtime.InteropServices.DispId(17), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		int IsManualDuplexAvailable();
		
		[System.Runtime.InteropServices.DispId(25), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		int Save();
		
		/// <summary>
		/// Settings are plain int properties; the interface itself does not limit their range.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		int ShowUI { get; set; }
		
		[System.Runtime.InteropServices.DispId(2)]
		int UseFeeder { get; set; }
		
		[System.Runtime.InteropServices.DispId(3)]
		int UseDuplex { get; set; }
		
		[System.Runtime.InteropServices.DispId(4)]
		int Resolution { get; set; }
		
		/// <summary>
		/// Color mode and file type travel as the numeric values of the enums at the end of this
		/// namespace.
		/// </summary>
		[System.Runtime.InteropServices.DispId(7)]
		Twainx._tagEnumColorMode ColorMode { get; set; }
		
		[System.Runtime.InteropServices.DispId(9)]
		Twainx._TwainxFileType FileType { get; set; }
		
		[System.Runtime.InteropServices.DispId(10)]
		int JpegQuality { get; set; }
		
		[System.Runtime.InteropServices.DispId(11)]
		int MultiPage { get; set; }
		
		[System.Runtime.InteropServices.DispId(13)]
		string FileName { get; set; }
		
		/// <summary>
		/// These two capability properties have only getters.
		/// </summary>
		[System.Runtime.InteropServices.DispId(18)]
		int IsFeederSupported { get; }
		
		[System.Runtime.InteropServices.DispId(19)]
		int IsDuplexSupported { get; }
	}
	/// <summary>
	/// Outgoing interface: the COM acquirer calls it, and the sink helper implements it on the .NET
	/// side. The provider requests its connection point from the container.
	/// </summary>
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("7BFC564C-D527-430C-AF1F-F8B3D7FA0018"), System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface ITwainAcquirerEvents
	{
		
		/// <summary>
		/// PreserveSig with a void return means failures are not reported back as exceptions here.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		void PageAcquired();
		
		[System.Runtime.InteropServices.DispId(2), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		void ReverseDocumentStack(
			ref int Cancel);
		
		[System.Runtime.InteropServices.DispId(3), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		void SinglePageFileName(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string lpszFileName);
	}
	/// <summary>
	/// Delegate types are not exposed to COM; each one has the same signature as its method in
	/// ITwainAcquirerEvents, so the sink can forward the call unchanged.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void ITwainAcquirerEvents_PageAcquiredEventHandler();
	
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void ITwainAcquirerEvents_ReverseDocumentStackEventHandler(
		ref int Cancel);
	
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void ITwainAcquirerEvents_SinglePageFileNameEventHandler(
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string lpszFileName);
	/// <summary>
	/// ComEventInterface ties these .NET events to the event provider, so the runtime routes
	/// subscriptions on an acquirer object through ITwainAcquirerEvents_EventProvider.
	/// </summary>
	[System.Runtime.InteropServices.ComEventInterface(typeof(Twainx.ITwainAcquirerEvents), typeof(Twainx.ITwainAcquirerEvents_EventProvider)), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden), System.Runtime.InteropServices.ComVisible(false)]
	public interface ITwainAcquirerEvents_Event
	{
		event Twainx.ITwainAcquirerEvents_PageAcquiredEventHandler PageAcquired;
		
		event Twainx.ITwainAcquirerEvents_ReverseDocumentStackEventHandler ReverseDocumentStack;
		
		event Twainx.ITwainAcquirerEvents_SinglePageFileNameEventHandler SinglePageFileName;
	}
	/// <summary>
	/// Same GUID as ISti; the CoClass attribute makes new Sti() create a StiClass instance.
	/// </summary>
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("96F940C8-FC11-4C3D-AEE4-A2FCC8092717"), System.Runtime.InteropServices.CoClass(typeof(Twainx.StiClass))]
	public interface Sti : Twainx.ISti
	{
	}
	/// <summary>
	/// Combines the acquirer methods with the .NET events, so an object created with new
	/// TwainAcquirer() or returned by CreateAcquirer supports both.
	/// </summary>
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("91888D43-12A8-46CE-8C8D-99F64FFCC278"), System.Runtime.InteropServices.CoClass(typeof(Twainx.TwainAcquirerClass))]
	public interface TwainAcquirer : Twainx.ITwainAcquirer, Twainx.ITwainAcquirerEvents_Event
	{
	}
	/// <summary>
	/// Same GUID as ITwainManager; new TwainManager() creates a TwainManagerClass.
	/// </summary>
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("5AE288B3-DF1C-40AA-A846-3202100ECE16"), System.Runtime.InteropServices.CoClass(typeof(Twainx.TwainManagerClass))]
	public interface TwainManager : Twainx.ITwainManager
	{
	}
	/// <summary>
	/// Entry point for scanning: session control, source listing and creation of an acquirer for a
	/// named source.
	/// </summary>
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("5AE288B3-DF1C-40AA-A846-3202100ECE16"), System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface ITwainManager
	{
		
		[System.Runtime.InteropServices.DispId(1), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		int IsTwainAvailable();
		
		[System.Runtime.InteropServices.DispId(2), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		int StartSession();
		
		[System.Runtime.InteropServices.DispId(3), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		int EndSession();
		
		/// <summary>
		/// The source list comes back as a VARIANT, converted to a .NET object; its actual contents
		/// depend on the component.
		/// </summary>
		[System.Runtime.InteropServices.DispId(4), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		object EnumTwainSources();
		
		/// <summary>
		/// Returns the COM acquirer wrapped as the TwainAcquirer interface, so callers can
		/// subscribe to its events directly.
		/// </summary>
		[System.Runtime.InteropServices.DispId(5), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		Twainx.TwainAcquirer CreateAcquirer(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TwainSourceName);
		
		[System.Runtime.InteropServices.DispId(6), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		int IsDeviceOnline(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TwainSourceName);
	}
	/// <summary>
	/// Creatable COM class; the extern members have no .NET body and the runtime turns each call
	/// into a COM call.
	/// </summary>
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("BDA7BEFE-6E19-4C1B-9B0E-A72C526509F9"), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class StiClass : Twainx.ISti, Twainx.Sti
	{
		[System.Runtime.InteropServices.DispId(2), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		public virtual extern int RegisterApplication(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpszAppName, 
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpszCommandLine);
		
		[System.Runtime.InteropServices.DispId(3), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		public virtual extern void UnregisterApplication(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpszAppName);
		
		[System.Runtime.InteropServices.DispId(1)]
		public virtual extern int IsLaunchedBySti { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)] get; }
		
		[System.Runtime.InteropServices.DispId(4)]
		public virtual extern string EventName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)] get; }
		
		[System.Runtime.InteropServices.DispId(5)]
		public virtual extern string TwainName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)] get; }
		
		[System.Runtime.InteropServices.DispId(6)]
		public virtual extern Twainx._tagEnumStiEvent EventType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)] get; }
	}
	/// <summary>
	/// ComSourceInterfaces names ITwainAcquirerEvents as the event source, in a list terminated by
	/// two NUL characters. That lets the runtime hook up the extern events below.
	/// </summary>
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.ComSourceInterfaces("Twainx.ITwainAcquirerEvents\0\0"), System.Runtime.InteropServices.Guid("BCC68781-2211-4002-B215-58937DF5AF23"), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class TwainAcquirerClass : Twainx.ITwainAcquirer, Twainx.TwainAcquirer, Twainx.ITwainAcquirerEvents_Event
	{
		[System.Runtime.InteropServices.DispId(5), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		public virtual extern int AcquireFile();
		
		[System.Runtime.InteropServices.DispId(6), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		public virtual extern void ClearResultFiles(
			int DeleteFiles);
		
		[System.Runtime.InteropServices.DispId(8), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetResultFile(
			int index);
		
		[System.Runtime.InteropServices.DispId(12), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		public virtual extern int Acquire();
		
		[System.Runtime.InteropServices.DispId(14), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		public virtual extern int GetResultDIB(
			int index);
		
		[System.Runtime.InteropServices.DispId(15), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		public virtual extern void ClearResultDIBs(
			int DeleteDIBs);
		
		[System.Runtime.InteropServices.DispId(16), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		public virtual extern int AcquireDuplex();
		
		[System.Runtime.InteropServices.DispId(17), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		public virtual extern int IsManualDuplexAvailable();
		
		[System.Runtime.InteropServices.DispId(25), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		public virtual extern int Save();
		
		[System.Runtime.InteropServices.DispId(1)]
		public virtual extern int ShowUI { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)] set; }
		
		[System.Runtime.InteropServices.DispId(2)]
		public virtual extern int UseFeeder { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)] set; }
		
		[System.Runtime.InteropServices.DispId(3)]
		public virtual extern int UseDuplex { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)] set; }
		
		[System.Runtime.InteropServices.DispId(4)]
		public virtual extern int Resolution { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)] set; }
		
		[System.Runtime.InteropServices.DispId(7)]
		public virtual extern Twainx._tagEnumColorMode ColorMode { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)] set; }
		
		[System.Runtime.InteropServices.DispId(9)]
		public virtual extern Twainx._TwainxFileType FileType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)] set; }
		
		[System.Runtime.InteropServices.DispId(10)]
		public virtual extern int JpegQuality { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)] set; }
		
		[System.Runtime.InteropServices.DispId(11)]
		public virtual extern int MultiPage { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)] set; }
		
		[System.Runtime.InteropServices.DispId(13)]
		public virtual extern string FileName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)] set; }
		
		[System.Runtime.InteropServices.DispId(18)]
		public virtual extern int IsFeederSupported { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)] get; }
		
		[System.Runtime.InteropServices.DispId(19)]
		public virtual extern int IsDuplexSupported { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)] get; }
		
		/// <summary>
		/// The extern event accessors are supplied by the runtime, which passes add and remove to
		/// the event provider.
		/// </summary>
		public virtual extern event Twainx.ITwainAcquirerEvents_PageAcquiredEventHandler PageAcquired;
		
		public virtual extern event Twainx.ITwainAcquirerEvents_ReverseDocumentStackEventHandler ReverseDocumentStack;
		
		public virtual extern event Twainx.ITwainAcquirerEvents_SinglePageFileNameEventHandler SinglePageFileName;
	}
	/// <summary>
	/// Creatable manager class whose extern members call straight into the COM object.
	/// </summary>
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("15C23EF8-29C5-4E7B-A5E8-896433D2CA67"), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class TwainManagerClass : Twainx.ITwainManager, Twainx.TwainManager
	{
		[System.Runtime.InteropServices.DispId(1), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		public virtual extern int IsTwainAvailable();
		
		[System.Runtime.InteropServices.DispId(2), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		public virtual extern int StartSession();
		
		[System.Runtime.InteropServices.DispId(3), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		public virtual extern int EndSession();
		
		[System.Runtime.InteropServices.DispId(4), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		public virtual extern object EnumTwainSources();
		
		[System.Runtime.InteropServices.DispId(5), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern Twainx.TwainAcquirer CreateAcquirer(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TwainSourceName);
		
		[System.Runtime.InteropServices.DispId(6), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime), System.Runtime.InteropServices.PreserveSig]
		public virtual extern int IsDeviceOnline(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TwainSourceName);
	}
	
	/// <summary>
	/// Values travel to the component as ints and must keep these numbers; there is no member for
	/// 0.
	/// </summary>
	public enum _TwainxFileType
	{
		TwainxFileTypePDF = 1,
		TwainxFileTypeTIFFG4 = 2,
		TwainxFileTypeTIFFJPEG = 3,
		TwainxFileTypeTIFFUncompressed = 4,
		TwainxFileTypeJPEG = 5,
	}
	
	/// <summary>
	/// Default has the value 0, so a zero value coming from the component reads as
	/// TwainxColorModeDefault.
	/// </summary>
	public enum _tagEnumColorMode
	{
		TwainxColorModeDefault = 0,
		TwainxColorModeBW = 1,
		TwainxColorModeGrayScale = 2,
		TwainxColorModeColor = 3,
	}
	/// <summary>
	/// Returned by the STI EventType property; Unknown is 0, so a zero value maps to it.
	/// </summary>
	public enum _tagEnumStiEvent
	{
		Unknown = 0,
		Connected = 1,
		Disconnected = 2,
		Scan = 3,
		ScanPrint = 4,
		ScanFax = 5,
		UserDefined1 = 6,
		UserDefined2 = 7,
		UserDefined3 = 8,
	}
}
