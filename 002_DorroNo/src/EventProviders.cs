/*
 * Lets .NET code attach handlers to the components' COM events: each event here explicitly
 * implements the matching _Event interface and forwards += and -= to the provider's add_ or
 * remove_ method of the same name. The eight providers also share one teardown in their
 * finalizers, run while holding the provider's own monitor. Every sink helper left in
 * m_aEventSinkHelpers is unadvised from m_ConnectionPoint by its m_dwCookie, the connection
 * point's wrapper is released with Marshal.ReleaseComObject, and both fields are set to null. The
 * finalizers differ only in loop form and in Monitor.Enter/Exit versus lock.
 */
namespace DorroNo
{
	internal sealed partial class IKDPhoneEvents_EventProvider
	{
		/// <summary>
		/// Explicit implementation, so the event is reachable only through an IKDPhoneEvents_Event
		/// reference; += there passes the handler to add_OnExtPhoneChanged and -= to
		/// remove_OnExtPhoneChanged. The thirteen events below forward the same way, each to the
		/// pair bearing its own name.
		/// </summary>
		event IKDPhoneEvents_OnExtPhoneChangedEventHandler IKDPhoneEvents_Event.OnExtPhoneChanged
		{
			add { this.add_OnExtPhoneChanged(value); }
			remove { this.remove_OnExtPhoneChanged(value); }
		}
		
		event IKDPhoneEvents_OnToneDetectedEventHandler IKDPhoneEvents_Event.OnToneDetected
		{
			add { this.add_OnToneDetected(value); }
			remove { this.remove_OnToneDetected(value); }
		}
		
		event IKDPhoneEvents_OnCallInfoEventHandler IKDPhoneEvents_Event.OnCallInfo
		{
			add { this.add_OnCallInfo(value); }
			remove { this.remove_OnCallInfo(value); }
		}
		
		event IKDPhoneEvents_OnCallStateEventHandler IKDPhoneEvents_Event.OnCallState
		{
			add { this.add_OnCallState(value); }
			remove { this.remove_OnCallState(value); }
		}
		
		event IKDPhoneEvents_OnCalledIDEventHandler IKDPhoneEvents_Event.OnCalledID
		{
			add { this.add_OnCalledID(value); }
			remove { this.remove_OnCalledID(value); }
		}
		
		event IKDPhoneEvents_OnConsultCallStateEventHandler IKDPhoneEvents_Event.OnConsultCallState
		{
			add { this.add_OnConsultCallState(value); }
			remove { this.remove_OnConsultCallState(value); }
		}
		
		event IKDPhoneEvents_OnExtDevHandSetChangedEventHandler IKDPhoneEvents_Event.OnExtDevHandSetChanged
		{
			add { this.add_OnExtDevHandSetChanged(value); }
			remove { this.remove_OnExtDevHandSetChanged(value); }
		}
		
		event IKDPhoneEvents_OnExtDevAuxChangedEventHandler IKDPhoneEvents_Event.OnExtDevAuxChanged
		{
			add { this.add_OnExtDevAuxChanged(value); }
			remove { this.remove_OnExtDevAuxChanged(value); }
		}
		
		event IKDPhoneEvents_OnHookStateEventHandler IKDPhoneEvents_Event.OnHookState
		{
			add { this.add_OnHookState(value); }
			remove { this.remove_OnHookState(value); }
		}
		
		event IKDPhoneEvents_OnCallerIDEventHandler IKDPhoneEvents_Event.OnCallerID
		{
			add { this.add_OnCallerID(value); }
			remove { this.remove_OnCallerID(value); }
		}
		
		event IKDPhoneEvents_OnFaxToneDetectedEventHandler IKDPhoneEvents_Event.OnFaxToneDetected
		{
			add { this.add_OnFaxToneDetected(value); }
			remove { this.remove_OnFaxToneDetected(value); }
		}
		
		event IKDPhoneEvents_OnDigitDetectedEventHandler IKDPhoneEvents_Event.OnDigitDetected
		{
			add { this.add_OnDigitDetected(value); }
			remove { this.remove_OnDigitDetected(value); }
		}
		
		event IKDPhoneEvents_OnBeforeDisconnectEventHandler IKDPhoneEvents_Event.OnBeforeDisconnect
		{
			add { this.add_OnBeforeDisconnect(value); }
			remove { this.remove_OnBeforeDisconnect(value); }
		}
		
		event IKDPhoneEvents_OnLineStateEventHandler IKDPhoneEvents_Event.OnLineState
		{
			add { this.add_OnLineState(value); }
			remove { this.remove_OnLineState(value); }
		}
		
