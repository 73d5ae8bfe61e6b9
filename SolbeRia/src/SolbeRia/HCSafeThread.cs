/*
 * Starts delegates on new threads at once and returns each thread so that the caller can keep or
 * join it.
 */
using System.Threading;
using System.Windows.Forms;

namespace SolbeRia {
    public class HCSafeThread {

        /// <summary>
        /// The delegate's Invoke method is the thread's entry point, so the delegate runs on the
        /// new thread.
        /// </summary>
        static public Thread Start(VEmpty Del) {
            Thread NewThread = new Thread(Del.Invoke);
            NewThread.Start();
            return NewThread;
        }

        static public Thread Start(VObject Del, object Value) {
            Thread NewThread = new Thread(Del.Invoke);
            NewThread.Start(Value);
            return NewThread;
        }

        static public Thread StartSTA(VObject Del, object Value) {
            Thread NewThread = new Thread(Del.Invoke);
            // The apartment state can only be set before Start, which is why it comes first;
            // TrySetApartmentState returns false instead of throwing if the state cannot be
            // applied.
            NewThread.TrySetApartmentState(ApartmentState.STA);
            NewThread.Start(Value);
            return NewThread;
        }

        static public void Sleep(int Milliseconds) {
            System.Threading.Thread.Sleep(Milliseconds);
        }

    }
}
