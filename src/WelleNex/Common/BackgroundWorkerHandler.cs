/*
 * Tracks how many background workers are running in the process and raises a parameterless event
 * when that count crosses between zero and non-zero. Activate and End change the count under a
 * lock. The count setter then recomputes the boolean flag, and the flag setter fires ActiveChanged
 * only when the flag really flips. Handlers are added with Subscribe and run synchronously on the
 * thread that changed the count, while both locks are held.
 */
using System.Threading;

namespace WelleNex.Common
{
    public class BackgroundWorkerHandler
    {
        private readonly static object _activeWorkerCountLockObject = new object();
        private static int _activeWorkerCount;
        public static int ActiveWorkerCount
        {
            get
            {
                return _activeWorkerCount;
            }
            private set
            {
                var lockTaken = false;
                try
                {
                    Monitor.Enter(_activeWorkerCountLockObject, ref lockTaken);
                    _activeWorkerCount = value;
                    // Recomputed on every write, so 1 to 0 gives false and 0 to 1 gives true; a
                    // count pushed below zero by extra End calls also reads as false.
                    IsAnyWorkerActive = _activeWorkerCount > 0;
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(_activeWorkerCountLockObject);
                    }
                }
            }
        }

        private static readonly object _isAnyWorkerActiveLockObject = new object();
        private static bool _isAnyWorkerActive;

        public static bool IsAnyWorkerActive
        {
            get
            {
                return _isAnyWorkerActive;
            }
            private set
            {
                var lockTaken = false;
                try
                {
                    Monitor.Enter(_isAnyWorkerActiveLockObject, ref lockTaken);
                    // Skips repeat notifications, so going from 1 to 2 workers raises nothing.
                    if (_isAnyWorkerActive != value)
                    {
                        _isAnyWorkerActive = value;
                        OnActiveChanged();
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(_isAnyWorkerActiveLockObject);
                    }
                }
            }
        }

        public static void Activate()
        {
            lock (_activeWorkerCountLockObject)
            {
                // The setter enters this same lock again. Monitor lets the owning thread re-enter,
                // and holding the lock here makes the read, increment and write one step.
                ActiveWorkerCount++;
            }
        }

        public static void End()
        {
            lock (_activeWorkerCountLockObject)
            {
                ActiveWorkerCount--;
            }
        }

        private static event ActiveChangeHandler ActiveChanged;

        public static void Subscribe(ActiveChangeHandler handler)
        {
            ActiveChanged += handler;
        }

        private static void OnActiveChanged()
        {
            if (ActiveChanged != null)
            {
                ActiveChanged();
            }
        }
    }
}
