using System;
using System.Windows.Forms;

namespace Melrelio.AGLink
{
    /// <summary>
    /// Receives the completions of the driver as window messages (AGLink4Message) instead of
    /// callbacks: the notifications name a window of this receiver and a message number. A PLC
    /// message carries the connection number (wParam) and the job number (lParam), and the job's
    /// result is fetched from the driver; an NCK message carries the progress (wParam current,
    /// lParam maximum). The results go through a CallbackConsumer like those of the callbacks.
    /// </summary>
    internal class NativeMessageReceiver : NativeWindow, IDataReceiver
    {
        private const int WM_USER = 0x0400;
        private const int WM_AGL_PLC = WM_USER + 1;
        private const int WM_AGL_NCK = WM_USER + 2;

        private CallbackConsumer _Consumer;
        private bool _Disposed;

        public bool Connected { get; set; }

        public void Initialize(IDataConsumer aglink)
        {
            _Consumer = new CallbackConsumer(aglink);
            CreateHandle(new CreateParams());
        }

        public AGL4.NOTIFICATION CreatePLCNotification()
        {
            AGL4.NOTIFICATION notify = new AGL4.NOTIFICATION();
            notify.hWnd = Handle;
            notify.WndMessage = WM_AGL_PLC;
            return notify;
        }

        public AGL4.NOTIFICATION CreateNCKNotification()
        {
            AGL4.NOTIFICATION notify = new AGL4.NOTIFICATION();
            notify.hWnd = Handle;
            notify.WndMessage = WM_AGL_NCK;
            return notify;
        }

        protected override void WndProc(ref Message m)
        {
            if (!_Disposed && m.Msg == WM_AGL_PLC)
            {
                ConsumerData cd = new ConsumerData();
                cd.ConnNr = m.WParam.ToInt32();
                cd.JobNr = m.LParam.ToInt32();
                AGL4.RESULT40 result = new AGL4.RESULT40();
                AGL4.GetLastJobResult(cd.ConnNr, ref result);
                cd.Result = result;
                _Consumer.AddData(cd);
            }
            else if (!_Disposed && m.Msg == WM_AGL_NCK)
            {
                ConsumerData cd = new ConsumerData();
                AGL4.PROGRESS progress = new AGL4.PROGRESS();
                progress.AktVal = m.WParam.ToInt32();
                progress.MaxVal = m.LParam.ToInt32();
                cd.Progress = progress;
                _Consumer.AddData(cd);
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        public void Dispose()
        {
            if (!_Disposed)
            {
                _Disposed = true;
                DestroyHandle();
                if (_Consumer != null)
                    _Consumer.Dispose();
            }
        }
    }
}
