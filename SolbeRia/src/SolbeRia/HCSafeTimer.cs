/*
 * Holds a threading timer that runs the given callback, with null state, after Due milliseconds
 * and then every Period, and allows it to be rescheduled and disposed.
 */
using System;
using System.Threading;

namespace SolbeRia {

    public class HCSafeTimer : IDisposable {

        private Timer MyTimer;

        public HCSafeTimer( VObject Del, int Due, int Period ) {
            MyTimer = new Timer(Del.Invoke, null, Due, Period);
        }

        public void Change( int Due, int Period ) {
            if (MyTimer != null) {
                try {
                    MyTimer.Change(Due, Period);
                }catch {
                    // When Change throws, the reference is dropped, so later Change calls do
                    // nothing.
                    MyTimer = null;
                }
            }
        }

        public void Dispose() {
            if (MyTimer != null) {
                MyTimer.Dispose();
                // Clearing the field makes a second Dispose a no-op.
                MyTimer = null;
            }
        }

    }
}
