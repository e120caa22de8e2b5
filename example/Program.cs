using System;
using System.Threading;
using CraigslistEmailHarvester;

// The queue's semaphore needs a capacity of at least one, even with no arguments.
var queue = new MyQueue<string>(Math.Max(1, args.Length));
var producer = new Thread(() => { foreach (var arg in args) queue.Enqueue(arg); });
producer.Start();
for (int i = 0; i < args.Length; i++)
    Console.WriteLine(queue.Dequeue());

for (var kind = (LicenseType)0; kind < LicenseType.LICENSE_TYPE_NUM; kind++)
    Console.WriteLine(kind);
