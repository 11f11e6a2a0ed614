using System.ComponentModel;

namespace TelneTec
{
    /// <summary>
    /// The queue behind ReportMQTT: messages added here are posted to the broker one by one by
    /// MqttReporterThread on a worker, so no caller waits for the network.
    /// </summary>
    public class MqttReporter
    {
        MqttReporterThread ReporterThread = new MqttReporterThread();
        BackgroundWorker Worker = new BackgroundWorker();

        /// <summary>
        /// The worker starts at once and runs until Close.
        /// </summary>
        public MqttReporter()
        {
            Worker.WorkerSupportsCancellation = true;
            Worker.DoWork += Worker_DoWork;
            Worker.RunWorkerAsync();
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            ReporterThread.DoThread(sender as BackgroundWorker);
        }

        public void AddToQueue(MsgDataType Item)
        {
            ReporterThread.AddToQueue(Item);
        }

        /// <summary>
        /// Queues STOP: the worker posts what was queued before it, then disconnects and ends.
        /// </summary>
        public void Close()
        {
            ReporterThread.AddToQueue(new MsgDataType(MQTTSend.DORTEVIK_MQTT.subTopics.STOP, string.Empty, new string[0]));
        }
    }
}
