internal static partial class Sequences {
    private static partial class Enumeration {
        /// <summary>
        /// An item that <see cref="ItemEnumerator"/> yields.
        /// </summary>
        internal sealed class Item {
        }

        internal sealed partial class ItemEnumerator {
            private int state;
            private Item current;
            private int initialThreadId;

            Item System.Collections.Generic.IEnumerator<Item>.Current {
                [System.Diagnostics.DebuggerHidden]
                get {
                    return current;
                }
            }

            object System.Collections.IEnumerator.Current {
                [System.Diagnostics.DebuggerHidden]
                get {
                    return current;
                }
            }

            /// <summary>
            /// The body that yields the items runs in the engine.
            /// </summary>
            public bool MoveNext() {
                object[] args = new object[] { this };
                return (bool)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), string.Empty, args);
            }

            [System.Diagnostics.DebuggerHidden]
            void System.Collections.IEnumerator.Reset() {
                throw new System.NotSupportedException();
            }

            [System.Diagnostics.DebuggerHidden]
            void System.IDisposable.Dispose() {
            }

            /// <summary>
            /// The first enumeration on the thread that created this instance takes the instance
            /// itself; any other gets a new one.
            /// </summary>
            [System.Diagnostics.DebuggerHidden]
            System.Collections.Generic.IEnumerator<Item> System.Collections.Generic.IEnumerable<Item>.GetEnumerator() {
                if (state == -2 && initialThreadId == System.Threading.Thread.CurrentThread.ManagedThreadId) {
                    state = 0;
                    return this;
                }
                return new ItemEnumerator(0);
            }

            [System.Diagnostics.DebuggerHidden]
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
                return ((System.Collections.Generic.IEnumerable<Item>)this).GetEnumerator();
            }
        }
    }
}
