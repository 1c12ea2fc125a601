/*
 * Polls one device command on a timer while the module is connected and at least one GUI control
 * is open. State changes set the online flag, GUI open and close events keep a count of open
 * controls, and UpdateCyclicTimer starts or stops a 250 ms timer from those two values. On each
 * tick a read of the command is requested unless an earlier one is still outstanding. The
 * m_CmdActive flag, guarded by lock(this), is set before the request and cleared by the read
 * response, by a failed request or by a disconnect. GUI events are received once CS_READ_FROM_FILE
 * is reached from the offline, simulation or online state.
 */
using System;
using System.Threading;
using CWBaseDefinitions;
using PFUCPROG1Communication;
using System.Runtime.InteropServices;
using SELBERO.DTM.General;
using SELBERO.DTM.Cmds;
using CWGenericBase;

namespace SELBERO.DTM.VARIKONTL
{
    /// <summary>
    /// handles the cyclic reading of a device command
    /// </summary>
    [ComVisible(false)]
    class DtmCyclicDataReader : BaseClass
    {
        /// <summary>
        /// Used both as the first delay and as the period of the timer, in milliseconds.
        /// </summary>
        private const int CTIMERINTERVALL = 250;

        /// <summary>
        /// Null while polling is stopped; UpdateCyclicTimer creates and disposes it.
        /// </summary>
        private System.Threading.Timer m_Timer;
        private CWGenericBase.CWBaseDTM m_Dtm = null;
        private UCPROG1BaseCmd m_Cmd = null;
        private bool m_Online = false;
        /// <summary>
        /// Set while a requested read awaits its response, so that ticks in the meantime do not
        /// request another read.
        /// </summary>
        private bool m_CmdActive = false;
        /// <summary>
        /// Number of open GUI controls as counted by OnActiveXChange; it is kept from going below
        /// zero.
        /// </summary>
        private int m_GuiCount = 0;

        /// <summary>
        /// constructor for the dtm cyclic data read thread
        /// </summary>
        /// <param name="dtm">a reference to the dtm</param>
        public DtmCyclicDataReader(CWGenericBase.CWBaseDTM dtm, UCPROG1BaseCmd cmd) : base(dtm.Tracer)
        {
            try
            {
                this.Tracer.TraceIn();

                m_Dtm = dtm;
                m_Cmd = cmd;

                // Both handlers are attached here and removed again in Dispose.
                m_Cmd.OnCmdReadResponse += this.OnCmdReadResponse;
                m_Dtm.Delegates.DelegateStateChanged += OnStateChange;
                this.Tracer.TraceOut();
            }
            catch (System.Exception ex)
            {
                this.Tracer.Exception(TRACE_MODULE.TM_DTM, ex);
            }
        }

        protected override bool Dispose(bool disposing)
        {
            bool result = false;

            try
            {
                this.Tracer.TraceIn();

                // Handlers and the timer are released only when disposing is true; otherwise
                // nothing is released and false is returned.
                if (disposing)
                {
                    if (m_Timer != null)
                    {
                        m_Timer.Dispose();
                    }

                    if (m_Cmd != null)
                    {
                        m_Cmd.OnCmdReadResponse -= this.OnCmdReadResponse;
                    }

                    if (m_Dtm != null)
                    {
                        this.m_Dtm.Delegates.DelegateStateChanged -= OnStateChange;
                        m_Dtm.ActiveX.RemoveDelegate(OnActiveXChange);
                    }

                    result = true;
                }

                // The fields are cleared only after the handlers have been detached above.
                if (result)
                {
                    m_Timer = null;
                    m_Dtm = null;
                    m_Cmd = null;
                }

                this.Tracer.TraceOut();
            }
            catch (System.Exception ex)
            {
                this.Tracer.Exception(TRACE_MODULE.TM_DTM, ex);
            }
            return result;
        }

        private void UpdateCyclicTimer()
        {
            // The timer runs only while both conditions hold and is stopped in every other case; a
            // call while it is already running keeps the existing timer.
            if ((m_Online == true) && (m_GuiCount > 0))
            {
                if (m_Timer == null)
                {
                    m_Timer = new System.Threading.Timer(new System.Threading.TimerCallback(TimerEventProcessor), null, DtmCyclicDataReader.CTIMERINTERVALL, DtmCyclicDataReader.CTIMERINTERVALL);
                }
            }
            else
            {
                if (m_Timer != null)
                {
                    m_Timer.Dispose();
                    m_Timer = null;
                }
            }
        }

