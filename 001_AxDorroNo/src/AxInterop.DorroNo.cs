/*
 * Turns each callback of the DorroNo.IKDPhoneEvents interface into a .NET-style event raised on an
 * AxKDPhone instance. Each callback that has parameters gets a small argument class, which copies
 * those parameters into public fields, and a matching delegate type that takes a sender and that
 * argument object. AxKDPhoneEventMulticaster implements the interface. Each of its methods builds
 * the argument object and hands it to the parent's matching RaiseOnOn method, with the parent as
 * sender. The two callbacks without parameters pass a plain System.EventArgs instead of a
 * dedicated class.
 */
namespace AxDorroNo
{


    /// <summary>
    /// Argument for the OnExtPhoneChanged callback; the state value is stored exactly as the
    /// callback received it, with no mapping or checking.
    /// </summary>
    public class IKDPhoneEvents_OnExtPhoneChangedEvent
    {


        public DorroNo.TxExtPhoneState extPhoneState;

        public IKDPhoneEvents_OnExtPhoneChangedEvent(DorroNo.TxExtPhoneState extPhoneState)
        {
            this.extPhoneState = extPhoneState;
        }
    }

    public delegate void IKDPhoneEvents_OnExtPhoneChangedEventHandler(object sender, IKDPhoneEvents_OnExtPhoneChangedEvent e);

    /// <summary>
    /// Argument for OnToneDetected; refNum is passed through untouched, so its meaning comes only
    /// from the event source.
    /// </summary>
    public class IKDPhoneEvents_OnToneDetectedEvent
    {


        public int refNum;

        public int callHandle;

        public IKDPhoneEvents_OnToneDetectedEvent(int refNum, int callHandle)
        {
            this.refNum = refNum;
            this.callHandle = callHandle;
        }
    }

    public delegate void IKDPhoneEvents_OnToneDetectedEventHandler(object sender, IKDPhoneEvents_OnToneDetectedEvent e);
    /// <summary>
    /// Holds both a string and a numeric value next to the info type; nothing here decides which of
    /// the two applies, so handlers must pick by typeOfInfo.
    /// </summary>
    public class IKDPhoneEvents_OnCallInfoEvent
    {


        public DorroNo.TxTypeOfInfo typeOfInfo;

        public string strInfo;

        public int numInfo;

        public int callHandle;

        public IKDPhoneEvents_OnCallInfoEvent(DorroNo.TxTypeOfInfo typeOfInfo, string strInfo, int numInfo, int callHandle)
        {
            this.typeOfInfo = typeOfInfo;
            this.strInfo = strInfo;
            this.numInfo = numInfo;
            this.callHandle = callHandle;
        }
    }

    public delegate void IKDPhoneEvents_OnCallInfoEventHandler(object sender, IKDPhoneEvents_OnCallInfoEvent e);

    /// <summary>
    /// Argument for OnCallState; param1 and param2 are opaque integers stored as received, and
    /// their meaning depends on callState.
    /// </summary>
    public class IKDPhoneEvents_OnCallStateEvent
    {



        public DorroNo.TxCallState callState;

        public int param1;

        public int param2;

        public int callHandle;

        /// <summary>
        /// Parameter order matches the interface callback, so OnCallState can forward its arguments
        /// one for one.
        /// </summary>
        public IKDPhoneEvents_OnCallStateEvent(DorroNo.TxCallState callState, int param1, int param2, int callHandle)
        {

            this.callState = callState;
            this.param1 = param1;
            this.param2 = param2;
            this.callHandle = callHandle;
        }
    }

    public delegate void IKDPhoneEvents_OnCallStateEventHandler(object sender, IKDPhoneEvents_OnCallStateEvent e);

    /// <summary>
    /// Argument for OnCalledID; it has the same fields as the caller ID argument but is a separate
    /// type, so the two handler delegates cannot be swapped by mistake.
    /// </summary>
    public class IKDPhoneEvents_OnCalledIDEvent
    {


        /// <summary>
        /// Error code copied as given; number and name are stored even when it is nonzero, and may
        /// be null if the source passes null.
        /// </summary>
        public int error;

        public string number;

        public string name;

        public int callHandle;

        public IKDPhoneEvents_OnCalledIDEvent(int error, string number, string name, int callHandle)
        {
            this.error = error;
            this.number = number;
            this.name = name;
            this.callHandle = callHandle;
        }
    }

    public delegate void IKDPhoneEvents_OnCalledIDEventHandler(object sender, IKDPhoneEvents_OnCalledIDEvent e);
    /// <summary>
    /// Argument for OnConsultCallState, carrying two call handles so that a handler can relate the
    /// consult call to the call it was made from.
    /// </summary>
    public class IKDPhoneEvents_OnConsultCallStateEvent
    {


        public DorroNo.TxConsultCallState callState;

