using System;

namespace Melrelio.AGLink.Extensions
{
    /// <summary>
    /// Drives NCK cyclic reading as a chain of asynchronous jobs: init, start, then one read job
    /// re-issued after each completion. _IsBusy blocks new commands while a job is pending.
    /// </summary>
    class NCKCyclicReader : INCKCyclicReader
    {
        public event AsyncNCKCyclicReadEventHandler OnDataReceived;

        protected void FireDataRecevied(AGLinkDynamicEventArgs<NCKCyclicRead> e)
        {
            if (OnDataReceived != null)
            {
                OnDataReceived(e);
            }
        }

        public event CyclicReaderErrorEventHandler ErrorOccurred;

        protected void FireErrorOccurred(CyclicReaderErrorEventArgs e)
        {
            if (ErrorOccurred != null)
            {
                ErrorOccurred(this, e);
            }
        }

        /// <summary>
        /// Gets or sets the time interval between the call of the Read method of the underlying provider.
        /// </summary>
        /// <value>The intervall as milliseconds.</value>
        public Int32 Intervall
        {
            get { return _Intervall; }
            set { _Intervall = value; }
        }

        /// <summary>
        ///  Gets or sets the maximum number of cycles.
        /// </summary>
        /// <value>The maximum number of cycles.</value>
        public Int32 MaxCycles
        {
            get { return _CycleCount; }
            set { _CycleCount = value; }
        }

        /// <summary>
        /// Gets the current cycle counter. It's the number of calling of the Read method of the underlying provider.
        /// </summary>
        /// <value>The current cycle counter.</value>
        public Int32 CurrentCycleCount { get { return _CurrentCycleCount; } }

        /// <summary>
        /// Gets a value indecating whether the CyclicReader is active.
        /// </summary>
        public Boolean IsActive { get { return _IsActive; } }

        /// <summary>
        /// Gets a value indecating whether the CyclicReader is paused.
        /// </summary>
        public Boolean IsPaused { get { return _IsPaused; } }


        /// <summary>
        /// Completions are matched by job number; -1 means no job is pending, so no completion is
        /// taken as ours.
        /// </summary>
        private Int32 _ActualReadJobNr = -1;
        private Int32 _ActualJobNr = -1;
        /// <summary>
        /// A negative limit means reading continues until stopped.
        /// </summary>
        private Int32 _CycleCount = -1;

        private AGL4.NckDataRW[] _Data;
        private IAGLink4 _AGLink;
        private Int32 _Handle;
        private Int32 _CurrentCycleCount;
        private Int32 _Intervall = 1000;
        private Boolean _IsActive;
        private Boolean _IsPaused;
        private Boolean _IsBusy;

