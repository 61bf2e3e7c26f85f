using System.Runtime.CompilerServices;

// The test project reaches the internal callback path (NOTIFICATION, CallbackMessageReceiver, MemoryManager).
[assembly: InternalsVisibleTo("Melrelio.Tests")]
