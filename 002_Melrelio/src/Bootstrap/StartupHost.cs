namespace Bootstrap
{
    using A1VV1Qs7z7itchtsqMpC;
    using SimotionClient;
    using Kr1bGxsP2MvUH9omhjW9;
    using lixpFhsWhtPtvsgW5Z6f;
    using xge4f6sj8QMevd9n7Gt0;

    internal class StartupHost : SimotionConnectionBase
    {
        /// <summary>
        /// Shared instance slot; nothing shown ever assigns it, so both static accessors only read
        /// it.
        /// </summary>
        private static object instance;

        // Methods
        protected override void InitializeSession()
        {
            // The host must exist before Initialize is called on it, since this connection is
            // handed to it.
            _AGL_DataReceiver = new ServiceHost();
            ((IConnectionOwner)_AGL_DataReceiver).Initialize(this);
        }

        public StartupHost()
        {
            EnvironmentSetup.zSFsjNY1TV9();
            ProcessGuard.w7UMn7Nve84();
        }

        internal static bool IsInstanceMissing() => 
            (instance == null);

        /// <summary>
        /// Unchecked cast; returns null while no instance is stored.
        /// </summary>
        internal static StartupHost GetInstance2() => 
            ((StartupHost)instance);
    }
}