        public int param1;

        public int consultCallHandle;

        public int primaryCallHandle;

        /// <summary>
        /// consultCallHandle comes before primaryCallHandle; both are int, so swapping the
        /// arguments would compile and silently mix up the calls.
        /// </summary>
        public IKDPhoneEvents_OnConsultCallStateEvent(DorroNo.TxConsultCallState callState, int param1, int consultCallHandle, int primaryCallHandle)
        {
            this.callState = callState;
            this.param1 = param1;
            this.consultCallHandle = consultCallHandle;
            this.primaryCallHandle = primaryCallHandle;
        }
    }

    public delegate void IKDPhoneEvents_OnConsultCallStateEventHandler(object sender, IKDPhoneEvents_OnConsultCallStateEvent e);
}
namespace AxDorroNo
{

    /// <summary>
    /// Argument for OnHookState, wrapping the single hook flag.
    /// </summary>
    public class IKDPhoneEvents_OnHookStateEvent
    {


        public bool onHook;

        public IKDPhoneEvents_OnHookStateEvent(bool onHook)
        {
            this.onHook = onHook;
        }
    }

    public delegate void IKDPhoneEvents_OnHookStateEventHandler(object sender, IKDPhoneEvents_OnHookStateEvent e);

    /// <summary>
    /// Caller ID counterpart of the called ID argument, with the same field layout and the same
    /// pass-through of error, number and name.
    /// </summary>
    public class IKDPhoneEvents_OnCallerIDEvent
    {


        public int error;

        public string number;

        public string name;

        public int callHandle;

        public IKDPhoneEvents_OnCallerIDEvent(int error, string number, string name, int callHandle)
        {
            this.error = error;
            this.number = number;
            this.name = name;
            this.callHandle = callHandle;
        }
    }

    public delegate void IKDPhoneEvents_OnCallerIDEventHandler(object sender, IKDPhoneEvents_OnCallerIDEvent e);

    /// <summary>
    /// Fax tone detection carries only the call handle, with no tone details.
    /// </summary>
    public class IKDPhoneEvents_OnFaxToneDetectedEvent
    {


        public int callHandle;

        public IKDPhoneEvents_OnFaxToneDetectedEvent(int callHandle)
        {
            this.callHandle = callHandle;
        }
    }

    public delegate void IKDPhoneEvents_OnFaxToneDetectedEventHandler(object sender, IKDPhoneEvents_OnFaxToneDetectedEvent e);

    /// <summary>
    /// The detected digit arrives as a string rather than a char and is kept unchanged.
    /// </summary>
    public class IKDPhoneEvents_OnDigitDetectedEvent
    {

        public string digit;

        public int callHandle;

        public IKDPhoneEvents_OnDigitDetectedEvent(string digit, int callHandle)
        {
            this.digit = digit;
            this.callHandle = callHandle;
        }
    }

    public delegate void IKDPhoneEvents_OnDigitDetectedEventHandler(object sender, IKDPhoneEvents_OnDigitDetectedEvent e);

    /// <summary>
    /// Argument for OnBeforeDisconnect; only the handle of the affected call is carried.
    /// </summary>
    public class IKDPhoneEvents_OnBeforeDisconnectEvent
    {


        public int callHandle;

        public IKDPhoneEvents_OnBeforeDisconnectEvent(int callHandle)
        {
            this.callHandle = callHandle;
        }
    }

    public delegate void IKDPhoneEvents_OnBeforeDisconnectEventHandler(object sender, IKDPhoneEvents_OnBeforeDisconnectEvent e);

    /// <summary>
    /// Line state plus one opaque integer whose meaning depends on lineState.
    /// </summary>
    public class IKDPhoneEvents_OnLineStateEvent
    {


        public DorroNo.TxLineState lineState;

        public int param1;

        public IKDPhoneEvents_OnLineStateEvent(DorroNo.TxLineState lineState, int param1)
        {
            this.lineState = lineState;
            this.param1 = param1;
        }
    }

    public delegate void IKDPhoneEvents_OnLineStateEventHandler(object sender, IKDPhoneEvents_OnLineStateEvent e);
}

namespace AxDorroNo
{
    /// <summary>
    /// Implements every DorroNo.IKDPhoneEvents method by wrapping its parameters and forwarding
    /// them to the parent. The methods are virtual, so a subclass can change how a single callback
    /// is forwarded.
    /// </summary>
    public class AxKDPhoneEventMulticaster : DorroNo.IKDPhoneEvents
    {
        /// <summary>
        /// Set once in the constructor and dereferenced in every callback; a null parent makes each
        /// callback throw NullReferenceException.
        /// </summary>
        private AxKDPhone parent;

