/*
 * Turns COM connection-point callbacks into calls on .NET delegates. Each sink helper implements
 * one outgoing event interface and passes each callback to the one delegate it holds for that
 * event, doing nothing when that delegate is null. Each event provider wraps a connection-point
 * container given to its constructor. The first add_ call looks up the connection point by
 * interface identifier, and every add_ call advises a new sink helper that carries only the new
 * handler, keeping the helper in a list. A remove_ call unadvises the first helper whose delegate
 * equals the handler, and after the last one is removed it releases the connection point so the
 * next add_ starts over.
 */
namespace DorroNo
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///The IKDVoiceEvents_SinkHelper class is for internal use only.
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class IKDVoiceEvents_SinkHelper : IKDVoiceEvents
    {
        
        /// <summary>
        /// Token returned by Advise when this helper was registered. The provider reads it back in
        /// remove_ to pass to Unadvise, so it must keep the value Advise gave out; zero means the
        /// helper has not been advised yet.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// A provider fills in only one of these delegate fields per helper, so a helper made by
        /// add_OnVUMeter forwards VU meter callbacks and ignores the other four events, whose
        /// fields stay null.
        /// </summary>
        public IKDVoiceEvents_OnVUMeterEventHandler m_OnVUMeterDelegate;
        
        public IKDVoiceEvents_OnSilenceDetectedEventHandler m_OnSilenceDetectedDelegate;
        
        public IKDVoiceEvents_OnTimerRecEventHandler m_OnTimerRecDelegate;
        
        public IKDVoiceEvents_OnTimerPlayEventHandler m_OnTimerPlayDelegate;
        
        public IKDVoiceEvents_OnSoundStateEventHandler m_OnSoundStateDelegate;
        
        /// <summary>
        ///The IKDVoiceEvents_OnVUMeter event.  The clients can use the method
        ///assigned to m_OnVUMeterDelegate instead of this method.
        ///</summary>
        public void OnVUMeter(int level)
        {
            // The COM source calls every advised sink for every event; this null check is what
            // lets a helper made for a different event drop the callback quietly.
            if ((this.m_OnVUMeterDelegate != null))
            {
                // The level is passed through unchanged, with no range check or scaling, so
                // handlers get exactly what the COM source sent.
                this.m_OnVUMeterDelegate(level);
                return;
            }
        }
        
        /// <summary>
        ///The IKDVoiceEvents_OnSilenceDetected event.  The clients can use the method
        ///assigned to m_OnSilenceDetectedDelegate instead of this method.
        ///</summary>
        public void OnSilenceDetected()
        {
            // A helper made for silence detection is the only kind with this field set; for the
            // others this method returns without doing anything.
            if ((this.m_OnSilenceDetectedDelegate != null))
            {
                this.m_OnSilenceDetectedDelegate();
                return;
            }
        }
        
        /// <summary>
        ///The IKDVoiceEvents_OnTimerRec event.  The clients can use the method
        ///assigned to m_OnTimerRecDelegate instead of this method.
        ///</summary>
        public void OnTimerRec(int time)
        {
            // Same pattern as the other callbacks: forward the recording timer value if a handler
            // is attached, otherwise ignore the call.
            if ((this.m_OnTimerRecDelegate != null))
            {
                this.m_OnTimerRecDelegate(time);
                return;
            }
        }
        
        /// <summary>
        ///The IKDVoiceEvents_OnTimerPlay event.  The clients can use the method
        ///assigned to m_OnTimerPlayDelegate instead of this method.
        ///</summary>
        public void OnTimerPlay(int time)
        {
            // The play timer value goes straight to the handler; any exception the handler throws
            // propagates back through the COM call into the event source.
            if ((this.m_OnTimerPlayDelegate != null))
            {
                this.m_OnTimerPlayDelegate(time);
                return;
            }
        }
        
        /// <summary>
        ///The IKDVoiceEvents_OnSoundState event.  The clients can use the method
        ///assigned to m_OnSoundStateDelegate instead of this method.
        ///</summary>
        public void OnSoundState(DorroNo.TxSoundState state, int param1, int param2)
        {
            // The state value and both integer parameters are passed as they arrive; what param1
            // and param2 mean depends on the state, and nothing here reads them.
            if ((this.m_OnSoundStateDelegate != null))
            {
                this.m_OnSoundStateDelegate(state, param1, param2);
                return;
            }
        }
        
        /// <summary>
        ///The class constructor.
        ///</summary>
        internal IKDVoiceEvents_SinkHelper()
        {
            // Starts with cookie zero and no delegates; the provider assigns the cookie and
            // exactly one delegate right after Advise succeeds.
            this.m_dwCookie = 0;
            this.m_OnVUMeterDelegate = null;
            this.m_OnSilenceDetectedDelegate = null;
            this.m_OnTimerRecDelegate = null;
            this.m_OnTimerPlayDelegate = null;
            this.m_OnSoundStateDelegate = null;
        }
    }
    
    /// <summary>
    ///IKDVoiceEvents_EventProvider class is responsible for converting COM connection point
    ///callbacks into standard .NET events.
    ///</summary>
    internal sealed partial class IKDVoiceEvents_EventProvider : IKDVoiceEvents_Event, IDisposable
    {
        
        /// <summary>
        /// Null until the first add_ runs Init, and null again after the last subscriber is
        /// removed; add_ methods test this field to decide whether to run Init.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Set once in the constructor and kept for the provider's lifetime, so Init can query the
        /// same container again after the connection point has been released.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per add_ call, in subscription order. It is null exactly when
        /// m_ConnectionPoint is null, which remove_ relies on to treat a null list as having no
        /// subscribers.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        ///Initializes connection point.
        ///</summary>
        private void Init()
        {
            // Looks up the connection point for the event interface and starts a new empty
            // subscriber list. Callers must hold the provider lock and call it only while
            // m_ConnectionPoint is null.
            System.Runtime.InteropServices.UCOMIConnectionPoint tmp;
            tmp = null;
            System.Guid guid;
            // These sixteen bytes are the interface identifier that FindConnectionPoint expects
            // for this event interface; they must match the identifier declared on the COM event
            // interface or the lookup fails.
            guid = new System.Guid(new byte[16] {
            229, 
            86, 
            126, 
            94, 
            24, 
            216, 
            144, 
            77, 
            128, 
            132, 
            138, 
            101, 
            226, 
            48, 
            135, 
            126});
            // A failing HRESULT from the container surfaces as an exception here, which leaves
            // m_ConnectionPoint null, so the next add_ call tries Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out tmp);
            // The cast does not change the reference; it only stores the result in the field that
            // the add_ and remove_ methods read.
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.UCOMIConnectionPoint)(tmp));
            // Creating the list here instead of in the constructor ties its lifetime to the
            // connection point: both are set here and both are nulled together when the last
            // helper is removed.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        ///Adds the IKDVoiceEvents_OnVUMeterEventHandler delegate to the list of subscribers.
        ///</summary>
        public void add_OnVUMeter(IKDVoiceEvents_OnVUMeterEventHandler h)
        {
            // Locking on the provider instance serializes all add_ and remove_ calls on it, so
            // Init runs at most once per connection and the list is never changed by two threads
            // at once.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Lazy setup: no COM connection exists until someone subscribes. After a full
                // unsubscribe the field is null again, so this also reconnects.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                };
                IKDVoiceEvents_SinkHelper helper;
                // Each subscription gets its own helper and its own Advise cookie, even for a
                // handler that is already subscribed; adding the same handler twice gives two
                // helpers and two callbacks per event.
                helper = new IKDVoiceEvents_SinkHelper();
                int cookie;
                cookie = 0;
                // Registers the helper as a sink with the COM source. Because the helper's class
                // exposes no class interface, the source sees it only through the event interface
                // it implements.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                // Stored on the helper so that remove_ can later find the cookie from the handler
                // alone.
                helper.m_dwCookie = cookie;
                // Set after Advise, so a callback that arrives between the two statements sees a
                // null delegate and is ignored by the helper's null check.
                helper.m_OnVUMeterDelegate = h;
                // The list keeps the helper reachable from managed code for as long as it is
                // advised, and gives remove_ something to search.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                // Released in finally so that an exception from Init or Advise does not leave the
                // provider locked.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Removes the IKDVoiceEvents_OnVUMeterEventHandler delegate from the subscribers list.
        ///</summary>
        public void remove_OnVUMeter(IKDVoiceEvents_OnVUMeterEventHandler h)
        {
            // Removes at most one subscription: the earliest-added helper whose VU meter delegate
            // equals h. A handler that was never added, or a provider with no subscribers, leaves
            // everything unchanged.
            System.Threading.Monitor.Enter(this);
            try
            {
                int size;
                // The count is read before any removal and is not read again. Its value decides
                // both when the search stops and whether the removed helper was the last one.
                size = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int index;
                index = 0;
                // With no list or an empty list, the loop is skipped, so calling remove_ before
                // any add_ is harmless.
                if ((0 < size))
                {
                    while (true)
                    {
                        IKDVoiceEvents_SinkHelper helper;
                        // The list holds only helpers of this sink type, because this provider's
                        // add_ methods are the only code shown that adds to it.
                        helper = ((IKDVoiceEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Delegate equality compares target and method, so removing works with a
                        // new delegate made from the same method on the same object. Helpers made
                        // for other events have a null field here and are skipped.
                        if (((helper.m_OnVUMeterDelegate != null) 
                                    && (helper.m_OnVUMeterDelegate.Equals(h) == true)))
                        {
                            // Taken out of the list before Unadvise, so the helper is no longer
                            // searched even if the COM call fails.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Uses the cookie Advise returned for this helper, which stops the
                            // source from calling it.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // More than one helper before removal means at least one still
                            // remains, so the connection point must stay open. Example: with size
                            // 3, one is removed, two stay advised, and the loop ends.
                            if ((size > 1))
                            {
                                break;
                            }
                            // Reached only when size was 1, so the list is now empty; releasing
                            // the runtime callable wrapper drops this provider's reference to the
                            // COM connection point at once instead of waiting for garbage
                            // collection.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            // Nulling both fields puts the provider back in its starting state, so
                            // the next add_ call runs Init and gets a new connection point and
                            // list.
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        // No match at this index; move to the next one. The index is not adjusted
                        // for removal because the loop always breaks right after a removal.
                        index = (index + 1);
                        // Stops after checking the last of the size entries. Example: with size 2
                        // and no match, index goes 0, 1, then 2 and the loop exits.
                        if ((index >= size))
                        {
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Adds the IKDVoiceEvents_OnSilenceDetectedEventHandler delegate to the list of subscribers.
        ///</summary>
        public void add_OnSilenceDetected(IKDVoiceEvents_OnSilenceDetectedEventHandler h)
        {
            // Same add pattern as add_OnVUMeter, but the new helper carries only the
            // silence-detected delegate, so it responds to that callback alone.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Any add_ method can open the connection; the connection point and list are
                // shared by all five events of this provider.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                };
                IKDVoiceEvents_SinkHelper helper;
                helper = new IKDVoiceEvents_SinkHelper();
                int cookie;
                cookie = 0;
                // Advise needs an initialized connection point, which is why the null check and
                // Init come first in the same locked block.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // This is the only delegate set on this helper; its other four callbacks stay
                // no-ops.
                helper.m_OnSilenceDetectedDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Removes the IKDVoiceEvents_OnSilenceDetectedEventHandler delegate from the subscribers list.
        ///</summary>
        public void remove_OnSilenceDetected(IKDVoiceEvents_OnSilenceDetectedEventHandler h)
        {
            // Searches only helpers whose silence-detected delegate equals h; a handler subscribed
            // to a different event of this provider is never matched here even if it is the same
            // delegate object.
            System.Threading.Monitor.Enter(this);
            try
            {
                int size;
                // The null list case covers both a provider that was never subscribed and one
                // whose last subscriber was already removed.
                size = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int index;
                index = 0;
                if ((0 < size))
                {
                    while (true)
                    {
                        IKDVoiceEvents_SinkHelper helper;
                        helper = ((IKDVoiceEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Matching uses delegate equality, so the first matching helper in
                        // subscription order is removed when the same handler was added more than
                        // once.
                        if (((helper.m_OnSilenceDetectedDelegate != null) 
                                    && (helper.m_OnSilenceDetectedDelegate.Equals(h) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // The cookie read here is the one stored by add_OnSilenceDetected for
                            // this same helper.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Because the list is shared by all events of this provider, removing
                            // the last silence handler does not release the connection while
                            // subscribers of other events remain.
                            if ((size > 1))
                            {
                                break;
                            }
                            // The connection is released only after the last helper of any event
                            // has been unadvised.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                        if ((index >= size))
                        {
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Adds the IKDVoiceEvents_OnTimerRecEventHandler delegate to the list of subscribers.
        ///</summary>
        public void add_OnTimerRec(IKDVoiceEvents_OnTimerRecEventHandler h)
        {
            // Adds a recording timer subscriber, creating the connection on first use just as the
            // other add_ methods do.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                };
                IKDVoiceEvents_SinkHelper helper;
                helper = new IKDVoiceEvents_SinkHelper();
                int cookie;
                cookie = 0;
                // The helper is advised before the list is updated; if Advise throws, the list and
                // cookie stay unchanged and the exception reaches the caller after the lock is
                // released.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The timer value passed to this delegate comes straight from the COM source
                // without conversion.
                helper.m_OnTimerRecDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Removes the IKDVoiceEvents_OnTimerRecEventHandler delegate from the subscribers list.
        ///</summary>
        public void remove_OnTimerRec(IKDVoiceEvents_OnTimerRecEventHandler h)
        {
            // Removes the first recording timer subscription that equals h, and tears down the
            // connection if it was the provider's only subscription.
            System.Threading.Monitor.Enter(this);
            try
            {
                int size;
                size = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int index;
                index = 0;
                if ((0 < size))
                {
                    while (true)
                    {
                        IKDVoiceEvents_SinkHelper helper;
                        helper = ((IKDVoiceEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Helpers made by other add_ methods have a null recording timer delegate
                        // and fail the first test, so Equals is never called on them.
                        if (((helper.m_OnTimerRecDelegate != null) 
                                    && (helper.m_OnTimerRecDelegate.Equals(h) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // After this call the COM source no longer calls back into the helper,
                            // though the helper object itself is left for garbage collection.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((size > 1))
                            {
                                break;
                            }
                            // Same teardown as in the other remove_ methods: release the COM
                            // wrapper, then clear both fields so Init runs again on the next add_.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        // Loop bookkeeping is the same in every remove_ method: one step per
                        // helper, ending at the count read before the search began.
                        index = (index + 1);
                        if ((index >= size))
                        {
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Adds the IKDVoiceEvents_OnTimerPlayEventHandler delegate to the list of subscribers.
        ///</summary>
        public void add_OnTimerPlay(IKDVoiceEvents_OnTimerPlayEventHandler h)
        {
            // Adds a play timer subscriber; each call advises one more sink, so the COM source
            // makes one more callback per event.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                };
                IKDVoiceEvents_SinkHelper helper;
                helper = new IKDVoiceEvents_SinkHelper();
                int cookie;
                cookie = 0;
                // The cookie value is chosen by the COM source; the code keeps it and uses it only
                // for Unadvise.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Assigned once; the helper's delegate field is never changed after this point by
                // any code shown here.
                helper.m_OnTimerPlayDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Removes the IKDVoiceEvents_OnTimerPlayEventHandler delegate from the subscribers list.
        ///</summary>
        public void remove_OnTimerPlay(IKDVoiceEvents_OnTimerPlayEventHandler h)
        {
            // Removes the earliest play timer subscription equal to h; nothing happens when no
            // helper matches.
            System.Threading.Monitor.Enter(this);
            try
            {
                int size;
                size = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int index;
                index = 0;
                if ((0 < size))
                {
                    while (true)
                    {
                        IKDVoiceEvents_SinkHelper helper;
                        helper = ((IKDVoiceEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Equals on a multicast delegate compares the whole invocation list, so h
                        // must match the combined delegate that was originally added.
                        if (((helper.m_OnTimerPlayDelegate != null) 
                                    && (helper.m_OnTimerPlayDelegate.Equals(h) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The unadvised helper has already left the list, so a later remove_
                            // with the same handler finds the next duplicate, if any.
                            if ((size > 1))
                            {
                                break;
                            }
                            // Runs only when the removed helper was the single entry counted in
                            // size.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                        if ((index >= size))
                        {
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Adds the IKDVoiceEvents_OnSoundStateEventHandler delegate to the list of subscribers.
        ///</summary>
        public void add_OnSoundState(IKDVoiceEvents_OnSoundStateEventHandler h)
        {
            // Adds a sound state subscriber; as with every add_ here, the work happens under the
            // provider lock so the list and connection point stay in step.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                };
                IKDVoiceEvents_SinkHelper helper;
                helper = new IKDVoiceEvents_SinkHelper();
                int cookie;
                cookie = 0;
                // The helper goes to the COM source as an object; the source gets its event
                // interface from the helper's interface implementation.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Its handler receives the state together with both integer parameters for every
                // sound state callback.
                helper.m_OnSoundStateDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Removes the IKDVoiceEvents_OnSoundStateEventHandler delegate from the subscribers list.
        ///</summary>
        public void remove_OnSoundState(IKDVoiceEvents_OnSoundStateEventHandler h)
        {
            // Removes the first sound state subscription equal to h; the connection point is
            // released only if that leaves no helpers for any event.
            System.Threading.Monitor.Enter(this);
            try
            {
                int size;
                size = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int index;
                index = 0;
                if ((0 < size))
                {
                    while (true)
                    {
                        IKDVoiceEvents_SinkHelper helper;
                        helper = ((IKDVoiceEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // The null check must come first, because helpers for other events keep
                        // this field null and calling Equals on it would throw.
                        if (((helper.m_OnSoundStateDelegate != null) 
                                    && (helper.m_OnSoundStateDelegate.Equals(h) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Size counts the list before removal, so a value of 1 here means the
                            // list just became empty.
                            if ((size > 1))
                            {
                                break;
                            }
                            // After release this provider has no live COM connection until another
                            // add_ runs Init.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                        if ((index >= size))
                        {
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///The class constructor.
        ///</summary>
        public IKDVoiceEvents_EventProvider(Object container)
        {
            // Only stores the container; no COM call happens until the first add_. The cast throws
            // InvalidCastException if the object does not implement the connection-point container
            // interface.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        
        public void Dispose()
        {
            // C# does not let code call Finalize directly, so it is called through reflection; the
            // invoke runs the Finalize override of this instance's runtime type. SuppressFinalize
            // then stops the garbage collector from calling it again.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    ///The IKDSpeakEvents_SinkHelper class is for internal use only.
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class IKDSpeakEvents_SinkHelper : IKDSpeakEvents
    {
        
        /// <summary>
        /// Cookie from Advise, read back by the speak provider's remove_ method for Unadvise.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The only event of this sink; each helper made by add_OnSpeakState has this field set.
        /// </summary>
        public IKDSpeakEvents_OnSpeakStateEventHandler m_OnSpeakStateDelegate;
        
        /// <summary>
        ///The IKDSpeakEvents_OnSpeakState event.  The clients can use the method
        ///assigned to m_OnSpeakStateDelegate instead of this method.
        ///</summary>
        public void OnSpeakState(DorroNo.TxSpeakState state, string text)
        {
            // Forwards the speak state and its text; a null text reaches the handler unchanged.
            if ((this.m_OnSpeakStateDelegate != null))
            {
                this.m_OnSpeakStateDelegate(state, text);
                return;
            }
        }
        
        /// <summary>
        ///The class constructor.
        ///</summary>
        internal IKDSpeakEvents_SinkHelper()
        {
            // Starts unadvised with no handler; the provider fills both fields right after Advise.
            this.m_dwCookie = 0;
            this.m_OnSpeakStateDelegate = null;
        }
    }
    
    /// <summary>
    ///IKDSpeakEvents_EventProvider class is responsible for converting COM connection point
    ///callbacks into standard .NET events.
    ///</summary>
    internal sealed partial class IKDSpeakEvents_EventProvider : IKDSpeakEvents_Event, IDisposable
    {
        
        /// <summary>
        /// Null until the first add_OnSpeakState, and null again once the last speak subscriber is
        /// removed.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Kept from construction so the connection point can be looked up again after a full
        /// unsubscribe.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One helper per add_OnSpeakState call, in order; null whenever m_ConnectionPoint is null.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        ///Initializes connection point.
        ///</summary>
        private void Init()
        {
            // Same lookup as the other providers' Init, with the identifier of the speak event
            // interface; must run under the provider lock.
            System.Runtime.InteropServices.UCOMIConnectionPoint tmp;
            tmp = null;
            System.Guid guid;
            // Interface identifier of the speak event interface; FindConnectionPoint fails if it
            // does not match what the container offers.
            guid = new System.Guid(new byte[16] {
            235, 
            220, 
            103, 
            2, 
            211, 
            20, 
            99, 
            78, 
            170, 
            104, 
            65, 
            175, 
            124, 
            213, 
            147, 
            10});
            // An exception here leaves the connection point null, so the next subscription tries
            // the lookup again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out tmp);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.UCOMIConnectionPoint)(tmp));
            // A new list for each new connection, replacing the one cleared by the last removal.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        ///Adds the IKDSpeakEvents_OnSpeakStateEventHandler delegate to the list of subscribers.
        ///</summary>
        public void add_OnSpeakState(IKDSpeakEvents_OnSpeakStateEventHandler h)
        {
            // With only one event on this interface, each helper in the list is a speak state
            // subscriber.
            System.Threading.Monitor.Enter(this);
            try
            {
                // The first subscriber opens the connection; later subscribers reuse it.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                };
                IKDSpeakEvents_SinkHelper helper;
                helper = new IKDSpeakEvents_SinkHelper();
                int cookie;
                cookie = 0;
                // Each call advises its own helper, so a handler added twice is called twice for
                // each speak state change.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Assigned after Advise; a callback in between is ignored by the helper's null
                // check.
                helper.m_OnSpeakStateDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Removes the IKDSpeakEvents_OnSpeakStateEventHandler delegate from the subscribers list.
        ///</summary>
        public void remove_OnSpeakState(IKDSpeakEvents_OnSpeakStateEventHandler h)
        {
            // Removes the first helper whose speak delegate equals h and closes the connection if
            // none remain.
            System.Threading.Monitor.Enter(this);
            try
            {
                int size;
                size = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int index;
                index = 0;
                if ((0 < size))
                {
                    while (true)
                    {
                        IKDSpeakEvents_SinkHelper helper;
                        helper = ((IKDSpeakEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Every helper here has this delegate set, so the null test only guards
                        // the Equals call.
                        if (((helper.m_OnSpeakStateDelegate != null) 
                                    && (helper.m_OnSpeakStateDelegate.Equals(h) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise uses the cookie stored when this helper was added.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // With two or more helpers before removal, others remain subscribed
                            // and the connection stays open.
                            if ((size > 1))
                            {
                                break;
                            }
                            // Last speak subscriber gone: release the COM wrapper and reset to the
                            // state before Init.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                        // Stops after index reaches the count read before the search.
                        if ((index >= size))
                        {
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///The class constructor.
        ///</summary>
        public IKDSpeakEvents_EventProvider(Object container)
        {
            // Stores the container only; throws InvalidCastException if it lacks the
            // connection-point container interface.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        
        public void Dispose()
        {
            // Runs the instance's Finalize override through reflection and then suppresses the
            // garbage collector's own call to it.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    ///The IKDListenEvents_SinkHelper class is for internal use only.
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class IKDListenEvents_SinkHelper : IKDListenEvents
    {
        
        /// <summary>
        /// Cookie from Advise, read back by the listen provider's remove_ methods for Unadvise.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Each listen helper gets exactly one of these three delegates from the provider; the
        /// other two stay null, so their callbacks do nothing for that helper.
        /// </summary>
        public IKDListenEvents_OnVUMeterEventHandler m_OnVUMeterDelegate;
        
        public IKDListenEvents_OnListenStateEventHandler m_OnListenStateDelegate;
        
        public IKDListenEvents_OnRecognitionEventHandler m_OnRecognitionDelegate;
        
        /// <summary>
        ///The IKDListenEvents_OnVUMeter event.  The clients can use the method
        ///assigned to m_OnVUMeterDelegate instead of this method.
        ///</summary>
        public void OnVUMeter(int level)
        {
            // This is a separate interface from the voice events' VU meter callback, with its own
            // helper type and provider.
            if ((this.m_OnVUMeterDelegate != null))
            {
                this.m_OnVUMeterDelegate(level);
                return;
            }
        }
        
        /// <summary>
        ///The IKDListenEvents_OnListenState event.  The clients can use the method
        ///assigned to m_OnListenStateDelegate instead of this method.
        ///</summary>
        public void OnListenState(DorroNo.TxListenState state, int param)
        {
            // State and param pass through as received; param is given to the handler unchanged.
            if ((this.m_OnListenStateDelegate != null))
            {
                this.m_OnListenStateDelegate(state, param);
                return;
            }
        }
        
        /// <summary>
        ///The IKDListenEvents_OnRecognition event.  The clients can use the method
        ///assigned to m_OnRecognitionDelegate instead of this method.
        ///</summary>
        public void OnRecognition(string text)
        {
            // Recognized text goes straight to the handler when one is attached.
            if ((this.m_OnRecognitionDelegate != null))
            {
                this.m_OnRecognitionDelegate(text);
                return;
            }
        }
        
        /// <summary>
        ///The class constructor.
        ///</summary>
        internal IKDListenEvents_SinkHelper()
        {
            // Starts unadvised with all three delegates null.
            this.m_dwCookie = 0;
            this.m_OnVUMeterDelegate = null;
            this.m_OnListenStateDelegate = null;
            this.m_OnRecognitionDelegate = null;
        }
    }
    
    /// <summary>
    ///IKDListenEvents_EventProvider class is responsible for converting COM connection point
    ///callbacks into standard .NET events.
    ///</summary>
    internal sealed partial class IKDListenEvents_EventProvider : IKDListenEvents_Event, IDisposable
    {
        
        /// <summary>
        /// Shared by all three listen events; null before the first add_ and after the last
        /// remove_.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Helpers for all three listen events share this list, so the connection stays open while
        /// any of them has a subscriber.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        ///Initializes connection point.
        ///</summary>
        private void Init()
        {
            // Looks up the listen event connection point and starts a new list; callers hold the
            // lock and check that m_ConnectionPoint is null.
            System.Runtime.InteropServices.UCOMIConnectionPoint tmp;
            tmp = null;
            System.Guid guid;
            // Interface identifier of the listen event interface passed to FindConnectionPoint.
            guid = new System.Guid(new byte[16] {
            116, 
            142, 
            193, 
            245, 
            239, 
            149, 
            40, 
            67, 
            189, 
            80, 
            183, 
            119, 
            157, 
            195, 
            26, 
            13});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out tmp);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.UCOMIConnectionPoint)(tmp));
            // New list for the new connection; the count starts at zero.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        ///Adds the IKDListenEvents_OnVUMeterEventHandler delegate to the list of subscribers.
        ///</summary>
        public void add_OnVUMeter(IKDListenEvents_OnVUMeterEventHandler h)
        {
            // Adds a listen VU meter subscriber in its own helper, opening the connection on first
            // use.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                };
                IKDListenEvents_SinkHelper helper;
                helper = new IKDListenEvents_SinkHelper();
                int cookie;
                cookie = 0;
                // If Advise throws, nothing is added to the list and the lock is still released by
                // finally.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only this delegate is set, so this helper ignores listen state and recognition
                // callbacks.
                helper.m_OnVUMeterDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Removes the IKDListenEvents_OnVUMeterEventHandler delegate from the subscribers list.
        ///</summary>
        public void remove_OnVUMeter(IKDListenEvents_OnVUMeterEventHandler h)
        {
            // Removes the first listen VU meter helper equal to h; helpers for the other two
            // listen events are skipped by the null check.
            System.Threading.Monitor.Enter(this);
            try
            {
                int size;
                size = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int index;
                index = 0;
                if ((0 < size))
                {
                    while (true)
                    {
                        IKDListenEvents_SinkHelper helper;
                        helper = ((IKDListenEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OnVUMeterDelegate != null) 
                                    && (helper.m_OnVUMeterDelegate.Equals(h) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Stops callbacks to this helper by the cookie stored for it in
                            // add_OnVUMeter.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Example: a VU meter helper and a recognition helper gives size 2, so
                            // removing the VU meter one leaves the connection open for
                            // recognition.
                            if ((size > 1))
                            {
                                break;
                            }
                            // Reached only when this was the last listen helper of any kind.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                        if ((index >= size))
                        {
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Adds the IKDListenEvents_OnListenStateEventHandler delegate to the list of subscribers.
        ///</summary>
        public void add_OnListenState(IKDListenEvents_OnListenStateEventHandler h)
        {
            // Adds a listen state subscriber; the shared connection is created if none exists.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                };
                IKDListenEvents_SinkHelper helper;
                helper = new IKDListenEvents_SinkHelper();
                int cookie;
                cookie = 0;
                // Each call advises another sink on the shared connection point.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The handler will receive the state and its integer parameter for each listen
                // state callback.
                helper.m_OnListenStateDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Removes the IKDListenEvents_OnListenStateEventHandler delegate from the subscribers list.
        ///</summary>
        public void remove_OnListenState(IKDListenEvents_OnListenStateEventHandler h)
        {
            // Removes the earliest listen state subscription equal to h, if there is one.
            System.Threading.Monitor.Enter(this);
            try
            {
                int size;
                size = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int index;
                index = 0;
                if ((0 < size))
                {
                    while (true)
                    {
                        IKDListenEvents_SinkHelper helper;
                        helper = ((IKDListenEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // The helper's own field is tested first; null means it was made for
                        // another listen event.
                        if (((helper.m_OnListenStateDelegate != null) 
                                    && (helper.m_OnListenStateDelegate.Equals(h) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // The helper is already out of the list before the COM source is told
                            // to drop it.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((size > 1))
                            {
                                break;
                            }
                            // Closing happens only when the single remaining helper has just been
                            // removed.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                        if ((index >= size))
                        {
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Adds the IKDListenEvents_OnRecognitionEventHandler delegate to the list of subscribers.
        ///</summary>
        public void add_OnRecognition(IKDListenEvents_OnRecognitionEventHandler h)
        {
            // Adds a recognition subscriber; recognized text will reach h through a new helper.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                };
                IKDListenEvents_SinkHelper helper;
                helper = new IKDListenEvents_SinkHelper();
                int cookie;
                cookie = 0;
                // Advise returns the cookie that remove_OnRecognition later passes to Unadvise.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only the recognition delegate is set on this helper.
                helper.m_OnRecognitionDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Removes the IKDListenEvents_OnRecognitionEventHandler delegate from the subscribers list.
        ///</summary>
        public void remove_OnRecognition(IKDListenEvents_OnRecognitionEventHandler h)
        {
            // Removes the first recognition helper equal to h and closes the connection if it was
            // the last helper.
            System.Threading.Monitor.Enter(this);
            try
            {
                int size;
                size = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int index;
                index = 0;
                if ((0 < size))
                {
                    while (true)
                    {
                        IKDListenEvents_SinkHelper helper;
                        helper = ((IKDListenEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Equality follows delegate rules, so a delegate recreated from the same
                        // method and target still matches.
                        if (((helper.m_OnRecognitionDelegate != null) 
                                    && (helper.m_OnRecognitionDelegate.Equals(h) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Another listen subscriber of any event keeps the connection alive.
                            if ((size > 1))
                            {
                                break;
                            }
                            // Last listen helper removed: release the wrapper so the next add_
                            // reconnects through Init.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                        if ((index >= size))
                        {
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///The class constructor.
        ///</summary>
        public IKDListenEvents_EventProvider(Object container)
        {
            // Stores the listen container; the cast throws if the object does not implement the
            // connection-point container interface.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        
        public void Dispose()
        {
            // Runs the Finalize override through reflection, since C# cannot call it directly,
            // then suppresses the collector's call.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    ///The IKDFaxEvents_SinkHelper class is for internal use only.
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class IKDFaxEvents_SinkHelper : IKDFaxEvents
    {
        
        /// <summary>
        /// Cookie from Advise, used by the fax provider's remove_ methods.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// A fax helper carries either this delegate or the fax state delegate, never both,
        /// depending on which add_ created it.
        /// </summary>
        public IKDFaxEvents_OnPageProgressEventHandler m_OnPageProgressDelegate;
        
        public IKDFaxEvents_OnFaxStateEventHandler m_OnFaxStateDelegate;
        
        /// <summary>
        ///The IKDFaxEvents_OnPageProgress event.  The clients can use the method
        ///assigned to m_OnPageProgressDelegate instead of this method.
        ///</summary>
        public void OnPageProgress(DorroNo.TxFaxOperation operation, int param1, int param2, int param3)
        {
            // Operation and the three integers go to the handler unchanged; nothing here reads
            // them.
            if ((this.m_OnPageProgressDelegate != null))
            {
                this.m_OnPageProgressDelegate(operation, param1, param2, param3);
                return;
            }
        }
        
        /// <summary>
        ///The IKDFaxEvents_OnFaxState event.  The clients can use the method
        ///assigned to m_OnFaxStateDelegate instead of this method.
        ///</summary>
        public void OnFaxState(DorroNo.TxFaxState state, int param, string text)
        {
            // Passes state, parameter and text together; a null text is passed as is.
            if ((this.m_OnFaxStateDelegate != null))
            {
                this.m_OnFaxStateDelegate(state, param, text);
                return;
            }
        }
        
        /// <summary>
        ///The class constructor.
        ///</summary>
        internal IKDFaxEvents_SinkHelper()
        {
            // Starts unadvised with both fax delegates null.
            this.m_dwCookie = 0;
            this.m_OnPageProgressDelegate = null;
            this.m_OnFaxStateDelegate = null;
        }
    }
    
    /// <summary>
    ///IKDFaxEvents_EventProvider class is responsible for converting COM connection point
    ///callbacks into standard .NET events.
    ///</summary>
    internal sealed partial class IKDFaxEvents_EventProvider : IKDFaxEvents_Event, IDisposable
    {
        
        /// <summary>
        /// Shared by both fax events; null before first use and after the last removal.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds page-progress and fax-state helpers together in subscription order.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        ///Initializes connection point.
        ///</summary>
        private void Init()
        {
            // Looks up the fax event connection point and starts a new list; caller holds the
            // lock.
            System.Runtime.InteropServices.UCOMIConnectionPoint tmp;
            tmp = null;
            System.Guid guid;
            // Interface identifier of the fax event interface for FindConnectionPoint.
            guid = new System.Guid(new byte[16] {
            27, 
            67, 
            222, 
            36, 
            146, 
            214, 
            164, 
            64, 
            132, 
            1, 
            24, 
            188, 
            166, 
            233, 
            68, 
            146});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out tmp);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.UCOMIConnectionPoint)(tmp));
            // New empty list for the new connection.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        ///Adds the IKDFaxEvents_OnPageProgressEventHandler delegate to the list of subscribers.
        ///</summary>
        public void add_OnPageProgress(IKDFaxEvents_OnPageProgressEventHandler h)
        {
            // Adds a page-progress subscriber, opening the shared fax connection on first use.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                };
                IKDFaxEvents_SinkHelper helper;
                helper = new IKDFaxEvents_SinkHelper();
                int cookie;
                cookie = 0;
                // A failing Advise leaves the list unchanged; the exception reaches the caller
                // after the lock is released.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only this delegate is set, so fax state callbacks do nothing for this helper.
                helper.m_OnPageProgressDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Removes the IKDFaxEvents_OnPageProgressEventHandler delegate from the subscribers list.
        ///</summary>
        public void remove_OnPageProgress(IKDFaxEvents_OnPageProgressEventHandler h)
        {
            // Removes the first page-progress helper equal to h; fax-state helpers are skipped.
            System.Threading.Monitor.Enter(this);
            try
            {
                int size;
                size = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int index;
                index = 0;
                if ((0 < size))
                {
                    while (true)
                    {
                        IKDFaxEvents_SinkHelper helper;
                        helper = ((IKDFaxEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OnPageProgressDelegate != null) 
                                    && (helper.m_OnPageProgressDelegate.Equals(h) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Stops callbacks to this helper using its stored cookie.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // If a fax-state or other page-progress helper remains, the connection
                            // stays open.
                            if ((size > 1))
                            {
                                break;
                            }
                            // The last fax helper is gone; release the connection point and reset
                            // both fields.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                        if ((index >= size))
                        {
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Adds the IKDFaxEvents_OnFaxStateEventHandler delegate to the list of subscribers.
        ///</summary>
        public void add_OnFaxState(IKDFaxEvents_OnFaxStateEventHandler h)
        {
            // Adds a fax state subscriber in its own helper on the shared connection.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                };
                IKDFaxEvents_SinkHelper helper;
                helper = new IKDFaxEvents_SinkHelper();
                int cookie;
                cookie = 0;
                // Each added handler costs one more advised sink on the COM source.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // This helper forwards only fax state callbacks.
                helper.m_OnFaxStateDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Removes the IKDFaxEvents_OnFaxStateEventHandler delegate from the subscribers list.
        ///</summary>
        public void remove_OnFaxState(IKDFaxEvents_OnFaxStateEventHandler h)
        {
            // Removes the earliest fax-state helper equal to h; duplicates added later remain.
            System.Threading.Monitor.Enter(this);
            try
            {
                int size;
                size = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                int index;
                index = 0;
                if ((0 < size))
                {
                    while (true)
                    {
                        IKDFaxEvents_SinkHelper helper;
                        helper = ((IKDFaxEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // A null field marks a page-progress helper, which is never matched here.
                        if (((helper.m_OnFaxStateDelegate != null) 
                                    && (helper.m_OnFaxStateDelegate.Equals(h) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Size counts the list before removal, so 1 means the list is now
                            // empty.
                            if ((size > 1))
                            {
                                break;
                            }
                            // Full teardown; the next add_ on this provider calls Init again.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                        if ((index >= size))
                        {
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///The class constructor.
        ///</summary>
        public IKDFaxEvents_EventProvider(Object container)
        {
            // Stores the fax container without making any COM call.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        
        public void Dispose()
        {
            // Invokes this instance's Finalize override through reflection and then suppresses the
            // collector's call.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    ///The IKDSerialPortEvents_SinkHelper class is for internal use only.
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class IKDSerialPortEvents_SinkHelper : IKDSerialPortEvents
    {
        
        /// <summary>
        /// Cookie for Unadvise; zero until the helper is advised.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Like the other sinks, each of these four delegates is forwarded only by its own callback
        /// and only when it is not null.
        /// </summary>
        public IKDSerialPortEvents_OnReceiveDataMemEventHandler m_OnReceiveDataMemDelegate;
        
        public IKDSerialPortEvents_OnPortStateEventHandler m_OnPortStateDelegate;
        
        public IKDSerialPortEvents_OnReceiveDataEventHandler m_OnReceiveDataDelegate;
        
        public IKDSerialPortEvents_OnTimerEventHandler m_OnTimerDelegate;
        
        /// <summary>
        ///The IKDSerialPortEvents_OnReceiveDataMem event.  The clients can use the method
        ///assigned to m_OnReceiveDataMemDelegate instead of this method.
        ///</summary>
        public void OnReceiveDataMem(int param1, int param2)
        {
            // Both integers pass through unchanged; the code does not read them.
            if ((this.m_OnReceiveDataMemDelegate != null))
            {
                this.m_OnReceiveDataMemDelegate(param1, param2);
                return;
            }
        }
        
        /// <summary>
        ///The IKDSerialPortEvents_OnPortState event.  The clients can use the method
        ///assigned to m_OnPortStateDelegate instead of this method.
        ///</summary>
        public void OnPortState(DorroNo.TxPortState state, int param)
        {
            // Forwards the port state and its parameter when a handler is attached.
            if ((this.m_OnPortStateDelegate != null))
            {
                this.m_OnPortStateDelegate(state, param);
                return;
            }
        }
        
        /// <summary>
        ///The IKDSerialPortEvents_OnReceiveData event.  The clients can use the method
        ///assigned to m_OnReceiveDataDelegate instead of this method.
        ///</summary>
        public void OnReceiveData(object data, int count, ref int param)
        {
            // The handler receives param by reference, so any value it writes goes back to the COM
            // caller; with no handler, param comes back unchanged.
            if ((this.m_OnReceiveDataDelegate != null))
            {
                this.m_OnReceiveDataDelegate(data, count, ref param);
                return;
            }
        }
        
        /// <summary>
        ///The IKDSerialPortEvents_OnTimer event.  The clients can use the method
        ///assigned to m_OnTimerDelegate instead of this method.
        ///</summary>
        public void OnTimer()
        {
            // A plain notification with no arguments, forwarded only when a handler is set.
            if ((this.m_OnTimerDelegate != null))
            {
                this.m_OnTimerDelegate();
                return;
            }
        }
        
        /// <summary>
        ///The class constructor.
        ///</summary>
        internal IKDSerialPortEvents_SinkHelper()
        {
            // Starts with cookie zero and all four delegates null; whoever advises this helper
            // must set the cookie and the delegate it needs.
            this.m_dwCookie = 0;
            this.m_OnReceiveDataMemDelegate = null;
            this.m_OnPortStateDelegate = null;
            this.m_OnReceiveDataDelegate = null;
            this.m_OnTimerDelegate = null;
        }
    }
}
