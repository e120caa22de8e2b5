/*
 * Exercises MyQueue as a bounded blocking queue: Dequeue waits while empty, Enqueue waits once
 * capacity is reached, and concurrent producers and consumers neither lose nor duplicate any item.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CraigslistEmailHarvester;
using Xunit;

public class MyQueueTests
{
    [Fact]
    public void DequeueBlocksWhileEmptyThenGivesItemsInOrder()
    {
        var queue = new MyQueue<int>(3);
        var got = new List<int>();
        var consumer = new Thread(() => { for (int i = 0; i < 3; i++) got.Add(queue.Dequeue()); });
        consumer.Start();
        // A 200 ms join that times out shows the consumer is still blocked in Dequeue before
        // anything is enqueued.
        Assert.False(consumer.Join(200));
        Assert.Empty(got);
        for (int i = 1; i <= 3; i++) queue.Enqueue(i);
        Assert.True(consumer.Join(5000));
        Assert.Equal(new[] { 1, 2, 3 }, got);
    }

    [Fact]
    public void EnqueueBeyondCapacityWaitsForADequeue()
    {
        var queue = new MyQueue<int>(1);
        queue.Enqueue(1);
        var producer = Task.Factory.StartNew(() => queue.Enqueue(2), TaskCreationOptions.LongRunning);
        // With the single slot already used, the second Enqueue must still be waiting after 200
        // ms.
        Assert.False(producer.Wait(200));
        Assert.Equal(1, queue.Dequeue());
        Assert.True(producer.Wait(5000));
        Assert.Equal(2, queue.Dequeue());
    }

    [Fact]
    public void ManyProducersAndConsumersGetEveryItemExactlyOnce()
    {
        const int pairs = 4, perThread = 250;
        // Capacity covers all 1000 items, so producers never wait and only consumers can block.
        var queue = new MyQueue<int>(pairs * perThread);
        var seen = new ConcurrentBag<int>();
        var threads = new List<Thread>();
        for (int p = 0; p < pairs; p++)
        {
            int first = p * perThread;
            threads.Add(new Thread(() => { for (int i = 0; i < perThread; i++) queue.Enqueue(first + i); }));
            threads.Add(new Thread(() => { for (int i = 0; i < perThread; i++) seen.Add(queue.Dequeue()); }));
        }
        threads.ForEach(t => t.Start());
        threads.ForEach(t => Assert.True(t.Join(10000)));
        // Sorting the bag and comparing it with 0 to 999 shows each item arrived exactly once,
        // whatever the order.
        Assert.Equal(Enumerable.Range(0, pairs * perThread), seen.OrderBy(x => x));
    }
}
