using System.Runtime.CompilerServices;
using Melrelio.AGLink;

namespace AGLinkAsyncClient
{
    internal abstract partial class AgLinkClientBase
    {
        public event AsyncEventHandler OnNCKPIFDeleCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.cachedValue126 += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.cachedValue126 -= value; }
        }

        public event AsyncEventHandler OnNCKPIFXFerCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.cachedValue127 += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.cachedValue127 -= value; }
        }

        public event AsyncEventHandler OnNCKPIFProtCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.cachedValue128 += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.cachedValue128 -= value; }
        }

        public event AsyncEventHandler OnNCKPIFRenaCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.cachedValue129 += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.cachedValue129 -= value; }
        }

        public event AsyncEventHandler OnNCKPILoginCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.cachedValue130 += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.cachedValue130 -= value; }
        }

        public event AsyncEventHandler OnNCKPILogoutCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.cachedValue131 += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.cachedValue131 -= value; }
        }

        public event AsyncEventHandler OnNCKPIFOpenCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.cachedValue132 += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.cachedValue132 -= value; }
        }

        public event AsyncEventHandler OnNCKPIFOperCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.cachedValue133 += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.cachedValue133 -= value; }
        }

        public event AsyncEventHandler OnNCKPIFSeekCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.cachedValue134 += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.cachedValue134 -= value; }
        }

        public event AsyncEventHandler OnNCKPIFClosCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.cachedValue135 += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.cachedValue135 -= value; }
        }

        public event AsyncEventHandler OnNCKPICopyCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.cachedValue136 += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.cachedValue136 -= value; }
        }

        public event AsyncEventHandler OnNCKPIProrCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.cachedValue137 += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.cachedValue137 -= value; }
        }

        public event AsyncEventHandler OnNCKPICancelCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.cachedValue138 += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.cachedValue138 -= value; }
        }

        public event AsyncEventHandler OnNCKPICrcednCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.cachedValue139 += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.cachedValue139 -= value; }
        }

        public event AsyncEventHandler OnNCKPIDeleceCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.cachedValue140 += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.cachedValue140 -= value; }
        }

        public event AsyncEventHandler OnNCKPIDeletoCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.cachedValue141 += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.cachedValue141 -= value; }
        }

        public event AsyncEventHandler OnNCKPICreatoCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.cachedValue142 += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.cachedValue142 -= value; }
        }
    }
}
