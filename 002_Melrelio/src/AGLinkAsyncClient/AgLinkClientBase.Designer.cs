using System.Runtime.CompilerServices;
using Melrelio.AGLink;

namespace AGLinkAsyncClient
{
    internal abstract partial class AgLinkClientBase
    {
        public event AsyncEventHandler OnNCKPIFDeleCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.nckPIFDeleCompletedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.nckPIFDeleCompletedHandler -= value; }
        }

        public event AsyncEventHandler OnNCKPIFXFerCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.nckPIFXFerCompletedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.nckPIFXFerCompletedHandler -= value; }
        }

        public event AsyncEventHandler OnNCKPIFProtCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.nckPIFProtCompletedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.nckPIFProtCompletedHandler -= value; }
        }

        public event AsyncEventHandler OnNCKPIFRenaCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.nckPIFRenaCompletedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.nckPIFRenaCompletedHandler -= value; }
        }

        public event AsyncEventHandler OnNCKPILoginCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.nckPILoginCompletedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.nckPILoginCompletedHandler -= value; }
        }

        public event AsyncEventHandler OnNCKPILogoutCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.nckPILogoutCompletedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.nckPILogoutCompletedHandler -= value; }
        }

        public event AsyncEventHandler OnNCKPIFOpenCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.nckPIFOpenCompletedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.nckPIFOpenCompletedHandler -= value; }
        }

        public event AsyncEventHandler OnNCKPIFOperCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.nckPIFOperCompletedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.nckPIFOperCompletedHandler -= value; }
        }

        public event AsyncEventHandler OnNCKPIFSeekCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.nckPIFSeekCompletedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.nckPIFSeekCompletedHandler -= value; }
        }

        public event AsyncEventHandler OnNCKPIFClosCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.nckPIFClosCompletedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.nckPIFClosCompletedHandler -= value; }
        }

        public event AsyncEventHandler OnNCKPICopyCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.nckPICopyCompletedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.nckPICopyCompletedHandler -= value; }
        }

        public event AsyncEventHandler OnNCKPIProrCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.nckPIProrCompletedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.nckPIProrCompletedHandler -= value; }
        }

        public event AsyncEventHandler OnNCKPICancelCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.nckPICancelCompletedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.nckPICancelCompletedHandler -= value; }
        }

        public event AsyncEventHandler OnNCKPICrcednCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.nckPICrcednCompletedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.nckPICrcednCompletedHandler -= value; }
        }

        public event AsyncEventHandler OnNCKPIDeleceCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.nckPIDeleceCompletedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.nckPIDeleceCompletedHandler -= value; }
        }

        public event AsyncEventHandler OnNCKPIDeletoCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.nckPIDeletoCompletedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.nckPIDeletoCompletedHandler -= value; }
        }

        public event AsyncEventHandler OnNCKPICreatoCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.nckPICreatoCompletedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.nckPICreatoCompletedHandler -= value; }
        }
    }
}
