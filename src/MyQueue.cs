using System;

using System.Collections.Concurrent;

using System.Collections.Generic;



using System.Threading;



namespace CraigslistEmailHarvester

{
    /// <summary>

    /// Concrete class that extends a Queue. Here we wrap the original queue methods in our own methods and use a semaphore

    /// to block the queue if its empty.

    /// </summary>

    public class MyQueue<T> : Queue<T> // probably not safe to write Queue class 

    {                                        // so extend it and reimplement the needed methods

        /// <summary>
        /// Counts queued items. Dequeue waits on it, so it starts at zero.
        /// </summary>
        private Semaphore _semaphore;

        /// <summary>
        /// Counts free slots. Enqueue blocks once capacity items are waiting.
        /// </summary>
        private Semaphore _slots;

        private Mutex _mutex;

        private Dictionary<string, bool> _dict;



        /// <summary>

        /// Constructor takes a queue capacity as param

        /// </summary>

        /// <param name="capacity">queue capacity</param>

        public MyQueue(int capacity) : base(capacity)

        {

            // Both semaphores share the capacity bound, so capacity 3 starts with 0 items and 3
            // free slots. Enqueue and Dequeue hide the base methods rather than override them, so
            // the blocking only applies when called through a MyQueue reference.
            _semaphore = new Semaphore(0, capacity);

            _slots = new Semaphore(capacity, capacity);

            _mutex = new Mutex();

            _dict = new Dictionary<string, bool>();

        }



        /// <summary>

        /// Thread safe dequeue; blocks until an item is available.

        /// </summary>

        public T Dequeue()

        {

            // wait on sema to avail

            _semaphore.WaitOne();



            // Wait on mutex

            _mutex.WaitOne();



            // operate on queue

            T d = base.Dequeue();



            // Release mutex

            _mutex.ReleaseMutex();



            // free the slot the item held

            _slots.Release();



            return d;

        }



        /// <summary>

        /// Thread safe enqueue; blocks while the queue is full, then signals one waiting consumer.

        /// </summary>

        public void Enqueue(T obj)

        {

            // wait on a free slot so the queue holds at most its capacity

            _slots.WaitOne();



            // wait on mutex before enqueue

            _mutex.WaitOne();



            // perform an enqueue

            base.Enqueue(obj);



            // release the sema for the added item

            _semaphore.Release();



            // release mutex

            _mutex.ReleaseMutex();

        }

    }

}
