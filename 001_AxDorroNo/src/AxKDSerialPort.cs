/*
 * Wraps a COM serial-port control so a Windows Forms application can host it. Every public method
 * and property forwards to the COM interface held in the ocx field, and four COM callbacks become
 * .NET events. AxHost drives the setup order. Once the COM object exists, AttachInterfaces casts
 * it into ocx. CreateSink then builds an AxKDSerialPortEventMulticaster and connects it to the
 * control's event interface through a ConnectionPointCookie, and DetachSink later disconnects that
 * cookie. Each COM callback lands on the multicaster, which packs its arguments into an event-args
 * object and calls the host's matching internal Raise method; that method invokes the handlers
 * added through the public event accessors.
 */
namespace AxDorroNo
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.ComponentModel;

    /// <summary>
    /// AxHost creates the COM object from the Clsid attribute, which names the same class id as the
    /// string passed to the base constructor. DefaultEvent makes OnTimer the event the forms
    /// designer wires up when the control is double-clicked. DesignTimeVisible lets the host appear
    /// on the design surface.
    /// </summary>
    [DefaultEvent("OnTimer"), DesignTimeVisible(true), AxHost.Clsid("{3458f071-404b-41c5-99ea-7040b86754f2}")]
    public class AxKDSerialPort : AxHost
    {
        /// <summary>
        /// Typed COM interface of the hosted control. It stays null until AttachInterfaces
        /// succeeds, and every wrapper member checks it before forwarding.
        /// </summary>
        private DorroNo.IKDSerialPort ocx;
        /// <summary>
        /// Sink object registered with the COM control. Holding it here keeps a live target for the
        /// connection stored in cookie for as long as events can arrive.
        /// </summary>
        private AxKDSerialPortEventMulticaster eventMulticaster;
        /// <summary>
        /// Connection to the COM event source, set by CreateSink. DetachSink calls Disconnect on
        /// it, so if CreateSink never set it, that call throws inside DetachSink's try block.
        /// </summary>
        private ConnectionPointCookie cookie;
        /// <summary>
        /// Backing delegates for the four public events. Each starts null, grows through
        /// Delegate.Combine in its add accessor, and is read by the matching Raise method when a
        /// COM callback arrives.
        /// </summary>
        private IKDSerialPortEvents_OnReceiveDataMemEventHandler receiveDataMemHandler;
        private IKDSerialPortEvents_OnPortStateEventHandler portStateHandler;
        private IKDSerialPortEvents_OnReceiveDataEventHandler receiveDataHandler;
        private EventHandler timerHandler;

        /// <summary>
        /// The class id is given without braces, and AxHost parses it as a Guid. It has to name the
        /// same class as the Clsid attribute on the type.
        /// </summary>
        public AxKDSerialPort() : base("3458f071-404b-41c5-99ea-7040b86754f2")
        {
        }

        /// <summary>
        /// If the COM object is not attached, or its cast in AttachInterfaces failed, the null
        /// check raises InvalidActiveXStateException naming this method instead of a
        /// NullReferenceException. The same check-then-forward pattern repeats in every method and
        /// property below, with the member's own name and invoke kind.
        /// </summary>
        public virtual void AbortWaitResponse()
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("AbortWaitResponse", AxHost.ActiveXInvokeKind.MethodInvoke);
            this.ocx.AbortWaitResponse();
        }

        /// <summary>
        /// Returns the int the control gives back, with nothing added by the wrapper, so its
        /// meaning and any error values come from the COM side. The responseID passed here is the
        /// key that EnableResponse, DisableResponse and DeleteResponse take later.
        /// </summary>
        public virtual int AddResponse(int responseID, int maxSize, string delimiter, bool caseSensitive)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("AddResponse", AxHost.ActiveXInvokeKind.MethodInvoke);
            return this.ocx.AddResponse(responseID, maxSize, delimiter, caseSensitive);
        }

        /// <summary>
        /// data is typed object, so interop marshals it as a VARIANT. dataSize travels as a
        /// separate argument and is not compared with the object's actual length here.
        /// </summary>
        public virtual void BufferInAppendData(object data, int dataSize)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("BufferInAppendData", AxHost.ActiveXInvokeKind.MethodInvoke);
            this.ocx.BufferInAppendData(data, dataSize);
        }

        /// <summary>
        /// The int dataPointer is forwarded unchanged; the wrapper neither validates nor pins any
        /// memory it refers to.
        /// </summary>
        public virtual void BufferInAppendDataPointer(int dataPointer, int dataSize)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("BufferInAppendDataPointer", AxHost.ActiveXInvokeKind.MethodInvoke);
            this.ocx.BufferInAppendDataPointer(dataPointer, dataSize);
        }

        /// <summary>
        /// The search start, the data and its size go to the control as given. The returned int is
        /// passed straight back, with no mapping of a not-found result on this side.
        /// </summary>
        public virtual int BufferInFindData(int startPos, object data, int dataSize, bool caseSensitive)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("BufferInFindData", AxHost.ActiveXInvokeKind.MethodInvoke);
            return this.ocx.BufferInFindData(startPos, data, dataSize, caseSensitive);
        }

        /// <summary>
        /// Same search as BufferInFindData, but the pattern is named by an int pointer and size
        /// instead of a marshalled object.
        /// </summary>
        public virtual int BufferInFindDataPointer(int startPos, int dataPointer, int dataSize, bool caseSensitive)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("BufferInFindDataPointer", AxHost.ActiveXInvokeKind.MethodInvoke);
            return this.ocx.BufferInFindDataPointer(startPos, dataPointer, dataSize, caseSensitive);
        }

        /// <summary>
        /// This and BufferInFindUNICODEString receive the same .NET string and differ only in which
        /// COM method they call. Any difference in how the text is encoded for the search is
        /// decided by the control.
        /// </summary>
        public virtual int BufferInFindString(int startPos, string str, bool caseSensitive)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("BufferInFindString", AxHost.ActiveXInvokeKind.MethodInvoke);
            return this.ocx.BufferInFindString(startPos, str, caseSensitive);
        }

        public virtual int BufferInFindUNICODEString(int startPos, string str, bool caseSensitive)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("BufferInFindUNICODEString", AxHost.ActiveXInvokeKind.MethodInvoke);
            return this.ocx.BufferInFindUNICODEString(startPos, str, caseSensitive);
        }

        /// <summary>
        /// Takes no arguments and returns nothing, so the caller gets no count of what was
        /// discarded.
        /// </summary>
        public virtual void BufferInFlush()
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("BufferInFlush", AxHost.ActiveXInvokeKind.MethodInvoke);
            this.ocx.BufferInFlush();
        }

        /// <summary>
        /// position is not range-checked here; out-of-range positions are handled, or not, by the
        /// control.
        /// </summary>
        public virtual byte BufferInGetByte(int position)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("BufferInGetByte", AxHost.ActiveXInvokeKind.MethodInvoke);
            return this.ocx.BufferInGetByte(position);
        }

        /// <summary>
        /// posBegin and posEnd are forwarded in the order given, and the int result comes straight
        /// from the control.
        /// </summary>
        public virtual int BufferInRemoveSlice(int posBegin, int posEnd)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("BufferInRemoveSlice", AxHost.ActiveXInvokeKind.MethodInvoke);
            return this.ocx.BufferInRemoveSlice(posBegin, posEnd);
        }

        /// <summary>
        /// Removes the response entry registered under responseID by AddResponse. EnableResponse
        /// and DisableResponse below take the same key.
        /// </summary>
        public virtual void DeleteResponse(int responseID)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("DeleteResponse", AxHost.ActiveXInvokeKind.MethodInvoke);
            this.ocx.DeleteResponse(responseID);
        }

        public virtual void DisableResponse(int responseID)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("DisableResponse", AxHost.ActiveXInvokeKind.MethodInvoke);
            this.ocx.DisableResponse(responseID);
        }

        public virtual void EnableResponse(int responseID)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("EnableResponse", AxHost.ActiveXInvokeKind.MethodInvoke);
            this.ocx.EnableResponse(responseID);
        }

        /// <summary>
        /// The two flags choose which buffers the control flushes. The COM call is still made when
        /// both are false.
        /// </summary>
        public virtual int FlushBuffers(bool inBuf, bool outBuf)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("FlushBuffers", AxHost.ActiveXInvokeKind.MethodInvoke);
            return this.ocx.FlushBuffers(inBuf, outBuf);
        }

        /// <summary>
        /// Returns the control's text for msgID as a .NET string, with no caching or lookup on this
        /// side.
        /// </summary>
        public virtual string GetErrorMsg(int msgID)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("GetErrorMsg", AxHost.ActiveXInvokeKind.MethodInvoke);
            return this.ocx.GetErrorMsg(msgID);
        }

        /// <summary>
        /// Read-only query with no arguments; each call goes to the control, so the value reflects
        /// its state at that moment.
        /// </summary>
        public virtual int OutFreeSpace()
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("OutFreeSpace", AxHost.ActiveXInvokeKind.MethodInvoke);
            return this.ocx.OutFreeSpace();
        }

        /// <summary>
        /// Like BufferInAppendData, data is marshalled as a VARIANT with its size passed
        /// separately. The int result is the control's own return value.
        /// </summary>
        public virtual int SendData(object data, int dataSize)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("SendData", AxHost.ActiveXInvokeKind.MethodInvoke);
            return this.ocx.SendData(data, dataSize);
        }

        /// <summary>
        /// SendString and SendUNICODEString take the same .NET string; which byte form goes out
        /// depends on the COM method chosen.
        /// </summary>
        public virtual int SendString(string str)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("SendString", AxHost.ActiveXInvokeKind.MethodInvoke);
            return this.ocx.SendString(str);
        }

        public virtual int SendUNICODEString(string str)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("SendUNICODEString", AxHost.ActiveXInvokeKind.MethodInvoke);
            return this.ocx.SendUNICODEString(str);
        }

        /// <summary>
        /// The wrapper keeps no timer state of its own. TimerEnabled and TimerInterval below are
        /// likewise plain pass-throughs to the control.
        /// </summary>
        public virtual void TimerRestart()
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("TimerRestart", AxHost.ActiveXInvokeKind.MethodInvoke);
            this.ocx.TimerRestart();
        }

        /// <summary>
        /// The three ref parameters are passed through by reference, so whatever the control writes
        /// into response, responseID and waitResult lands in the caller's variables. maxWaitTime is
        /// forwarded unchanged, and the wrapper returns only when the COM method returns.
        /// </summary>
        public virtual int WaitResponse(ref string response, ref int responseID, int maxWaitTime, ref DorroNo.TxWaitResult waitResult)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("WaitResponse", AxHost.ActiveXInvokeKind.MethodInvoke);
            return this.ocx.WaitResponse(ref response, ref responseID, maxWaitTime, ref waitResult);
        }

        /// <summary>
        /// Close and Open act on the COM control only. They do not touch the AxHost window or the
        /// event connection made in CreateSink.
        /// </summary>
        public virtual void Close()
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("Close", AxHost.ActiveXInvokeKind.MethodInvoke);
            this.ocx.Close();
        }

        /// <summary>
        /// Both ints are forwarded as given. The result is the control's return value and is not
        /// turned into an exception here.
        /// </summary>
        public virtual int Open(int kDPhoneControl, int refNum)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("Open", AxHost.ActiveXInvokeKind.MethodInvoke);
            return this.ocx.Open(kDPhoneControl, refNum);
        }

        /// <summary>
        /// AxHost calls this once the COM object exists. If GetOcx returns an object that does not
        /// implement the interface, the cast throws, the catch absorbs it and ocx stays null. The
        /// failure then surfaces as InvalidActiveXStateException from the first wrapper call.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (DorroNo.IKDSerialPort)GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The multicaster has to exist before the cookie, because ConnectionPointCookie registers
        /// that object with the control. If ocx is null or the connection cannot be made, the
        /// exception is caught, cookie stays unset and no COM events reach the .NET handlers.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxKDSerialPortEventMulticaster(this);
                this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(DorroNo.IKDSerialPortEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disconnect unregisters the multicaster from the control. If cookie was never set, the
        /// resulting exception is caught, so DetachSink returns normally either way.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Called only from the multicaster. The null check skips the call when no handler is
        /// attached. Otherwise every handler runs synchronously, in the order it was added, before
        /// the COM callback returns.
        /// </summary>
        internal void RaiseOnOnReceiveData(object sender, IKDSerialPortEvents_OnReceiveDataEvent e)
        {
            if (this.receiveDataHandler != null)
            {
                this.receiveDataHandler(sender, e);
            }
        }

        /// <summary>
        /// Same null-checked dispatch as RaiseOnOnReceiveData, for the memory-pointer variant of
        /// received data.
        /// </summary>
        internal void RaiseOnOnReceiveDataMem(object sender, IKDSerialPortEvents_OnReceiveDataMemEvent e)
        {
            if (this.receiveDataMemHandler != null)
            {
                this.receiveDataMemHandler(sender, e);
            }
        }

        /// <summary>
        /// Same null-checked dispatch, for port-state changes reported by the control.
        /// </summary>
        internal void RaiseOnOnPortState(object sender, IKDSerialPortEvents_OnPortStateEvent e)
        {
            if (this.portStateHandler != null)
            {
                this.portStateHandler(sender, e);
            }
        }

        /// <summary>
        /// Same null-checked dispatch. The sender is whatever the multicaster passes, which is the
        /// host control.
        /// </summary>
        internal void RaiseOnOnTimer(object sender, EventArgs e)
        {
            if (this.timerHandler != null)
            {
                this.timerHandler(sender, e);
            }
        }

        /// <summary>
        /// DispId ties the property to the control's dispatch id. Hidden keeps the forms designer
        /// from writing the property into generated code, so its value has to be set at run time,
        /// after the control is attached; the same attributes recur on every property below.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(9)]
        public virtual int MaxReceiveSize
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("MaxReceiveSize", AxHost.ActiveXInvokeKind.PropertyGet);
                return this.ocx.MaxReceiveSize;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("MaxReceiveSize", AxHost.ActiveXInvokeKind.PropertySet);
                this.ocx.MaxReceiveSize = value;
            }
        }

        /// <summary>
        /// Setter and getter both forward to the control. Any limit on the size value is enforced
        /// there, not here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(10)]
        public virtual int MaxSendSize
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("MaxSendSize", AxHost.ActiveXInvokeKind.PropertyGet);
                return this.ocx.MaxSendSize;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("MaxSendSize", AxHost.ActiveXInvokeKind.PropertySet);
                this.ocx.MaxSendSize = value;
            }
        }

        /// <summary>
        /// A bool switch forwarded to the control. The wrapper does not react to it, for example by
        /// changing which events it raises.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(11)]
        public virtual bool MonitorReceiveData
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("MonitorReceiveData", AxHost.ActiveXInvokeKind.PropertyGet);
                return this.ocx.MonitorReceiveData;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("MonitorReceiveData", AxHost.ActiveXInvokeKind.PropertySet);
                this.ocx.MonitorReceiveData = value;
            }
        }

        /// <summary>
        /// Read and written on the control each time; the wrapper caches nothing.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(12)]
        public virtual bool TimerEnabled
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("TimerEnabled", AxHost.ActiveXInvokeKind.PropertyGet);
                return this.ocx.TimerEnabled;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("TimerEnabled", AxHost.ActiveXInvokeKind.PropertySet);
                this.ocx.TimerEnabled = value;
            }
        }

        /// <summary>
        /// The int interval goes to the control unchanged, so its unit and valid range are set by
        /// the control.
        /// </summary>
        [DispId(13), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TimerInterval
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("TimerInterval", AxHost.ActiveXInvokeKind.PropertyGet);
                return this.ocx.TimerInterval;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("TimerInterval", AxHost.ActiveXInvokeKind.PropertySet);
                this.ocx.TimerInterval = value;
            }
        }

        /// <summary>
        /// Read-only: there is no setter, and the open state changes only through Open and Close.
        /// </summary>
        [DispId(14), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsOpened
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("IsOpened", AxHost.ActiveXInvokeKind.PropertyGet);
                return this.ocx.IsOpened;
            }
        }

        /// <summary>
        /// LicenseKey and LicenseName are plain string pass-throughs, hidden from designer
        /// serialization like the other properties.
        /// </summary>
        [DispId(37), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LicenseKey
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("LicenseKey", AxHost.ActiveXInvokeKind.PropertyGet);
                return this.ocx.LicenseKey;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("LicenseKey", AxHost.ActiveXInvokeKind.PropertySet);
                this.ocx.LicenseKey = value;
            }
        }

        [DispId(38), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LicenseName
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("LicenseName", AxHost.ActiveXInvokeKind.PropertyGet);
                return this.ocx.LicenseName;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("LicenseName", AxHost.ActiveXInvokeKind.PropertySet);
                this.ocx.LicenseName = value;
            }
        }

        /// <summary>
        /// Sets or reads the control's input buffer size. BufferInUsed below reports how much of it
        /// is occupied.
        /// </summary>
        [DispId(44), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int BufferInSize
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("BufferInSize", AxHost.ActiveXInvokeKind.PropertyGet);
                return this.ocx.BufferInSize;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("BufferInSize", AxHost.ActiveXInvokeKind.PropertySet);
                this.ocx.BufferInSize = value;
            }
        }

        /// <summary>
        /// Read-only count taken from the control on every access.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(47)]
        public virtual int BufferInUsed
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("BufferInUsed", AxHost.ActiveXInvokeKind.PropertyGet);
                return this.ocx.BufferInUsed;
            }
        }

        /// <summary>
        /// A bool forwarded to the control; none of the BufferIn methods in this wrapper checks it
        /// before calling through.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(48)]
        public virtual bool BufferInEnabled
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("BufferInEnabled", AxHost.ActiveXInvokeKind.PropertyGet);
                return this.ocx.BufferInEnabled;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("BufferInEnabled", AxHost.ActiveXInvokeKind.PropertySet);
                this.ocx.BufferInEnabled = value;
            }
        }

        /// <summary>
        /// This and the following Manual properties use enum types from the DorroNo interop
        /// library. Values cross unchanged, so only members defined by those enums are meaningful.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(49)]
        public virtual DorroNo.TxPortNumber ManualPort
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ManualPort", AxHost.ActiveXInvokeKind.PropertyGet);
                return this.ocx.ManualPort;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ManualPort", AxHost.ActiveXInvokeKind.PropertySet);
                this.ocx.ManualPort = value;
            }
        }

        /// <summary>
        /// The baud-rate enum value is forwarded unchanged to the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(50)]
        public virtual DorroNo.TxBaudRate ManualBaudRate
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ManualBaudRate", AxHost.ActiveXInvokeKind.PropertyGet);
                return this.ocx.ManualBaudRate;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ManualBaudRate", AxHost.ActiveXInvokeKind.PropertySet);
                this.ocx.ManualBaudRate = value;
            }
        }

        /// <summary>
        /// The data-bits enum value is forwarded unchanged.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(51)]
        public virtual DorroNo.TxDataBits ManualDataBits
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ManualDataBits", AxHost.ActiveXInvokeKind.PropertyGet);
                return this.ocx.ManualDataBits;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ManualDataBits", AxHost.ActiveXInvokeKind.PropertySet);
                this.ocx.ManualDataBits = value;
            }
        }

        /// <summary>
        /// The stop-bits enum value is forwarded unchanged.
        /// </summary>
        [DispId(52), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual DorroNo.TxStopBits ManualStopBits
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ManualStopBits", AxHost.ActiveXInvokeKind.PropertyGet);
                return this.ocx.ManualStopBits;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ManualStopBits", AxHost.ActiveXInvokeKind.PropertySet);
                this.ocx.ManualStopBits = value;
            }
        }

        /// <summary>
        /// The parity enum value is forwarded unchanged.
        /// </summary>
        [DispId(53), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual DorroNo.TxParity ManualParity
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ManualParity", AxHost.ActiveXInvokeKind.PropertyGet);
                return this.ocx.ManualParity;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ManualParity", AxHost.ActiveXInvokeKind.PropertySet);
                this.ocx.ManualParity = value;
            }
        }

        /// <summary>
        /// Hardware and software flow control are separate properties with their own enum types,
        /// each forwarded on its own.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(54)]
        public virtual DorroNo.TxHwFlowControl ManualHardwareFlow
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ManualHardwareFlow", AxHost.ActiveXInvokeKind.PropertyGet);
                return this.ocx.ManualHardwareFlow;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ManualHardwareFlow", AxHost.ActiveXInvokeKind.PropertySet);
                this.ocx.ManualHardwareFlow = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(55)]
        public virtual DorroNo.TxSwFlowControl ManualSoftwareFlow
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ManualSoftwareFlow", AxHost.ActiveXInvokeKind.PropertyGet);
                return this.ocx.ManualSoftwareFlow;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ManualSoftwareFlow", AxHost.ActiveXInvokeKind.PropertySet);
                this.ocx.ManualSoftwareFlow = value;
            }
        }

        /// <summary>
        /// The enum value is forwarded unchanged. Whatever it selects is applied inside the
        /// control, not by the wrapper's event dispatch.
        /// </summary>
        [DispId(56), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual DorroNo.TxDataReceiveAs DataReceiveAs
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("DataReceiveAs", AxHost.ActiveXInvokeKind.PropertyGet);
                return this.ocx.DataReceiveAs;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("DataReceiveAs", AxHost.ActiveXInvokeKind.PropertySet);
                this.ocx.DataReceiveAs = value;
            }
        }

        /// <summary>
        /// Read-only int from the control; there is no setter here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(57)]
        public virtual int ControlLink
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ControlLink", AxHost.ActiveXInvokeKind.PropertyGet);
                return this.ocx.ControlLink;
            }
        }

        /// <summary>
        /// Unlike most descriptive values, this property has a setter, and it too is forwarded
        /// unchanged to the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(15)]
        public virtual string Version
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("Version", AxHost.ActiveXInvokeKind.PropertyGet);
                return this.ocx.Version;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("Version", AxHost.ActiveXInvokeKind.PropertySet);
                this.ocx.Version = value;
            }
        }

        /// <summary>
        /// Read-only int from the control, exposed with the same hidden, dispatch-id pattern as the
        /// other properties.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xcb)]
        public virtual int BufferInDataPointer
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("BufferInDataPointer", AxHost.ActiveXInvokeKind.PropertyGet);
                return this.ocx.BufferInDataPointer;
            }
        }

        /// <summary>
        /// Synchronized makes each add and remove lock the host instance, so concurrent
        /// subscriptions cannot overwrite each other's update. Delegate.Combine on a null field
        /// returns value itself, and Delegate.Remove returns null once the last handler is gone,
        /// which is the state the Raise null check tests.
        /// </summary>
        public event IKDSerialPortEvents_OnReceiveDataMemEventHandler OnReceiveDataMem
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.receiveDataMemHandler = (IKDSerialPortEvents_OnReceiveDataMemEventHandler) Delegate.Combine(this.receiveDataMemHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.receiveDataMemHandler = (IKDSerialPortEvents_OnReceiveDataMemEventHandler) Delegate.Remove(this.receiveDataMemHandler, value);
            }
        }

        /// <summary>
        /// Same synchronized combine and remove pattern, for the port-state delegate.
        /// </summary>
        public event IKDSerialPortEvents_OnPortStateEventHandler OnPortState
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.portStateHandler = (IKDSerialPortEvents_OnPortStateEventHandler) Delegate.Combine(this.portStateHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.portStateHandler = (IKDSerialPortEvents_OnPortStateEventHandler) Delegate.Remove(this.portStateHandler, value);
            }
        }

        /// <summary>
        /// Same pattern, for the receive-data delegate. Its handlers may write back the display
        /// handle, as the multicaster shows.
        /// </summary>
        public event IKDSerialPortEvents_OnReceiveDataEventHandler OnReceiveData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.receiveDataHandler = (IKDSerialPortEvents_OnReceiveDataEventHandler) Delegate.Combine(this.receiveDataHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.receiveDataHandler = (IKDSerialPortEvents_OnReceiveDataEventHandler) Delegate.Remove(this.receiveDataHandler, value);
            }
        }

        /// <summary>
        /// Uses plain EventHandler because the COM OnTimer callback carries no arguments.
        /// </summary>
        public event EventHandler OnTimer
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.timerHandler = (EventHandler) Delegate.Combine(this.timerHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.timerHandler = (EventHandler) Delegate.Remove(this.timerHandler, value);
            }
        }
    }

    /// <summary>
    /// Holds the two values from the OnReceiveDataMem callback. The fields are public and writable,
    /// but the multicaster never reads them back after raising the event.
    /// </summary>
    public class IKDSerialPortEvents_OnReceiveDataMemEvent
    {
        public int dataPointer;
        public int dataSize;

        public IKDSerialPortEvents_OnReceiveDataMemEvent(int dataPointer, int dataSize)
        {
            this.dataPointer = dataPointer;
            this.dataSize = dataSize;
        }
    }

    public delegate void IKDSerialPortEvents_OnReceiveDataMemEventHandler(object sender, IKDSerialPortEvents_OnReceiveDataMemEvent e);

    /// <summary>
    /// portState and param1 are copied unchanged from the OnPortState callback. Changes a handler
    /// makes here do not reach the control.
    /// </summary>
    public class IKDSerialPortEvents_OnPortStateEvent
    {
        public DorroNo.TxPortState portState;
        public int param1;

        public IKDSerialPortEvents_OnPortStateEvent(DorroNo.TxPortState portState, int param1)
        {
            this.portState = portState;
            this.param1 = param1;
        }
    }

    public delegate void IKDSerialPortEvents_OnPortStateEventHandler(object sender, IKDSerialPortEvents_OnPortStateEvent e);

    /// <summary>
    /// Unlike the other two args classes, displayHandle is read back after the handlers run. A
    /// handler that assigns it changes the value returned to the control.
    /// </summary>
    public class IKDSerialPortEvents_OnReceiveDataEvent
    {
        public object data;
        public int dataSize;
        public int displayHandle;

        public IKDSerialPortEvents_OnReceiveDataEvent(object data, int dataSize, int displayHandle)
        {
            this.data = data;
            this.dataSize = dataSize;
            this.displayHandle = displayHandle;
        }
    }

    public delegate void IKDSerialPortEvents_OnReceiveDataEventHandler(object sender, IKDSerialPortEvents_OnReceiveDataEvent e);

    /// <summary>
    /// Implements the COM event interface that CreateSink registers. Each callback only wraps its
    /// arguments and hands them to the parent's internal Raise method, passing the parent as sender
    /// so subscribers see the host control, not this object.
    /// </summary>
    public class AxKDSerialPortEventMulticaster : DorroNo.IKDSerialPortEvents
    {
        private AxKDSerialPort parent;

        public AxKDSerialPortEventMulticaster(AxKDSerialPort parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// displayHandle is a ref parameter: its incoming value is copied into e, handlers may
        /// change e.displayHandle, and the final value is written back. For example, if the control
        /// passes 0 and one handler sets e.displayHandle to 7, the control sees 7. With no
        /// handlers, 0 returns unchanged.
        /// </summary>
        public virtual void OnReceiveData(object data, int dataSize, ref int displayHandle)
        {
            IKDSerialPortEvents_OnReceiveDataEvent e = new IKDSerialPortEvents_OnReceiveDataEvent(data, dataSize, displayHandle);
            this.parent.RaiseOnOnReceiveData(this.parent, e);
            // Runs after every handler has returned, so when several handlers assign
            // displayHandle, the last one's value is the one the control receives.
            displayHandle = e.displayHandle;
        }

        /// <summary>
        /// Nothing is written back, so the callback's only effect is the handlers it triggers.
        /// </summary>
        public virtual void OnReceiveDataMem(int dataPointer, int dataSize)
        {
            IKDSerialPortEvents_OnReceiveDataMemEvent e = new IKDSerialPortEvents_OnReceiveDataMemEvent(dataPointer, dataSize);
            this.parent.RaiseOnOnReceiveDataMem(this.parent, e);
        }

        public virtual void OnPortState(DorroNo.TxPortState portState, int param1)
        {
            IKDSerialPortEvents_OnPortStateEvent e = new IKDSerialPortEvents_OnPortStateEvent(portState, param1);
            this.parent.RaiseOnOnPortState(this.parent, e);
        }

        /// <summary>
        /// A new EventArgs is made for each timer callback, because the COM event supplies no data
        /// to pass along.
        /// </summary>
        public virtual void OnTimer()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnOnTimer(this.parent, e);
        }
    }
}