        /// <summary>
        /// Takes the parent without a null check; the failure only appears when the first callback
        /// arrives.
        /// </summary>
        public AxKDPhoneEventMulticaster(AxKDPhone parent)
        {
            this.parent = parent;
        }

        public virtual void OnExtPhoneChanged(DorroNo.TxExtPhoneState extPhoneState)
        {
            IKDPhoneEvents_OnExtPhoneChangedEvent e = new IKDPhoneEvents_OnExtPhoneChangedEvent(extPhoneState);
            // Uses the parent as sender rather than this multicaster, so handlers see the control
            // as the source of the event.
            parent.RaiseOnOnExtPhoneChanged(parent, e);
        }

        public virtual void OnToneDetected(int refNum, int callHandle)
        {
            IKDPhoneEvents_OnToneDetectedEvent e = new IKDPhoneEvents_OnToneDetectedEvent(refNum, callHandle);
            parent.RaiseOnOnToneDetected(parent, e);
        }

        public virtual void OnCallInfo(DorroNo.TxTypeOfInfo typeOfInfo, string strInfo, int numInfo, int callHandle)
        {
            IKDPhoneEvents_OnCallInfoEvent e = new IKDPhoneEvents_OnCallInfoEvent(typeOfInfo, strInfo, numInfo, callHandle);
            parent.RaiseOnOnCallInfo(parent, e);
        }

        public virtual void OnCallState(DorroNo.TxCallState callState, int param1, int param2, int callHandle)
        {

            IKDPhoneEvents_OnCallStateEvent e = new IKDPhoneEvents_OnCallStateEvent(callState, param1, param2, callHandle);
            // Forwards the state and both parameters in the same order they arrived.
            parent.RaiseOnOnCallState(parent, e);
        }

        public virtual void OnCalledID(int error, string number, string name, int callHandle)
        {
            IKDPhoneEvents_OnCalledIDEvent e = new IKDPhoneEvents_OnCalledIDEvent(error, number, name, callHandle);
            parent.RaiseOnOnCalledID(parent, e);
        }

        public virtual void OnConsultCallState(DorroNo.TxConsultCallState callState, int param1, int consultCallHandle, int primaryCallHandle)
        {
            // Keeps the interface's argument order, consult handle before primary handle, so the
            // event fields line up with the callback.
            IKDPhoneEvents_OnConsultCallStateEvent e = new IKDPhoneEvents_OnConsultCallStateEvent(callState, param1, consultCallHandle, primaryCallHandle);
            parent.RaiseOnOnConsultCallState(parent, e);
        }

        public virtual void OnExtDevHandSetChanged()
        {
            // This callback has no parameters, so a bare EventArgs is created and carries nothing
            // beyond the sender.
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnExtDevHandSetChanged(parent, e);
        }

        public virtual void OnExtDevAuxChanged()
        {
            // Like the handset callback, this has no data and sends a plain EventArgs.
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnExtDevAuxChanged(parent, e);
        }

        public virtual void OnHookState(bool onHook)
        {
            IKDPhoneEvents_OnHookStateEvent e = new IKDPhoneEvents_OnHookStateEvent(onHook);
            parent.RaiseOnOnHookState(parent, e);
        }

        public virtual void OnCallerID(int error, string number, string name, int callHandle)
        {
            // Same wrapping as OnCalledID, but the result goes to the caller ID raise method.
            IKDPhoneEvents_OnCallerIDEvent e = new IKDPhoneEvents_OnCallerIDEvent(error, number, name, callHandle);
            parent.RaiseOnOnCallerID(parent, e);
        }

        public virtual void OnFaxToneDetected(int callHandle)
        {
            IKDPhoneEvents_OnFaxToneDetectedEvent e = new IKDPhoneEvents_OnFaxToneDetectedEvent(callHandle);
            parent.RaiseOnOnFaxToneDetected(parent, e);
        }

        public virtual void OnDigitDetected(string digit, int callHandle)
        {
            // The digit string is forwarded as received, with no trimming or validation.
            IKDPhoneEvents_OnDigitDetectedEvent e = new IKDPhoneEvents_OnDigitDetectedEvent(digit, callHandle);
            parent.RaiseOnOnDigitDetected(parent, e);
        }

        public virtual void OnBeforeDisconnect(int callHandle)
        {
            IKDPhoneEvents_OnBeforeDisconnectEvent e = new IKDPhoneEvents_OnBeforeDisconnectEvent(callHandle);
            parent.RaiseOnOnBeforeDisconnect(parent, e);
        }

        public virtual void OnLineState(DorroNo.TxLineState lineState, int param1)
        {
            // Last forwarder; like the others, it only wraps and delegates, and it adds no state
            // or filtering.
            IKDPhoneEvents_OnLineStateEvent e = new IKDPhoneEvents_OnLineStateEvent(lineState, param1);
            parent.RaiseOnOnLineState(parent, e);
        }
    }
}
