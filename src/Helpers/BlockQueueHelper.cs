/*
 * Hands objects from any thread to subscribers on one background thread through two bounded
 * queues: one for general data and one for log entries. Callers subscribe with BindAction or
 * BindWriteLogAction, then push items with QueueWrite or QueueWriteLog. The first push starts the
 * shared worker thread, which takes one item from each queue per pass and raises the matching
 * event. The queues, events and thread are static, so every caller in the process shares them. An
 * item dequeued while no handler is bound is dropped.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace ELDANOR.IR.Startup.Helpers
{
    class BlockQueueHelper
    {
        /// <summary>
        /// Raised on the worker thread for each item taken from blockQueue; BindAction adds
        /// handlers without checking for duplicates, so binding the same handler twice delivers
        /// each item twice.
        /// </summary>
        private static event Action<object> OnReadData;
        /// <param name="action">外部事件响应</param>
        public static void BindAction(Action<object> action)
        {
            OnReadData += action;
        }
        public static void ClearAllEvents(object objectHasEvents, string eventName)
        {
            // Sets the backing field of the named instance event on objectHasEvents to null, which
            // drops all of its handlers. Static events such as OnReadData are never matched,
            // because only instance events are searched.
            if (objectHasEvents == null) return;
            try
            {
                var eventInfos = objectHasEvents.GetType().GetEvents(BindingFlags.Instance
                    | BindingFlags.Public | BindingFlags.NonPublic);
                if (eventInfos == null || eventInfos.Length < 1) return;
                foreach (var info in eventInfos)
                {
                    if (info.Name == eventName)
                    {
                        FieldInfo field = info.DeclaringType.GetField(eventName, BindingFlags.Instance
                                    | BindingFlags.Public | BindingFlags.NonPublic);
                        // The field is looked up by the event's own name on its declaring type; if
                        // there is none, or anything throws, the method returns without changing
                        // anything.
                        if (field == null) break;
                        field.SetValue(objectHasEvents, null);
                        break;
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Holds up to 1,000,000 data items; once it is full, Enqueue blocks the caller until the
        /// worker removes one.
        /// </summary>
        private static readonly BlockQueue<object> blockQueue = new BlockQueue<object>(1000000);

        /// <summary>
        /// Bounded queue guarded by a lock on the inner Queue; Monitor.Wait and PulseAll make
        /// producers wait while it is full and consumers wait while it is empty.
        /// </summary>
        private class BlockQueue<T>
        {
            private readonly Queue<T> queue = new Queue<T>();
            private readonly int maxSize;
            private bool closing;

            public BlockQueue(int maxSize)
            {
                this.maxSize = maxSize;
            }

            public void Enqueue(T item)
            {
                lock (queue)
                {
                    // A while loop, because after a PulseAll another producer may fill the queue
                    // again before this thread gets the lock back.
                    while (queue.Count >= maxSize)
                    {
                        Monitor.Wait(queue);
                    }
                    queue.Enqueue(item);
                    // Consumers can only be waiting while the queue is empty, so a pulse is needed
                    // only on the step from empty to one item.
                    if (queue.Count == 1)
                    {
                        // wake up any blocked dequeue
                        Monitor.PulseAll(queue);
                    }
                }
            }

            public bool TryDequeue(out T value)
            {
                lock (queue)
                {
                    while (queue.Count == 0)
                    {
                        // A closed, empty queue returns false instead of waiting; items still
                        // queued after Close are handed out first.
                        if (closing)
                        {
                            value = default(T);
                            return false;
                        }
                        Monitor.Wait(queue);
                    }
                    value = queue.Dequeue();
                    // A count of maxSize - 1 means the queue was full a moment ago, the only state
                    // in which producers can be waiting; with maxSize 1000000 it pulses only on
                    // the drop from 1000000 to 999999.
                    if (queue.Count == maxSize - 1)
                    {
                        // wake up any blocked enqueue
                        Monitor.PulseAll(queue);
                    }
                    return true;
                }
            }

            public int Count()
            {
                lock (queue)
                {
                    return queue.Count;
                }
            }

            public void Close()
            {
                lock (queue)
                {
                    closing = true;
                    Monitor.PulseAll(queue);
                }
            }
            public void Clear()
            {
                lock (queue)
                {
                    queue.Clear();
                    // wake up any blocked enqueue
                    Monitor.PulseAll(queue);
                }
            }
        }

        /// <summary>
        /// Discards pending data items only; the log queue keeps its entries.
        /// </summary>
        public static void Clear()
        {
            blockQueue.Clear();
        }
        private static event Action<object> OnWriteLogData;

        // 绑定外部写log事件
        public static void BindWriteLogAction(Action<object> action)
        {
            // Only the first handler is kept; later calls are ignored while one is bound.
            if (OnWriteLogData == null)
            {
                OnWriteLogData += action;
            }
        }

        public static void QueueWrite(object obj)
        {
            blockQueue.Enqueue(obj);
            StartWorker();
        }
        private static readonly BlockQueue<object> blockLogQueue = new BlockQueue<object>(1000000);

        public static void QueueWriteLog(object obj)
        {
            blockLogQueue.Enqueue(obj);
            StartWorker();
        }
        private static bool _started = false;

        private static void StartWorker()
        {
            // _started is set once the worker is started, so later pushes skip Start; a Thread
            // object can be started only once, so the check and the start are made under one lock.
            lock (th)
            {
                if (!_started && th.ThreadState != ThreadState.Running)
                {
                    _started = true;
                    th.IsBackground = true;
                    th.Start();
                }
            }
        }
        /// <summary>
        /// One consumer thread serves both queues; it is set as a background thread so it does not
        /// keep the process alive.
        /// </summary>
        private static readonly Thread th = new Thread(ThreadWrite);
        private static void ThreadWrite()
        {
            while (_started)
            {
                // Count is checked before TryDequeue so the thread does not block on an empty data
                // queue and can go on to the log queue; each pass takes at most one item from each
                // queue, then sleeps 1 ms.
                if (blockQueue.Count() > 0)
                {
                    object obj;
                    if (blockQueue.TryDequeue(out obj))
                    {
                        if (OnReadData != null)
                        {
                            // Handlers run on this worker thread, not on the thread that queued
                            // the item.
                            OnReadData(obj);
                        }
                    }
                }
                if (blockLogQueue.Count() > 0)
                {
                    object obj;
                    if (blockLogQueue.TryDequeue(out obj))
                    {
                        if (OnWriteLogData != null)
                        {
                            OnWriteLogData(obj);
                        }
                    }
                }
                Thread.Sleep(1);
            }
        }
    }
}