        /// <summary>
        /// Initializes a new instance of the <see cref="NCKCyclicReader"/> class.
        /// </summary>
        /// <param name="aglink">The underlying connection object.</param>
        public NCKCyclicReader(IAGLink4 aglink)
        {
            aglink.OnNCKGetCyclicReadExCompleted += _AGLink_OnNCKGetCyclicReadExCompleted;
            aglink.OnNCKInitCyclicReadExCompleted += _AGLink_OnNCKInitCyclicReadExCompleted;
            aglink.OnNCKExitCyclicReadCompleted += _AGLink_OnNCKExitCyclicReadCompleted;
            aglink.OnNCKStartCyclicReadCompleted += _AGLink_OnNCKStartCyclicReadCompleted;
            aglink.OnNCKStopCyclicReadCompleted += _AGLink_OnNCKStopCyclicReadCompleted;
            // The reader subscribes to the connection's events and never unsubscribes.
            aglink.OnDisconnected += new ConnectionEventHandler(aglink_OnDisconnected);

            _AGLink = aglink;
        }
        /// <summary>
        /// Handles the OnDisconnected event of the aglink control which resets the member variables to begin so that eerything will work as expected after a reconnection.
        /// </summary>
        /// <param name="sender">The aglink object.</param>
        void aglink_OnDisconnected(IAGLink4 sender)
        {
            // State is cleared after Stop so a new Start is accepted after reconnecting.
            Stop();
            _Handle = -1;
            _IsActive = false;
            _IsBusy = false;
            _IsPaused = false;
        }
        /// <summary>
        /// Handles the API initCyclicReadEx's receiver.
        /// </summary>
        /// <param name="e">The AGLinkDynamicEventArgs instance containing the event data.</param>
        private void _AGLink_OnNCKInitCyclicReadExCompleted(AGLinkDynamicEventArgs<int> e)
        {
            // Events for jobs issued by other callers on the same connection are ignored.
            if (_ActualJobNr == e.JobNr)
            {
                if (e.Result != 0)
                {
                    _IsBusy = false;
                    FireDataRecevied(new AGLinkDynamicEventArgs<NCKCyclicRead>(new NCKCyclicRead(_Data, _Handle), _AGLink, e.Result, e.JobNr, e.ErrorMsg, e.Time));
                }
                else
                {
                    _Handle = e.EventData;

                    // Start is issued only after init succeeds, because it needs the handle just
                    // received.
                    _ActualJobNr = _AGLink.NCK_StartCyclicRead(_Handle);
                    JobIssued(FunctionType.NCK_StartCyclicRead);
                }
            }
        }
        /// <summary>
        /// Handles the API startCyclicRead's receiver.
        /// </summary>
        /// <param name="e">The AGLinkEventArgs instance containing the event data.</param>
        private void _AGLink_OnNCKStartCyclicReadCompleted(AGLinkEventArgs e)
        {
            if (_ActualJobNr == e.JobNr)
            {
                _IsPaused = false;
                _IsActive = true;
                _IsBusy = false;

                if (e.Result != 0)
                {
                    _IsActive = false;
                    FireDataRecevied(new AGLinkDynamicEventArgs<NCKCyclicRead>(new NCKCyclicRead(_Data, _Handle), _AGLink, e.Result, e.JobNr, e.ErrorMsg, e.Time));
                }
                else
                {
                    _CurrentCycleCount = 0;
                    // The first read is issued right here, so the cycle counter starts at 1.
                    _ActualReadJobNr = _AGLink.NCK_GetCyclicReadEx(ref _Data, _Handle);
                    if (_ActualReadJobNr < 0)
                    {
                        FireErrorOccurred(new CyclicReaderErrorEventArgs(_ActualReadJobNr, FunctionType.NCK_GetCyclicReadEx));
                    }
                    else
                    {
                        _CurrentCycleCount++;
                    }
                }
            }
        }
        /// <summary>
        /// Handles the API stopCyclicRead's receiver.
        /// </summary>
        /// <param name="e">The AGLinkEventArgs instance containing the event data.</param>
        void _AGLink_OnNCKStopCyclicReadCompleted(AGLinkEventArgs e)
        {
            if (_ActualJobNr == e.JobNr)
            {
                _IsPaused = true;
                _IsActive = false;
                _IsBusy = false;
            }
        }
        /// <summary>
        /// Handles the API exitCyclicRead's receiver.
        /// </summary>
        /// <param name="e">The AGLinkEventArgs instance containing the event data.</param>
        void _AGLink_OnNCKExitCyclicReadCompleted(AGLinkEventArgs e)
        {
            if (_ActualJobNr == e.JobNr)
            {
                _Handle = -1;
                _IsActive = false;
                _IsPaused = false;
                _IsBusy = false;
            }
        }

        /// <summary>
        /// Handles the API getCyclicRead's receiver wich recieves all data until the results are ready or a timeout has occured or the CyclicReader is stopped or the connection is clsed.
        /// </summary>
        /// <param name="e">The AGLinkDynamicEventArgs instance containing the event data.</param>
        void _AGLink_OnNCKGetCyclicReadExCompleted(AGLinkDynamicEventArgs<NCKCyclicRead> e)
        {
            if (_ActualReadJobNr == e.JobNr)
            {
                // A completion arriving after the connection dropped is treated like an error.
                if (e.Result != 0 || _AGLink.Connected == false)
                {
                    // Im Pausenmodus kann der Job noch gelöscht werden
                    // Also auf den Error nicht reagieren
                    if (e.Result != AGL4.AGL40_JOB_REMOVED)
                    {
                        Stop();
                        FireDataRecevied(e);
                    }
                }
                else
                {
                    _Data = e.EventData.DataRW;
                    FireDataRecevied(e);

                    // Example: MaxCycles 3 allows reads 1 to 3, then Stop; MaxCycles -1 never
                    // stops.
                    if (_CurrentCycleCount < _CycleCount || _CycleCount < 0)
                    {
                        _ActualReadJobNr = _AGLink.NCK_GetCyclicReadEx(ref _Data, _Handle);
                        if (_ActualReadJobNr < 0)
                        {
                            FireErrorOccurred(new CyclicReaderErrorEventArgs(_ActualReadJobNr, FunctionType.NCK_GetCyclicReadEx));
                        }
                        // Counts the attempt even if issuing the read failed.
                        _CurrentCycleCount++;
                    }
                    else
                    {
                        Stop();
                    }
                }
            }
        }

