/*
 * Passes MQTT messages from any thread to one worker loop through a FIFO queue guarded by a mutex.
 * Callers build a MsgDataType and call AddToQueue. DoThread, run on a BackgroundWorker, takes one
 * item per pass through GetQueueItem and sends it with the matching DORTEVIK_MQTT method. It
 * sleeps 1000 ms after an item and 3000 ms when the queue is empty. When it stops, it disconnects
 * and empties the queue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using ClassLibraryGenericDevice;
using MQTTSend;

namespace TelneTec
{
    /// <summary>
    /// Set once by its constructors; exactly one of ID or StationInfo is filled. DoThread reads ID
    /// for Diagnostics and StationInfo for Usage, so the constructor must match the subTopic.
    /// </summary>
    public class MsgDataType
    {
        public DORTEVIK_MQTT.subTopics subTopic { get; private set; }
        public String ID { get; private set; }
        public String[] MsgArray { get; private set; }
        public Stations StationInfo {get; private set;}
        public MsgDataType(DORTEVIK_MQTT.subTopics subTopic, String ID, String[] MsgArray)
        {
            this.subTopic = subTopic;
            this.ID = ID;
            this.MsgArray = MsgArray;
        }
        public MsgDataType(DORTEVIK_MQTT.subTopics subTopic, Stations StationInfo, String[] MsgArray)
        {
            this.subTopic = subTopic;
            this.StationInfo = StationInfo;
            this.MsgArray = MsgArray;
        }
    }

    public class MqttReporterThread
    {
        /// <summary>
        /// Shared by callers of AddToQueue and ClearQueue and by the worker thread; every access
        /// below holds MutexCtrl first.
        /// </summary>
        Queue<MsgDataType> QueueCtrl = new Queue<MsgDataType>();
        Mutex MutexCtrl = new Mutex();

        public void ClearQueue()
        {
            // WaitOne without a timeout blocks until the mutex is free. The finally releases it
            // even if the body throws, which matters because a Mutex must be released by the
            // thread that took it.
            if (MutexCtrl.WaitOne())
            {
                try
                {
                    QueueCtrl.Clear();
                }
                catch
                {
                }
                finally
                {
                    MutexCtrl.ReleaseMutex();
                }
            }
        }

        public void AddToQueue(MsgDataType Item)
        {
            if (MutexCtrl.WaitOne())
            {
                try
                {
                    QueueCtrl.Enqueue(Item);
                }
                catch
                {
                }
                finally
                {
                    MutexCtrl.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Returns null when the queue is empty, which DoThread treats as idle.
        /// </summary>
        private MsgDataType GetQueueItem()
        {
            MsgDataType Item = null;
            if (MutexCtrl.WaitOne())
            {
                try
                {
                    if (QueueCtrl.Count > 0)
                    {
                        Item = QueueCtrl.Dequeue();
                    }
                    
                }
                catch
                {

                }
                finally
                {
                    MutexCtrl.ReleaseMutex();
                }
            }
            return Item;
        }

        public void DoThread(BackgroundWorker Worker)
        {
            DORTEVIK_MQTT mqttClass = new DORTEVIK_MQTT();
            Int32 iSleep = 100;
            Boolean bLoop = true;
            // Cancellation is checked only between passes, so after an empty poll the loop can
            // take up to 3 s to notice it.
            while (bLoop && (!Worker.CancellationPending))
            {
                MsgDataType Item = GetQueueItem();
                if (Item == null)
                {
                    // An item queued just after an empty poll waits up to 3000 ms before it is
                    // sent.
                    iSleep = 3000;
                }
                else
                {
                    // This caps sending at about one item per second, so ten queued items take
                    // roughly ten seconds.
                    iSleep = 1000;
                    switch (Item.subTopic)
                    {
                        case DORTEVIK_MQTT.subTopics.Diagnostics:
                            mqttClass.send_diagnostic_mqtt(Item.ID, Item.MsgArray);
                            break;
                        case DORTEVIK_MQTT.subTopics.Usage:
                            mqttClass.send_usage_mqtt(Item.StationInfo, Item.MsgArray);
                            break;
                        case DORTEVIK_MQTT.subTopics.Topology:
                            mqttClass.send_topology_mqtt();
                            break;
                        // With iSleep set to 0 the loop ends without waiting. Anything queued
                        // behind STOP is dropped by ClearQueue below.
                        case DORTEVIK_MQTT.subTopics.STOP:
                            bLoop = false;
                            iSleep = 0;
                            break;
                    }
                }

                Thread.Sleep(iSleep);
            }

            // Both exit paths, STOP and cancellation, reach this disconnect.
            mqttClass.do_disconnect();
            
            ClearQueue();
        }
    }
}
