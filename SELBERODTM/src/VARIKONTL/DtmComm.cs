/*
 * Connects the device's business object to the base communication layer: it supplies the read and
 * write transaction queues for upload and download, shows an error box when an upload, download or
 * connect request fails, and runs a check after connecting. OnInitialized installs the XML
 * converter and subscribes to state changes. The first change to CS_READ_FROM_FILE creates the
 * connect validator and ends that subscription. Once the validator exists,
 * GetValidationTransactions hands its queue to the base class, and on success ValidateFinished
 * queues reads of identification and analog commands. OnRelease detaches all of this before the
 * base release.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using CWBaseDefinitions;
using CWGenericBase;
using PFUCPROG1Communication;
using SELBERO.DTM.UCPROG1;
using SELBERO.DTM.Cmds;
using SELBERO.DTM.General;
using System.Windows.Forms;

namespace SELBERO.DTM.VARIKONTL
{
    [ComVisible(false)]
    public class DtmComm : CWBaseDeviceComm
    {
        /// <summary>
        /// Created in OnStateChange on the first CS_READ_FROM_FILE state; while it is null,
        /// GetValidationTransactions reports that there is no validation work.
        /// </summary>
        private UCPROG1ConnectValidator m_ConnectValidator = null;
        /// <summary>
        /// Created in OnInitialized and handed to the base class as its XML converter; its
        /// connect-failure event is routed to OnConnectRequestFailed.
        /// </summary>
        private UCPROG1XMLConverter m_XmlConverter = null;

        //**********************************************************************
        public DtmComm(CWTracer tracer)
            : base(false)
        {
            // Set in the constructor, so the value is already in place when OnInitialized and the
            // base class run.
            Configuration.DirectConnect = true;
        }

        //**********************************************************************
        protected override void OnInitialized()
        {
            try
            {
                this.Tracer.TraceIn();
                // Base initialization runs before the converter is attached and before the
                // state-change handler is registered.
                base.OnInitialized();

                // The failure handler is attached before the converter is passed to the base
                // class, so any failure raised after the hand-over already reaches
                // OnConnectRequestFailed.
                m_XmlConverter = new UCPROG1XMLConverter();
                m_XmlConverter.OnConnectRequestFailed += OnConnectRequestFailed;
                base.SetXMLConverter = m_XmlConverter;
                // This subscription lasts until the first CS_READ_FROM_FILE, where OnStateChange
                // removes it after creating the validator.
                this.DTMModule.Delegates.DelegateStateChanged += OnStateChange;

                this.Tracer.TraceOut();
            }
            catch (System.Exception ex)
            {
                // Exceptions are traced and not rethrown, so a failure leaves the remaining steps
                // undone without the caller seeing an error.
                this.Tracer.Exception(TRACE_MODULE.TM_DTM, ex);
            }
        }

        //**********************************************************************
        protected override void OnRelease()
        {

            try
            {
                this.Tracer.TraceIn();

                // A module released before any CS_READ_FROM_FILE still holds this subscription.
                this.DTMModule.Delegates.DelegateStateChanged -= OnStateChange;

                if (m_ConnectValidator != null)
                {
                    // The handler is detached before Dispose, so ValidateFinished is no longer
                    // called on this released module.
                    m_ConnectValidator.ValidateFinished -= this.ValidateFinished;
                    m_ConnectValidator.Dispose();
                    m_ConnectValidator = null;
                }

                if (m_XmlConverter != null)
                {
                    // The converter is only unhooked and dropped here; it is not disposed.
                    m_XmlConverter.OnConnectRequestFailed -= this.OnConnectRequestFailed;
                    m_XmlConverter = null;
                }

                // Base release runs last, after this class has removed its own handlers.
                base.OnRelease();

                this.Tracer.TraceOut();
            }
            catch (System.Exception ex)
            {
                this.Tracer.Exception(TRACE_MODULE.TM_DTM, ex);
            }
        
        }
       
        //***********************************************************
        protected override void HandleIDtmOnlineParameter_UploadRequestFailed(string invokeId, string parameterPath)
        {
            // Shows the upload error box first, then lets the base class do its own failure
            // handling.
            ToolFunctions.ShowErrorMessage(DTMModule, VAR.MsgUploadError.ToString(), "Upload failed");
            base.HandleIDtmOnlineParameter_UploadRequestFailed(invokeId, parameterPath);
        }

        //***********************************************************
        protected override bool HandleIDtmOnlineParameter_UploadRequest(string invokeId, string parameterPath)
        {
            bool bRet = false;
            // Only a false result from the base request shows an error box; the result is returned
            // unchanged either way.
            bRet = base.HandleIDtmOnlineParameter_UploadRequest(invokeId, parameterPath);
            if (!bRet)
            {
                ToolFunctions.ShowErrorMessage(DTMModule, VAR.MsgUploadError.ToString(), "Upload failed");
            }
            return bRet;
        }

        //***********************************************************
        protected override void HandleIDtmOnlineParameter_DownloadRequestFailed(string invokeId, string parameterPath)
        {
            ToolFunctions.ShowErrorMessage(DTMModule, VAR.MsgDownloadError.ToString(), "Download failed");
            base.HandleIDtmOnlineParameter_DownloadRequestFailed(invokeId, parameterPath);
        }

        //***********************************************************
        protected override bool HandleIDtmOnlineParameter_DownloadRequest(string invokeId, string parameterPath)
        {
            bool bRet = false;
            BusinessObject.BaseBo hBo = BOModule as BusinessObject.BaseBo;
            // PrepareDownload must succeed before the base download starts; if it returns false,
            // no download is requested, no error box is shown here, and false is returned.
            bRet = hBo.PrepareDownload();

            if (bRet)
            {
                bRet = base.HandleIDtmOnlineParameter_DownloadRequest(invokeId, parameterPath);
                if (!bRet)
                {
                    ToolFunctions.ShowErrorMessage(DTMModule, VAR.MsgDownloadError.ToString(), "Download failed");
                }
            }

            return bRet;
        }

        //**********************************************************************
        protected override void GetUploadTransactions(ref TransactionQueue TUpload, ref ITransactionCallback TCallback)
        {
            // Builds one read transaction per entry of the business object's upload list, in list
            // order, all bound to the current communication reference. An empty list gives an
            // empty queue, and the business object receives the responses.
            string sCommRef = CommunicationReference;

            DtmBo hDtmBo = BOModule as DtmBo;
            ArrayList hUploadList = hDtmBo.UploadCmdList;

            TUpload = new TransactionQueue();
            for (int i = 0; i < hUploadList.Count; i++)
            {
                // Each list entry must be a UCPROG1BaseCmd; any other type throws
                // InvalidCastException.
                TUpload.Enqueue(((UCPROG1BaseCmd)hUploadList[i]).GetReadTransaction(sCommRef));
            }
            TCallback = hDtmBo;
        }

        //**********************************************************************
        protected override void GetDownloadTransactions(ref TransactionQueue TDownload, ref ITransactionCallback TCallback)
        {
            // Works like GetUploadTransactions, but uses the download list and write transactions.
            string sCommRef = CommunicationReference;

            DtmBo hDtmBo = BOModule as DtmBo;
            ArrayList hDownloadList = hDtmBo.DownloadCmdList;

            TDownload = new TransactionQueue();
            for (int i = 0; i < hDownloadList.Count; i++)
            {
                TDownload.Enqueue(((UCPROG1BaseCmd)hDownloadList[i]).GetWriteTransaction(sCommRef));
            }
            TCallback = hDtmBo;
        }

        //**********************************************************************
        protected override bool GetValidationTransactions(ref TransactionQueue TValidation, ref ITransactionCallback TCallback)
        {
            // Stays false until the validator exists, that is before the first CS_READ_FROM_FILE;
            // the queue and callback are then left as passed in.
            bool ret = false;
            try
            {
                this.Tracer.TraceIn();

                if (m_ConnectValidator != null)
                {
                    TValidation = m_ConnectValidator.GetValidationTransactions();
                    // The validator receives the responses itself and later raises
                    // ValidateFinished.
                    TCallback = m_ConnectValidator;
                    ret = true;
                }

                this.Tracer.TraceOut();
            }
            catch (System.Exception ex)
            {
                // After an exception, false is returned unless the validator had already been
                // found.
                this.Tracer.Exception(TRACE_MODULE.TM_DTM, ex);
            }
            return ret;
        }

        //**********************************************************************
        private void ValidateFinished(bool success)
        {
            // On a failed validation nothing is queued.
            if (success)
            {
                DtmBo hDtmBo = BOModule as DtmBo;
                string sActInstanceMode = "";
                // The active instance mode is read from the parameter dataset before any read is
                // queued; it decides which analog reads follow.
                sActInstanceMode = hDtmBo.GetObject(DATASET.PAC_DATASET, (uint)DS_ID.DSID_PARAMETER_ACTIVE_INSTANCE_MODE).String;

                // On every successful validation these six identification reads are requested one
                // by one in this order, each with the business object as callback.
                TransactionRequest(hDtmBo.GetCmd(UCPROG1CMD.DeviceSerial.ToString()).GetReadTransaction(CommunicationReference), hDtmBo);
                TransactionRequest(hDtmBo.GetCmd(UCPROG1CMD.DeviceFirmware.ToString()).GetReadTransaction(CommunicationReference), hDtmBo);
                TransactionRequest(hDtmBo.GetCmd(UCPROG1CMD.DeviceFirmwareVersion.ToString()).GetReadTransaction(CommunicationReference), hDtmBo);
                TransactionRequest(hDtmBo.GetCmd(UCPROG1CMD.DeviceFirmwareDate.ToString()).GetReadTransaction(CommunicationReference), hDtmBo);
                TransactionRequest(hDtmBo.GetCmd(UCPROG1CMD.LocatorIndication.ToString()).GetReadTransaction(CommunicationReference), hDtmBo);
                TransactionRequest(hDtmBo.GetCmd(UCPROG1CMD.DevicePartnumber.ToString()).GetReadTransaction(CommunicationReference), hDtmBo);

                // Mode "I" adds AnalogLow. Any non-empty mode, "I" included, also adds AnalogHigh,
                // so "I" gets eight reads and an empty mode gets six.
                if (sActInstanceMode == "I")
                {
                    TransactionRequest(hDtmBo.GetCmd(UCPROG1CMD.AnalogLow.ToString()).GetReadTransaction(CommunicationReference), hDtmBo);
                }

                if (sActInstanceMode != "")
                {
                    TransactionRequest(hDtmBo.GetCmd(UCPROG1CMD.AnalogHigh.ToString()).GetReadTransaction(CommunicationReference), hDtmBo);
                }
            }
        }

        //**********************************************************************
        private void OnStateChange(FDT_STATE oldState, FDT_STATE newState)
        {
            try
            {
                this.Tracer.TraceIn();

                // Only CS_READ_FROM_FILE is handled; every other state passes through without
                // effect.
                switch (newState)
                {
                    case FDT_STATE.CS_READ_FROM_FILE:
                        // The null check together with the unsubscribe makes this a one-time
                        // setup; afterwards this object no longer receives state changes.
                        if (m_ConnectValidator == null)
                        {
                            // The validator gets the module, the device ID from the business
                            // object and the message used when the device is not compatible.
                            m_ConnectValidator = new UCPROG1ConnectValidator(DTMModule, ((DtmBo)BOModule).DeviceId, VAR.MsgDeviceNotCompatible.ToString());
                            m_ConnectValidator.ValidateFinished += this.ValidateFinished;
                            DTMModule.Delegates.DelegateStateChanged -= OnStateChange;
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

        //**********************************************************************
        void OnConnectRequestFailed(string reason)
        {
            // Passes the converter's failure reason where the other error boxes pass a fixed text
            // such as "Upload failed".
            ToolFunctions.ShowErrorMessage(DTMModule, VAR.MsgConnectError.ToString(), reason);
        }
    }
}
