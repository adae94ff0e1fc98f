internal static partial class Sequences {
    private static partial class Enumeration {
        internal sealed partial class ItemEnumerator : System.Collections.Generic.IEnumerable<Sequences.Enumeration.Item>, System.Collections.Generic.IEnumerator<Sequences.Enumeration.Item>, System.Collections.IEnumerable, System.Collections.IEnumerator, System.IDisposable {
            [System.Diagnostics.DebuggerHidden]
            public ItemEnumerator(int state){
                // Stores the caller's starting state value unchanged.
                this.state = state;
                // Keeps the managed id of the thread that built this enumerator.
                initialThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            }
        }
    }
}
