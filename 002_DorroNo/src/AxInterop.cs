/*
 * Forwards events from a COM phone component to .NET delegates through the standard COM
 * connection-point protocol. Each handler added through the provider gets its own sink object,
 * which is advised on the connection point. The COM source then calls every advised sink, and each
 * sink forwards only to the one delegate it holds. The provider finds the connection point lazily
 * on the first add, keeps the sinks and their cookies in a list, and on removal unadvises the
 * matching sink, releasing the connection point when the last sink goes. Every add and remove
 * locks the provider instance, so changes to the list and the connection point never interleave.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroNo
{
    /// <summary>
    /// Sink handed to the COM connection point as the IKDPhoneEvents callback object. With
    /// ClassInterfaceType.None, COM sees it only through the interfaces it implements. The provider
    /// creates one sink per subscribed handler, so many sinks can be advised at once, each carrying
    /// a single delegate.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IKDPhoneEvents_SinkHelper : IKDPhoneEvents
    {
        /// <summary>
        /// Each provider add method sets exactly one of these fourteen delegate fields on a fresh
        /// sink and leaves the others null. The COM source calls every event method on every sink,
        /// but only the method whose delegate is set does anything.
        /// </summary>
        public IKDPhoneEvents_OnExtPhoneChangedEventHandler m_OnExtPhoneChangedDelegate;

        public IKDPhoneEvents_OnToneDetectedEventHandler m_OnToneDetectedDelegate;

        public IKDPhoneEvents_OnCallInfoEventHandler m_OnCallInfoDelegate;

        public IKDPhoneEvents_OnCallStateEventHandler m_OnCallStateDelegate;

        public IKDPhoneEvents_OnCalledIDEventHandler m_OnCalledIDDelegate;

        public IKDPhoneEvents_OnConsultCallStateEventHandler m_OnConsultCallStateDelegate;

        public IKDPhoneEvents_OnExtDevHandSetChangedEventHandler m_OnExtDevHandSetChangedDelegate;

        public IKDPhoneEvents_OnExtDevAuxChangedEventHandler m_OnExtDevAuxChangedDelegate;

        public IKDPhoneEvents_OnHookStateEventHandler m_OnHookStateDelegate;

        public IKDPhoneEvents_OnCallerIDEventHandler m_OnCallerIDDelegate;

        public IKDPhoneEvents_OnFaxToneDetectedEventHandler m_OnFaxToneDetectedDelegate;

        public IKDPhoneEvents_OnDigitDetectedEventHandler m_OnDigitDetectedDelegate;

        public IKDPhoneEvents_OnBeforeDisconnectEventHandler m_OnBeforeDisconnectDelegate;

        public IKDPhoneEvents_OnLineStateEventHandler m_OnLineStateDelegate;

        /// <summary>
        /// Cookie returned by Advise for this sink. Unadvise needs it to detach this sink and no
        /// other, so it must stay unchanged while the sink is in the provider's list.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Copies the field into a local before the null test, so a change to the field between the
        /// test and the call cannot make it invoke null. If the delegate is null, the event is
        /// silently dropped.
        /// </summary>
        public void OnExtPhoneChanged(TxExtPhoneState a)
        {
            // This read happens once, so the check and the call both use the same delegate even if
            // another thread reassigns the public field meanwhile.
            IKDPhoneEvents_OnExtPhoneChangedEventHandler dlg = m_OnExtPhoneChangedDelegate;

            if (dlg != null)
            {
                dlg(a);
            }
        }

        /// <summary>
        /// Both integers pass to the handler exactly as the COM source sent them. The sink neither
        /// validates nor converts them.
        /// </summary>
        public void OnToneDetected(int a, int b)
        {
            IKDPhoneEvents_OnToneDetectedEventHandler dlg = m_OnToneDetectedDelegate;

            if (dlg != null)
            {
                // The handler runs on whatever thread the COM source calls from. Any exception it
                // throws propagates back into that COM call.
                dlg(a, b);
            }
        }

        /// <summary>
        /// The enum, string and two integers are forwarded unchanged. The string arrives already
        /// marshalled from COM by the interop layer.
        /// </summary>
        public void OnCallInfo(TxTypeOfInfo a, string b, int c, int d)
        {
            IKDPhoneEvents_OnCallInfoEventHandler dlg = m_OnCallInfoDelegate;

            if (dlg != null)
            {
                dlg(a, b, c, d);
            }
        }

        /// <summary>
        /// Same forwarding pattern as the other event methods. A sink registered for a different
        /// event keeps this field null and returns at once.
        /// </summary>
        public void OnCallState(TxCallState a, int b, int c, int d)
        {
            IKDPhoneEvents_OnCallStateEventHandler dlg = m_OnCallStateDelegate;

            if (dlg != null)
            {
                dlg(a, b, c, d);
            }
        }

        /// <summary>
        /// Forwards the integer, the two strings and the trailing integer in the same order as
        /// received. Nothing is reordered or inspected.
        /// </summary>
        public void OnCalledID(int a, string b, string c, int d)
        {
            IKDPhoneEvents_OnCalledIDEventHandler dlg = m_OnCalledIDDelegate;

            if (dlg != null)
            {
                dlg(a, b, c, d);
            }
        }

        /// <summary>
        /// Forwards the consult-call state and its three integer arguments unchanged to the handler
        /// registered through add_OnConsultCallState.
        /// </summary>
        public void OnConsultCallState(TxConsultCallState a, int b, int c, int d)
        {
            IKDPhoneEvents_OnConsultCallStateEventHandler dlg = m_OnConsultCallStateDelegate;

            if (dlg != null)
            {
                dlg(a, b, c, d);
            }
        }

        /// <summary>
        /// Parameterless event: only the notification itself is forwarded, so the handler must
        /// query any state it needs elsewhere.
        /// </summary>
        public void OnExtDevHandSetChanged()
        {
            IKDPhoneEvents_OnExtDevHandSetChangedEventHandler dlg = m_OnExtDevHandSetChangedDelegate;

            if (dlg != null)
            {
                dlg();
            }
        }

        /// <summary>
        /// Also parameterless. The handler fires only on the sink created by
        /// add_OnExtDevAuxChanged.
        /// </summary>
        public void OnExtDevAuxChanged()
        {
            IKDPhoneEvents_OnExtDevAuxChangedEventHandler dlg = m_OnExtDevAuxChangedDelegate;

            if (dlg != null)
            {
                dlg();
            }
        }

        /// <summary>
        /// Passes the boolean through unchanged. A sink without this delegate ignores the call.
        /// </summary>
        public void OnHookState(bool a)
        {
            IKDPhoneEvents_OnHookStateEventHandler dlg = m_OnHookStateDelegate;

            if (dlg != null)
            {
                dlg(a);
            }
        }

        /// <summary>
        /// Same shape as OnCalledID, an integer, two strings and an integer, forwarded in order to
        /// the handler set by add_OnCallerID.
        /// </summary>
        public void OnCallerID(int a, string b, string c, int d)
        {
            IKDPhoneEvents_OnCallerIDEventHandler dlg = m_OnCallerIDDelegate;

            if (dlg != null)
            {
                dlg(a, b, c, d);
            }
        }

        /// <summary>
        /// Forwards the single integer unchanged. Nothing happens when no handler was attached to
        /// this sink.
        /// </summary>
        public void OnFaxToneDetected(int a)
        {
            IKDPhoneEvents_OnFaxToneDetectedEventHandler dlg = m_OnFaxToneDetectedDelegate;

            if (dlg != null)
            {
                dlg(a);
            }
        }

        /// <summary>
        /// The digit text and integer go straight to the handler. The sink neither splits nor
        /// checks the string.
        /// </summary>
        public void OnDigitDetected(string a, int b)
        {
            IKDPhoneEvents_OnDigitDetectedEventHandler dlg = m_OnDigitDetectedDelegate;

            if (dlg != null)
            {
                dlg(a, b);
            }
        }

        /// <summary>
        /// Forwards the integer to the handler registered through add_OnBeforeDisconnect. It
        /// returns nothing back to the COM caller.
        /// </summary>
        public void OnBeforeDisconnect(int a)
        {
            IKDPhoneEvents_OnBeforeDisconnectEventHandler dlg = m_OnBeforeDisconnectDelegate;

            if (dlg != null)
            {
                dlg(a);
            }
        }

        /// <summary>
        /// Forwards the line-state enum and its integer argument unchanged.
        /// </summary>
        public void OnLineState(TxLineState a, int b)
        {
            IKDPhoneEvents_OnLineStateEventHandler dlg = m_OnLineStateDelegate;

            if (dlg != null)
            {
                dlg(a, b);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly, such as the provider, can create sinks. The
        /// cookie is 0 until the provider stores the value Advise returns. The explicit nulls match
        /// the field defaults and leave every event method inert until one delegate is assigned.
        /// </summary>
        internal IKDPhoneEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnExtPhoneChangedDelegate = null;
            m_OnToneDetectedDelegate = null;
            m_OnCallInfoDelegate = null;
            m_OnCallStateDelegate = null;
            m_OnCalledIDDelegate = null;
            m_OnConsultCallStateDelegate = null;
            m_OnExtDevHandSetChangedDelegate = null;
            m_OnExtDevAuxChangedDelegate = null;
            m_OnHookStateDelegate = null;
            m_OnCallerIDDelegate = null;
            m_OnFaxToneDetectedDelegate = null;
            m_OnDigitDetectedDelegate = null;
            m_OnBeforeDisconnectDelegate = null;
            m_OnLineStateDelegate = null;
        }
    }

    sealed internal partial class IKDPhoneEvents_EventProvider : IKDPhoneEvents_Event, IDisposable
    {
        /// <summary>
        /// Subscribing: under the lock, Init runs on first use, then a new sink is advised and its
        /// cookie stored. The handler is attached and the sink appended to the list. Adding the
        /// same handler twice creates two sinks, so it is called twice per event and needs two
        /// removes.
        /// </summary>
        public void add_OnExtPhoneChanged(IKDPhoneEvents_OnExtPhoneChangedEventHandler d)
        {
            // Locks the provider instance itself. Every add and remove takes this same lock, so
            // list edits and connection-point setup or release never overlap.
            System.Threading.Monitor.Enter(this);

            try
            {
                // A null connection point means either the first subscription or that the last
                // remove released it. Init then also creates a fresh empty list.
                if (null == m_ConnectionPoint)
                {
                    Init();
                }

                IKDPhoneEvents_SinkHelper eventSink = new IKDPhoneEvents_SinkHelper();
                int cookie = 0;
                // Advise registers the sink with the COM source and returns the cookie. If it
                // throws, the sink is never added to the list, and the finally block still
                // releases the lock.
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // The delegate is assigned after Advise. An event raised in between reaches the
                // sink while the field is still null and is skipped by its null check.
                eventSink.m_OnExtPhoneChangedDelegate = d;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                // Runs on both normal exit and exceptions from Init or Advise, so the lock is
                // never left held.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribing: scans the list for the first sink whose delegate for this event equals d,
        /// unadvises it and stops. A handler that was never added, or a null list, makes this a
        /// no-op.
        /// </summary>
        public void remove_OnExtPhoneChanged(IKDPhoneEvents_OnExtPhoneChangedEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                // The list is null before the first add and after the last remove. Treating that
                // as size 0 skips the loop instead of throwing.
                int iSize = null == m_aEventSinkHelpers ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < iSize; i++)
                {
                    IKDPhoneEvents_SinkHelper helper = (IKDPhoneEvents_SinkHelper)m_aEventSinkHelpers[i];

                    // Delegate equality compares the target and method, so a new delegate built
                    // from the same method and object matches the stored one. The null test skips
                    // sinks that serve other events.
                    if (null != helper.m_OnExtPhoneChangedDelegate && helper.m_OnExtPhoneChangedDelegate.Equals(d))
                    {
                        // Removes the entry before unadvising and then breaks at once. The
                        // remaining indices shift down and iSize is now stale, so continuing the
                        // loop could index past the end.
                        m_aEventSinkHelpers.RemoveAt(i);
                        // Detaches only this sink from the COM source, using its own cookie. Other
                        // sinks, including ones for other events, stay advised.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                        // iSize is the count before removal. With two sinks, iSize is 2, 2-1 is 1,
                        // and the connection point is kept. With one sink, 1-1 is 0, and the
                        // branch releases everything.
                        if (0 == iSize - 1)
                        {
                            // Releases the runtime callable wrapper of the connection point. After
                            // this the field must not be used, which is why it is set to null
                            // next.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            // Nulling both fields returns the provider to its initial state. The
                            // next add calls Init again and starts a new list.
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same subscribe sequence as add_OnExtPhoneChanged, storing the handler in the
        /// tone-detected field. Any add method can trigger Init, whichever event is subscribed
        /// first.
        /// </summary>
        public void add_OnToneDetected(IKDPhoneEvents_OnToneDetectedEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }

                IKDPhoneEvents_SinkHelper eventSink = new IKDPhoneEvents_SinkHelper();
                int cookie = 0;
                // Every event type shares this one connection point. Each advised sink receives
                // all events and filters by which delegate it holds.
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnToneDetectedDelegate = d;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Finds and unadvises the first sink holding an equal tone-detected delegate. Sinks for
        /// other events are passed over because their field here is null.
        /// </summary>
        public void remove_OnToneDetected(IKDPhoneEvents_OnToneDetectedEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                int iSize = null == m_aEventSinkHelpers ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < iSize; i++)
                {
                    IKDPhoneEvents_SinkHelper helper = (IKDPhoneEvents_SinkHelper)m_aEventSinkHelpers[i];

                    if (null != helper.m_OnToneDetectedDelegate && helper.m_OnToneDetectedDelegate.Equals(d))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                        // The release counts all sinks, not just tone sinks. With one tone sink
                        // and one call-state sink, removing the tone handler leaves iSize-1 at 1,
                        // so the connection point stays.
                        if (0 == iSize - 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a call-info handler through a new sink. Because the list is per provider,
        /// subscribing several event types just grows the same list.
        /// </summary>
        public void add_OnCallInfo(IKDPhoneEvents_OnCallInfoEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }

                // A fresh sink per subscription means unsubscribing one handler never affects
                // another handler's sink or cookie.
                IKDPhoneEvents_SinkHelper eventSink = new IKDPhoneEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnCallInfoDelegate = d;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes only one matching call-info sink per call. Duplicate subscriptions of the same
        /// handler remain until they are removed one by one.
        /// </summary>
        public void remove_OnCallInfo(IKDPhoneEvents_OnCallInfoEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                int iSize = null == m_aEventSinkHelpers ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < iSize; i++)
                {
                    IKDPhoneEvents_SinkHelper helper = (IKDPhoneEvents_SinkHelper)m_aEventSinkHelpers[i];

                    if (null != helper.m_OnCallInfoDelegate && helper.m_OnCallInfoDelegate.Equals(d))
                    {
                        // RemoveAt on an ArrayList shifts later entries down by one. The immediate
                        // break after this step avoids revisiting or skipping entries.
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                        if (0 == iSize - 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribe path for call-state handlers: lazy Init, advise, store the cookie, attach the
        /// delegate, then append to the list.
        /// </summary>
        public void add_OnCallState(IKDPhoneEvents_OnCallStateEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }

                IKDPhoneEvents_SinkHelper eventSink = new IKDPhoneEvents_SinkHelper();
                int cookie = 0;
                // The cookie is written into the sink right after Advise so that
                // remove_OnCallState can later pass it to Unadvise.
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnCallStateDelegate = d;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes a call-state handler. Passing null matches nothing, because the sink-side
        /// null test fails first.
        /// </summary>
        public void remove_OnCallState(IKDPhoneEvents_OnCallStateEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                int iSize = null == m_aEventSinkHelpers ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < iSize; i++)
                {
                    IKDPhoneEvents_SinkHelper helper = (IKDPhoneEvents_SinkHelper)m_aEventSinkHelpers[i];

                    if (null != helper.m_OnCallStateDelegate && helper.m_OnCallStateDelegate.Equals(d))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                        // Releases the connection point only when this was the only sink left.
                        // Otherwise the shared connection point stays live for the other sinks.
                        if (0 == iSize - 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribe path for called-ID handlers. It takes the same lock as every other add and
        /// remove.
        /// </summary>
        public void add_OnCalledID(IKDPhoneEvents_OnCalledIDEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }

                IKDPhoneEvents_SinkHelper eventSink = new IKDPhoneEvents_SinkHelper();
                int cookie = 0;
                // If Init had just run, this is the first Advise on the new connection point.
                // Otherwise it adds one more sink to those already advised.
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnCalledIDDelegate = d;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removal for called-ID handlers follows the same scan, unadvise and conditional-release
        /// steps as the other remove methods.
        /// </summary>
        public void remove_OnCalledID(IKDPhoneEvents_OnCalledIDEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                int iSize = null == m_aEventSinkHelpers ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < iSize; i++)
                {
                    IKDPhoneEvents_SinkHelper helper = (IKDPhoneEvents_SinkHelper)m_aEventSinkHelpers[i];

                    if (null != helper.m_OnCalledIDDelegate && helper.m_OnCalledIDDelegate.Equals(d))
                    {
                        // The list entry is dropped before Unadvise. If Unadvise throws, the sink
                        // is already out of the list, and the finally block still releases the
                        // lock.
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                        if (0 == iSize - 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribe path for consult-call-state handlers, with one sink per handler.
        /// </summary>
        public void add_OnConsultCallState(IKDPhoneEvents_OnConsultCallStateEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }

                IKDPhoneEvents_SinkHelper eventSink = new IKDPhoneEvents_SinkHelper();
                int cookie = 0;
                // The sink is passed to COM as an object. The COM side calls back through the
                // IKDPhoneEvents interface the sink implements.
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnConsultCallStateDelegate = d;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink whose consult-call-state delegate equals d, then stops scanning.
        /// </summary>
        public void remove_OnConsultCallState(IKDPhoneEvents_OnConsultCallStateEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                int iSize = null == m_aEventSinkHelpers ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < iSize; i++)
                {
                    IKDPhoneEvents_SinkHelper helper = (IKDPhoneEvents_SinkHelper)m_aEventSinkHelpers[i];

                    if (null != helper.m_OnConsultCallStateDelegate && helper.m_OnConsultCallStateDelegate.Equals(d))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                        // For example, with three sinks advised, iSize is 3 and 3-1 is 2, so only
                        // this sink is unadvised and the connection point stays.
                        if (0 == iSize - 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribe path for handset-change handlers. The handler takes no arguments, matching the
        /// sink's parameterless event method.
        /// </summary>
        public void add_OnExtDevHandSetChanged(IKDPhoneEvents_OnExtDevHandSetChangedEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }

                IKDPhoneEvents_SinkHelper eventSink = new IKDPhoneEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // Only this field is set on the new sink. Its other thirteen delegate fields
                // remain null from the constructor.
                eventSink.m_OnExtDevHandSetChangedDelegate = d;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes a handset-change handler by delegate equality, removing at most one sink.
        /// </summary>
        public void remove_OnExtDevHandSetChanged(IKDPhoneEvents_OnExtDevHandSetChangedEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                int iSize = null == m_aEventSinkHelpers ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < iSize; i++)
                {
                    IKDPhoneEvents_SinkHelper helper = (IKDPhoneEvents_SinkHelper)m_aEventSinkHelpers[i];

                    if (null != helper.m_OnExtDevHandSetChangedDelegate && helper.m_OnExtDevHandSetChangedDelegate.Equals(d))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                        if (0 == iSize - 1)
                        {
                            // Reached only when the removed sink was the last in the list. This is
                            // the one place besides Dispose's finalization path where the
                            // connection point is let go.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribe path for auxiliary-device-change handlers, also parameterless.
        /// </summary>
        public void add_OnExtDevAuxChanged(IKDPhoneEvents_OnExtDevAuxChangedEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }

                IKDPhoneEvents_SinkHelper eventSink = new IKDPhoneEvents_SinkHelper();
                int cookie = 0;
                // Advise is called while the provider lock is held, so it must not call back into
                // add or remove on another thread that waits for this lock.
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnExtDevAuxChangedDelegate = d;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes an auxiliary-device-change handler. A handler that was never added leaves
        /// the list and connection point untouched.
        /// </summary>
        public void remove_OnExtDevAuxChanged(IKDPhoneEvents_OnExtDevAuxChangedEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                int iSize = null == m_aEventSinkHelpers ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < iSize; i++)
                {
                    IKDPhoneEvents_SinkHelper helper = (IKDPhoneEvents_SinkHelper)m_aEventSinkHelpers[i];

                    if (null != helper.m_OnExtDevAuxChangedDelegate && helper.m_OnExtDevAuxChangedDelegate.Equals(d))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                        // The comparison uses the size captured before RemoveAt, so it means the
                        // list is now empty.
                        if (0 == iSize - 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribe path for hook-state handlers.
        /// </summary>
        public void add_OnHookState(IKDPhoneEvents_OnHookStateEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }

                IKDPhoneEvents_SinkHelper eventSink = new IKDPhoneEvents_SinkHelper();
                int cookie = 0;
                // The out cookie starts at 0 and is overwritten by Advise. The value is opaque and
                // only meaningful to this connection point.
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnHookStateDelegate = d;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes a hook-state handler by finding its sink, removing it and unadvising it
        /// with the sink's cookie.
        /// </summary>
        public void remove_OnHookState(IKDPhoneEvents_OnHookStateEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                int iSize = null == m_aEventSinkHelpers ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < iSize; i++)
                {
                    IKDPhoneEvents_SinkHelper helper = (IKDPhoneEvents_SinkHelper)m_aEventSinkHelpers[i];

                    if (null != helper.m_OnHookStateDelegate && helper.m_OnHookStateDelegate.Equals(d))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                        if (0 == iSize - 1)
                        {
                            // After release, any further remove finds a null list and returns at
                            // once, until a new add re-runs Init.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribe path for caller-ID handlers.
        /// </summary>
        public void add_OnCallerID(IKDPhoneEvents_OnCallerIDEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }

                IKDPhoneEvents_SinkHelper eventSink = new IKDPhoneEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // The caller-ID delegate is set after the cookie. Both are in place before the
                // sink enters the list, so remove always sees a complete sink.
                eventSink.m_OnCallerIDDelegate = d;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes a caller-ID handler. Only sinks whose caller-ID field is non-null can
        /// match.
        /// </summary>
        public void remove_OnCallerID(IKDPhoneEvents_OnCallerIDEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                int iSize = null == m_aEventSinkHelpers ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < iSize; i++)
                {
                    IKDPhoneEvents_SinkHelper helper = (IKDPhoneEvents_SinkHelper)m_aEventSinkHelpers[i];

                    if (null != helper.m_OnCallerIDDelegate && helper.m_OnCallerIDDelegate.Equals(d))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                        // Full teardown happens here only when the list held exactly one sink
                        // before this removal.
                        if (0 == iSize - 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribe path for fax-tone handlers.
        /// </summary>
        public void add_OnFaxToneDetected(IKDPhoneEvents_OnFaxToneDetectedEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }

                IKDPhoneEvents_SinkHelper eventSink = new IKDPhoneEvents_SinkHelper();
                int cookie = 0;
                // Each Advise adds one more callback target at the COM source. Ten subscriptions
                // mean each raised event crosses into ten sinks.
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnFaxToneDetectedDelegate = d;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes a fax-tone handler by removing and unadvising its first matching sink.
        /// </summary>
        public void remove_OnFaxToneDetected(IKDPhoneEvents_OnFaxToneDetectedEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                int iSize = null == m_aEventSinkHelpers ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < iSize; i++)
                {
                    IKDPhoneEvents_SinkHelper helper = (IKDPhoneEvents_SinkHelper)m_aEventSinkHelpers[i];

                    if (null != helper.m_OnFaxToneDetectedDelegate && helper.m_OnFaxToneDetectedDelegate.Equals(d))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                        if (0 == iSize - 1)
                        {
                            // Releases the wrapper and then clears both fields, so no stale
                            // connection point is used after teardown.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribe path for digit-detected handlers.
        /// </summary>
        public void add_OnDigitDetected(IKDPhoneEvents_OnDigitDetectedEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }

                IKDPhoneEvents_SinkHelper eventSink = new IKDPhoneEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // The handler receives the digit string and integer exactly as OnDigitDetected
                // gets them from COM.
                eventSink.m_OnDigitDetectedDelegate = d;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes a digit-detected handler. A second identical subscription stays until
        /// another remove call.
        /// </summary>
        public void remove_OnDigitDetected(IKDPhoneEvents_OnDigitDetectedEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                int iSize = null == m_aEventSinkHelpers ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < iSize; i++)
                {
                    IKDPhoneEvents_SinkHelper helper = (IKDPhoneEvents_SinkHelper)m_aEventSinkHelpers[i];

                    if (null != helper.m_OnDigitDetectedDelegate && helper.m_OnDigitDetectedDelegate.Equals(d))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                        // As in the other remove methods, the test is against the pre-removal
                        // count held in iSize.
                        if (0 == iSize - 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribe path for before-disconnect handlers.
        /// </summary>
        public void add_OnBeforeDisconnect(IKDPhoneEvents_OnBeforeDisconnectEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }

                IKDPhoneEvents_SinkHelper eventSink = new IKDPhoneEvents_SinkHelper();
                int cookie = 0;
                // A failure here leaves the sink unlisted. If Init had just run, the connection
                // point and empty list stay in place for the next add.
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnBeforeDisconnectDelegate = d;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes a before-disconnect handler using the same scan and break pattern.
        /// </summary>
        public void remove_OnBeforeDisconnect(IKDPhoneEvents_OnBeforeDisconnectEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                int iSize = null == m_aEventSinkHelpers ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < iSize; i++)
                {
                    IKDPhoneEvents_SinkHelper helper = (IKDPhoneEvents_SinkHelper)m_aEventSinkHelpers[i];

                    if (null != helper.m_OnBeforeDisconnectDelegate && helper.m_OnBeforeDisconnectDelegate.Equals(d))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                        if (0 == iSize - 1)
                        {
                            // Last sink gone: the wrapper is released and the provider goes back
                            // to needing Init.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribe path for line-state handlers, the last of the fourteen add methods, all built
        /// on the same sequence.
        /// </summary>
        public void add_OnLineState(IKDPhoneEvents_OnLineStateEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }

                IKDPhoneEvents_SinkHelper eventSink = new IKDPhoneEvents_SinkHelper();
                int cookie = 0;
                // The stored cookie ties this sink to its registration, so remove_OnLineState can
                // detach exactly this sink.
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnLineStateDelegate = d;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes a line-state handler by delegate equality, removing at most one sink per
        /// call.
        /// </summary>
        public void remove_OnLineState(IKDPhoneEvents_OnLineStateEventHandler d)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                int iSize = null == m_aEventSinkHelpers ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < iSize; i++)
                {
                    IKDPhoneEvents_SinkHelper helper = (IKDPhoneEvents_SinkHelper)m_aEventSinkHelpers[i];

                    if (null != helper.m_OnLineStateDelegate && helper.m_OnLineStateDelegate.Equals(d))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                        if (0 == iSize - 1)
                        {
                            // When this removal empties the list, the connection point wrapper is
                            // released and both fields are cleared.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Keeps the container for later lookups. The cast throws InvalidCastException if the
        /// object does not implement UCOMIConnectionPointContainer. No connection point is sought
        /// until the first add.
        /// </summary>
        public IKDPhoneEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)container;
        }

        /// <summary>
        /// Invokes the object's Finalize method through reflection, which runs whatever Finalize
        /// override this type has. It then suppresses finalization so the runtime does not run it a
        /// second time. Dispose takes no lock.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Source of the connection point, set once by the constructor and used only by Init.
        /// </summary>
        System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One entry per subscribed handler, in subscription order. It is null before the first add
        /// and after the last remove.
        /// </summary>
        System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Shared by all sinks. Non-null exactly while the list exists, because Init sets both and
        /// the final remove clears both.
        /// </summary>
        System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface and creates an empty sink list.
        /// Callers run it under the provider lock and only when the connection point is null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.UCOMIConnectionPoint cp = null;
            // The 16-byte GUID is the interface identifier passed to FindConnectionPoint. It must
            // match the IID of the event interface the component exposes.
            Guid tmp = new Guid(new Byte[] { 0x78, 0x9a, 0xbe, 0x9e, 0x0f, 0x79, 0x3e, 0x47, 0x9d, 0x1a, 0x8a, 0x9a, 0xa4, 0x94, 0xf0, 0xf5 });
            // If the container does not support this interface, the call fails and the exception
            // reaches the calling add method, whose finally block releases the lock.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out cp);
            m_ConnectionPoint = (UCOMIConnectionPoint)cp;
            // A new list on each Init means a provider that was torn down and subscribed again
            // starts with no leftover sinks.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
    }
}
