using System;
using System.Threading;

namespace DrateTo.FunIsp
{
    public class IspEngine
    {
        static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private Thread threadIsp = null;



        public static IspEngine instance = null;


        public IspEngine()
        {
            log.Info(GetType().Name);
            // The newest engine always replaces the static instance, so Start and End act on the
            // last one built.
            instance = this;
        }

        public static void Start()
        {
            log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (instance == null)
                instance = new IspEngine();

            // The worker runs IspAction.instance.IspProcess, not a method of this engine; each
            // call makes a fresh thread, unless a job is still running. A job being cancelled
            // (End) may still be unwinding, so the new thread first waits for it to finish.
            Thread prev = instance.threadIsp;
            if (prev != null && prev.IsAlive && (prev.ThreadState & ThreadState.AbortRequested) == 0)
                return;
            instance.threadIsp = new Thread(() => { if (prev != null) prev.Join(); DrateTo.FunIsp.IspAction.instance.IspProcess(); });
            instance.threadIsp.Start();
        }

        public static void End()
        {
            log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (instance == null)
                return;

            // Only a live worker is aborted; a job that has already finished or never started
            // leaves nothing to stop.
            if (instance.threadIsp != null)
                if (instance.threadIsp.IsAlive)
                    instance.threadIsp.Abort();
        }



    }

    public class EventAction_EventArgs : EventArgs
    {
        public DrateTo.FunIsp.IspOp act;
        public EventAction_EventArgs(DrateTo.FunIsp.IspOp act)
        {
            this.act = act;
        }
    }

}