        /// <summary>
        /// Reports a job the driver refused (a negative job number). The reader stays busy only
        /// while an issued job is pending.
        /// </summary>
        private void JobIssued(FunctionType function)
        {
            if (_ActualJobNr < 0)
            {
                FireErrorOccurred(new CyclicReaderErrorEventArgs(_ActualJobNr, function));
            }
            _IsBusy = _ActualJobNr >= 0;
        }

        /// <summary>
        /// Start the cyclic read property
        /// </summary>
        public void Start(AGL4.NckDataRW[] datadefinition, bool informOnChange)
        {
            // Ignored unless the reader is fully idle, so Start cannot overlap a running or paused
            // cycle.
            if (_IsActive == false && _IsPaused == false && _IsBusy == false)
            {
                _Data = datadefinition;

                _ActualJobNr = _AGLink.NCK_InitCyclicReadEx(_Intervall, informOnChange, ref _Data, out _Handle);
                JobIssued(FunctionType.NCK_InitCyclicReadEx);
            }
        }

        /// <summary>
        /// Stop the cyclic read property
        /// </summary>
        public void Stop()
        {
            //Ist der Lesevorgang gestartet, oder steht er zurzeit auf Pause
            if (_IsActive == true || _IsPaused == true)
            {
                // Im Normalfall nicht stoppen wenn normales Stoppen noch nicht abgeschlossen wurde
                if (_IsBusy == false)
                {
                    // Synchronous stop with a 3000 ms timeout; only if it succeeds is the pending
                    // read job deleted.
                    if (AGL4.NCK_StopCyclicRead(_AGLink.ConnNr, _Handle, 3000) == 0)
                    {
                        // Wait limit is twice the connection timeout in milliseconds; a Timeout of
                        // -5000 gives 10000 ms.
                        Double tm = Math.Abs(_AGLink.Timeout * 2);
                        UInt32 start = AGL4.GetTickCount();
                        UInt32 elapsedTime = 0;
                        do
                        {
                            // Polling ends once the job is deleted, its result is available, or
                            // its state reaches 4 or more.
                            Int32 deleted = AGL4.DeleteJob(_AGLink.DevNr, _ActualReadJobNr);

                            if (deleted != 0)
                            {
                                break;
                            }
                            else
                            {
                                AGL4.RESULT40 res = new AGL4.RESULT40();
                                Int32 hasResult = AGL4.GetJobResult(_AGLink.DevNr, _ActualReadJobNr, ref res);
                                // Zyklischen Aufruf beenden wenn der Aufruf beentet wurde
                                if (hasResult != 0 || res.State >= 4)
                                {
                                    break;
                                }
                                else
                                {
                                    //Warme 10-Millisekunden um die Systemauslastung zu verringern
                                    System.Threading.Thread.Sleep(10);
                                    UInt32 stop = AGL4.GetTickCount();
                                    // Lese den Differenzbetrag aus
                                    elapsedTime = stop - start;
                                }
                            }
                        }
                        while (elapsedTime < tm);
                    }
                    // Exit is issued whether or not the stop succeeded; once issued, _IsBusy stays set
                    // until its completion.
                    _ActualJobNr = _AGLink.NCK_ExitCyclicRead(_Handle);
                    JobIssued(FunctionType.NCK_ExitCyclicRead);
                }
            }
        }

        /// <summary>
        /// Pause the cyclic read property
        /// </summary>
        public void Pause()
        {
            // Pause and Resume rely on completion events, which arrive only in asynchronous mode,
            // signalled by a negative Timeout.
            if (_AGLink.Timeout >= 0)
            {
                throw new Exception("AGLink must be in asynchronious mode to use this CyclicReader");
            }

            if (_IsActive == true && _IsPaused == false && _IsBusy == false)
            {
                _ActualJobNr = _AGLink.NCK_StopCyclicRead(_Handle);
                JobIssued(FunctionType.NCK_StopCyclicRead);
            }
        }

        /// <summary>
        /// Resume the cyclic read property
        /// </summary>
        public void Resume()
        {
            if (_AGLink.Timeout >= 0)
            {
                throw new Exception("AGLink must be in asynchronious mode to use this CyclicReader");
            }

            if (_IsActive == false && _IsPaused == true && _IsBusy == false)
            {
                _ActualJobNr = _AGLink.NCK_StartCyclicRead(_Handle);
                JobIssued(FunctionType.NCK_StartCyclicRead);
            }
        }
    }
}