        /// <summary>
        /// Called by System.Threading.Timer on a thread-pool thread, so ticks can overlap with each
        /// other and with the event handlers.
        /// </summary>
        private void TimerEventProcessor(Object state)
        {
            try
            {
                bool bRequestSend = false;
                lock (this)
                {
                    // The check and the set happen under one lock, so two overlapping ticks cannot
                    // both request a read.
                    if ((this.IsDisposed == false && m_Online == true) && (m_GuiCount > 0) && (m_CmdActive == false))
                    {
                        bRequestSend = true;
                        m_CmdActive = true;
                    }
                }

                if (bRequestSend == true)
                {
                    // The field is copied to a local, so the checks below all work on the same
                    // reference even if Dispose clears the field meanwhile.
                    CWGenericBase.CWBaseDTM dtm = m_Dtm;
                    if (dtm == null)
                    {
                        bRequestSend = false;
                    }
                    else
                    {
                        CWGenericBase.CWBaseComm comm = dtm.CommModule;
                        if (comm == null)
                        {
                            bRequestSend = false;
                        }
                        else
                        {
                            DtmBo dtmBo = dtm.BOModule as DtmBo;
                            if (dtmBo == null)
                            {
                                bRequestSend = false;
                            }
                            else
                            {
                                if (comm.TransactionRequest(m_Cmd.GetReadTransaction(comm.CommunicationReference), dtmBo) == false)
                                {
                                    bRequestSend = false;
                                }
                            }
                        }
                    }

                    // When no request went out, the flag is cleared so the next tick can try
                    // again; otherwise it stays set until OnCmdReadResponse runs.
                    if (bRequestSend == false)
                    {
                        lock (this)
                        {
                            m_CmdActive = false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                this.Tracer.Exception(TRACE_MODULE.TM_DTM, ex);
            }
        }

        void OnCmdReadResponse(object source, bool success)
        {
            // Any response, successful or not, lets the next tick send a new read.
            lock (this)
            {
                m_CmdActive = false;
            }
        }


        //**********************************************************************
        private void OnStateChange(FDT_STATE oldState, FDT_STATE newState)
        {
            try
            {
                this.Tracer.TraceIn();

                switch (newState)
                {
                    case FDT_STATE.CS_READ_FROM_FILE:
                        {
                            // The GUI open and close handler is registered only on this
                            // transition; from any other earlier state no handler is added here.
                            if ((oldState == FDT_STATE.CS_OFFLINE) || (oldState == FDT_STATE.CS_SIMULATION) || (oldState == FDT_STATE.CS_ONLINE))
                            {
                                m_Dtm.ActiveX.AddDelegate(OnActiveXChange);
                            }
                        }
                        break;
                    case FDT_STATE.CS_CONNECTED:
                        lock (this)
                        {
                            m_Online = true;
                        }
                        UpdateCyclicTimer();
                        break;
                    case FDT_STATE.CS_DISCONNECTED:
                        {
                            lock (this)
                            {
                                // Clearing m_CmdActive on disconnect lets polling start again on
                                // the next connect, even if the last read never got a response.
                                m_CmdActive = false;
                                m_Online = false;
                            }
                            UpdateCyclicTimer();
                        }
                        break;
                }
                this.Tracer.TraceOut();
            }
            catch (System.Exception ex)
            {
                this.Tracer.Exception(TRACE_MODULE.TM_DTM, ex);
            }
        }

        public void OnActiveXChange(bool bOpened, int functionId, string instanceId, int nInstances)
        {
            try
            {
                this.Tracer.TraceIn();

                //Decrement the number of open user interfaces when a GUI control is closed
                if (bOpened == false)
                {
                    // A close when the count is already zero is set back to zero, and reaching
                    // zero stops the timer. Example: with two open controls, one close gives 1 and
                    // the timer keeps running; the second close gives 0 and stops it.
                    m_GuiCount--;
                    if (m_GuiCount <= 0)
                    {
                        m_GuiCount = 0;
                        UpdateCyclicTimer();
                    }
                }
                else
                {
                    m_GuiCount++;
                    // Only the change from zero to one has to start the timer; later opens leave
                    // the running timer as it is.
                    if (m_GuiCount == 1)
                    {
                        UpdateCyclicTimer();
                    }
                }
                this.Tracer.TraceOut();
            }
            catch (System.Exception ex)
            {
                this.Tracer.Exception(TRACE_MODULE.TM_DTM, ex);
            }
        }
    }
}