		/// <summary>
		/// Teardown, reached from Dispose or run by the runtime: under the lock of add and remove,
		/// unadvises every sink still in the list and releases the connection point as the last
		/// removal does. With no connection point held nothing is subscribed, and it does nothing.
		/// </summary>
		~IKDPhoneEvents_EventProvider()
		{
			// Takes this provider's monitor; the Exit in the finally block releases it even when
			// Unadvise or ReleaseComObject throws.
			System.Threading.Monitor.Enter(this);

			try
			{
				// The block below leaves m_ConnectionPoint null, so a second run stops here
				// instead of reading m_aEventSinkHelpers, which that run also set to null.
				if (null != m_ConnectionPoint)
				{
					// The count is read once before the walk. With no helpers the loop is skipped
					// and the connection point is still released; with 3 helpers Unadvise runs for
					// indexes 0, 1 and 2.
					int iSize = m_aEventSinkHelpers.Count;
					for (int i = 0; i < iSize; i++)
					{
						// Every entry must be an IKDPhoneEvents_SinkHelper or the cast throws
						// InvalidCastException; its m_dwCookie is the key Unadvise uses to drop
						// that one connection.
						IKDPhoneEvents_SinkHelper helper = (IKDPhoneEvents_SinkHelper)m_aEventSinkHelpers[i];
						// If Unadvise throws, the helpers after this one stay advised, and the
						// release and nulling below are skipped, so both fields keep their values.
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					}

					// Comes after the loop because the Unadvise calls go through this wrapper;
					// once its reference count reaches zero, a call on it throws
					// InvalidComObjectException.
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					// With both fields null, a later run of this finalizer ends at the null check.
					m_aEventSinkHelpers = null;
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
	}
	
	internal sealed partial class IKDVoiceEvents_EventProvider
	{
		/// <summary>
		/// The five IKDVoiceEvents_Event events forward to the add_ and remove_ methods of their
		/// own names, the same way as the phone provider's.
		/// </summary>
		event IKDVoiceEvents_OnVUMeterEventHandler IKDVoiceEvents_Event.OnVUMeter
		{
			add { this.add_OnVUMeter(value); }
			remove { this.remove_OnVUMeter(value); }
		}
		
		event IKDVoiceEvents_OnSilenceDetectedEventHandler IKDVoiceEvents_Event.OnSilenceDetected
		{
			add { this.add_OnSilenceDetected(value); }
			remove { this.remove_OnSilenceDetected(value); }
		}
		
		event IKDVoiceEvents_OnTimerRecEventHandler IKDVoiceEvents_Event.OnTimerRec
		{
			add { this.add_OnTimerRec(value); }
			remove { this.remove_OnTimerRec(value); }
		}
		
		event IKDVoiceEvents_OnTimerPlayEventHandler IKDVoiceEvents_Event.OnTimerPlay
		{
			add { this.add_OnTimerPlay(value); }
			remove { this.remove_OnTimerPlay(value); }
		}
		
		event IKDVoiceEvents_OnSoundStateEventHandler IKDVoiceEvents_Event.OnSoundState
		{
			add { this.add_OnSoundState(value); }
			remove { this.remove_OnSoundState(value); }
		}
		
		/// <summary>
		/// Same teardown as the phone provider's finalizer: unadvises every sink still advised and
		/// releases the connection point; does nothing when none is held.
		/// </summary>
		~IKDVoiceEvents_EventProvider()
		{
			// Same monitor and finally pattern as the phone provider's finalizer.
			System.Threading.Monitor.Enter(this);
			try
			{
				if ((this.m_ConnectionPoint != null))
				{
					int size;
					size = this.m_aEventSinkHelpers.Count;
					int index;
					index = 0;
					// Stands in for the entry test of a for loop: the while (true) below reads an
					// entry before checking the index, so with size 0 it would index an empty
					// list.
					if ((0 < size))
					{
						// Handles each index from 0 to size - 1 exactly once: for size 2 it
						// unadvises entries 0 and 1, then breaks when index reaches 2.
						while (true)
						{
							IKDVoiceEvents_SinkHelper helper;
							helper = ((IKDVoiceEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
							// An exception here ends the walk and skips the release and nulling,
							// as in the phone provider; the finally block still exits the monitor.
							this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							index = (index + 1);
							if ((index >= size))
							{
								break;
							}
						}
					}
					System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
	}
	
	internal sealed partial class IKDSpeakEvents_EventProvider
	{
		/// <summary>
		/// The single IKDSpeakEvents_Event event, forwarded to add_OnSpeakState and
		/// remove_OnSpeakState.
		/// </summary>
		event IKDSpeakEvents_OnSpeakStateEventHandler IKDSpeakEvents_Event.OnSpeakState
		{
			add { this.add_OnSpeakState(value); }
			remove { this.remove_OnSpeakState(value); }
		}
		
		/// <summary>
		/// Same teardown as the phone provider's finalizer: unadvises every sink still advised and
		/// releases the connection point; does nothing when none is held.
		/// </summary>
		~IKDSpeakEvents_EventProvider()
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if ((this.m_ConnectionPoint != null))
				{
					int size;
					size = this.m_aEventSinkHelpers.Count;
					int index;
					index = 0;
					// Same guard as in the voice provider: without it, the loop below would index
					// an empty list at 0.
					if ((0 < size))
					{
						while (true)
						{
							IKDSpeakEvents_SinkHelper helper;
							helper = ((IKDSpeakEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
							this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							index = (index + 1);
							if ((index >= size))
							{
								break;
							}
						}
					}
					System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
	}
	
	internal sealed partial class IKDListenEvents_EventProvider
	{
		/// <summary>
		/// The three IKDListenEvents_Event events, each forwarded to the add_ and remove_ pair of
		/// its name.
		/// </summary>
		event IKDListenEvents_OnVUMeterEventHandler IKDListenEvents_Event.OnVUMeter
		{
			add { this.add_OnVUMeter(value); }
			remove { this.remove_OnVUMeter(value); }
		}
		
		event IKDListenEvents_OnListenStateEventHandler IKDListenEvents_Event.OnListenState
		{
			add { this.add_OnListenState(value); }
			remove { this.remove_OnListenState(value); }
		}
		
		event IKDListenEvents_OnRecognitionEventHandler IKDListenEvents_Event.OnRecognition
		{
			add { this.add_OnRecognition(value); }
			remove { this.remove_OnRecognition(value); }
		}
		
		/// <summary>
		/// Same teardown as the phone provider's finalizer: unadvises every sink still advised and
		/// releases the connection point; does nothing when none is held.
		/// </summary>
		~IKDListenEvents_EventProvider()
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if ((this.m_ConnectionPoint != null))
				{
					int size;
					size = this.m_aEventSinkHelpers.Count;
					int index;
					index = 0;
					// Keeps the loop below from reading index 0 of an empty list, as in the voice
					// provider.
					if ((0 < size))
					{
						while (true)
						{
							IKDListenEvents_SinkHelper helper;
							helper = ((IKDListenEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
							this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							index = (index + 1);
							if ((index >= size))
							{
								break;
							}
						}
					}
					System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
	}
	
	internal sealed partial class IKDFaxEvents_EventProvider
	{
		/// <summary>
		/// The two IKDFaxEvents_Event events, forwarded the same way.
		/// </summary>
		event IKDFaxEvents_OnPageProgressEventHandler IKDFaxEvents_Event.OnPageProgress
		{
			add { this.add_OnPageProgress(value); }
			remove { this.remove_OnPageProgress(value); }
		}
		
		event IKDFaxEvents_OnFaxStateEventHandler IKDFaxEvents_Event.OnFaxState
		{
			add { this.add_OnFaxState(value); }
			remove { this.remove_OnFaxState(value); }
		}
		
		/// <summary>
		/// Same teardown as the phone provider's finalizer: unadvises every sink still advised and
		/// releases the connection point; does nothing when none is held.
		/// </summary>
		~IKDFaxEvents_EventProvider()
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if ((this.m_ConnectionPoint != null))
				{
					int size;
					size = this.m_aEventSinkHelpers.Count;
					int index;
					index = 0;
					// Same empty-list guard as in the voice provider.
					if ((0 < size))
					{
						while (true)
						{
							IKDFaxEvents_SinkHelper helper;
							helper = ((IKDFaxEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
							this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							index = (index + 1);
							if ((index >= size))
							{
								break;
							}
						}
					}
					System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
	}
	
	internal sealed partial class IKDSerialPortEvents_EventProvider
	{
		/// <summary>
		/// The four IKDSerialPortEvents_Event events, forwarded to their add_ and remove_ pairs.
		/// </summary>
		event IKDSerialPortEvents_OnReceiveDataMemEventHandler IKDSerialPortEvents_Event.OnReceiveDataMem
		{
			add { this.add_OnReceiveDataMem(value); }
			remove { this.remove_OnReceiveDataMem(value); }
		}
		
		event IKDSerialPortEvents_OnPortStateEventHandler IKDSerialPortEvents_Event.OnPortState
		{
			add { this.add_OnPortState(value); }
			remove { this.remove_OnPortState(value); }
		}
		
		event IKDSerialPortEvents_OnReceiveDataEventHandler IKDSerialPortEvents_Event.OnReceiveData
		{
			add { this.add_OnReceiveData(value); }
			remove { this.remove_OnReceiveData(value); }
		}
		
		event IKDSerialPortEvents_OnTimerEventHandler IKDSerialPortEvents_Event.OnTimer
		{
			add { this.add_OnTimer(value); }
			remove { this.remove_OnTimer(value); }
		}
		
		/// <summary>
		/// Same teardown as the phone provider's finalizer: unadvises every sink still advised and
		/// releases the connection point; does nothing when none is held.
		/// </summary>
		~IKDSerialPortEvents_EventProvider()
		{
			// lock (this) takes the same monitor that Monitor.Enter(this) takes in the other
			// finalizers and releases it in an implicit finally, so the two forms behave alike.
			lock (this)
			{
				if (this.m_ConnectionPoint != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						// Each entry must be an IKDSerialPortEvents_SinkHelper or the cast throws;
						// a throw here or in Unadvise skips the release and nulling below.
						IKDSerialPortEvents_SinkHelper iKDSerialPortEvents_SinkHelper = (IKDSerialPortEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						this.m_ConnectionPoint.Unadvise(iKDSerialPortEvents_SinkHelper.m_dwCookie);
					}
					System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
		}
	}
	
	internal sealed partial class IKDFileEvents_EventProvider
	{
		/// <summary>
		/// The four IKDFileEvents_Event events, forwarded to their add_ and remove_ pairs.
		/// </summary>
		event IKDFileEvents_OnFileCompProgressEventHandler IKDFileEvents_Event.OnFileCompProgress
		{
			add { this.add_OnFileCompProgress(value); }
			remove { this.remove_OnFileCompProgress(value); }
		}
		
		event IKDFileEvents_OnTransferProgressEventHandler IKDFileEvents_Event.OnTransferProgress
		{
			add { this.add_OnTransferProgress(value); }
			remove { this.remove_OnTransferProgress(value); }
		}
		
		event IKDFileEvents_OnTransferStateEventEventHandler IKDFileEvents_Event.OnTransferStateEvent
		{
			add { this.add_OnTransferStateEvent(value); }
			remove { this.remove_OnTransferStateEvent(value); }
		}
		
		event IKDFileEvents_OnTransferValidateReceivedFileEventHandler IKDFileEvents_Event.OnTransferValidateReceivedFile
		{
			add { this.add_OnTransferValidateReceivedFile(value); }
			remove { this.remove_OnTransferValidateReceivedFile(value); }
		}
		
		/// <summary>
		/// Same teardown as the phone provider's finalizer: unadvises every sink still advised and
		/// releases the connection point; does nothing when none is held.
		/// </summary>
		~IKDFileEvents_EventProvider()
		{
			lock (this)
			{
				if (this.m_ConnectionPoint != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IKDFileEvents_SinkHelper iKDFileEvents_SinkHelper = (IKDFileEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						this.m_ConnectionPoint.Unadvise(iKDFileEvents_SinkHelper.m_dwCookie);
					}
					System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
		}
	}
	
	internal sealed partial class IKDWaveEditorEvents_EventProvider
	{
		/// <summary>
		/// The five IKDWaveEditorEvents_Event events, forwarded to their add_ and remove_ pairs.
		/// </summary>
		event IKDWaveEditorEvents_OnEditChangeEventHandler IKDWaveEditorEvents_Event.OnEditChange
		{
			add { this.add_OnEditChange(value); }
			remove { this.remove_OnEditChange(value); }
		}
		
		event IKDWaveEditorEvents_OnSelectionChangeEventHandler IKDWaveEditorEvents_Event.OnSelectionChange
		{
			add { this.add_OnSelectionChange(value); }
			remove { this.remove_OnSelectionChange(value); }
		}
		
		event IKDWaveEditorEvents_OnPositionMaxChangeEventHandler IKDWaveEditorEvents_Event.OnPositionMaxChange
		{
			add { this.add_OnPositionMaxChange(value); }
			remove { this.remove_OnPositionMaxChange(value); }
		}
		
		event IKDWaveEditorEvents_OnPositionMinChangeEventHandler IKDWaveEditorEvents_Event.OnPositionMinChange
		{
			add { this.add_OnPositionMinChange(value); }
			remove { this.remove_OnPositionMinChange(value); }
		}
		
		event IKDWaveEditorEvents_OnPositionChangeEventHandler IKDWaveEditorEvents_Event.OnPositionChange
		{
			add { this.add_OnPositionChange(value); }
			remove { this.remove_OnPositionChange(value); }
		}
		
		/// <summary>
		/// Same teardown as the phone provider's finalizer: unadvises every sink still advised and
		/// releases the connection point; does nothing when none is held.
		/// </summary>
		~IKDWaveEditorEvents_EventProvider()
		{
			lock (this)
			{
				if (this.m_ConnectionPoint != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					// The for loop's own test covers the empty case: with count 0 no entry is read
					// and the connection point is still released.
					for (int i = 0; i < count; i++)
					{
						IKDWaveEditorEvents_SinkHelper iKDWaveEditorEvents_SinkHelper = (IKDWaveEditorEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						this.m_ConnectionPoint.Unadvise(iKDWaveEditorEvents_SinkHelper.m_dwCookie);
					}
					System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
		}
	}
}
