/*
 * A static front end that wraps messages and exceptions in MsgDataType entries and queues them on
 * one shared MqttReporter. Overloads that take a model or ID go to the Diagnostics subtopic.
 * Overloads that take no ID use "Component" and also go to Diagnostics. Overloads that take a
 * station go to Usage. ReportVersion queues a Topology entry whose ID and single payload item are
 * both empty. Close is passed straight on to the shared reporter.
 */
using System;
using ClassLibraryBase;

namespace TelneTec
{
    public class ReportMQTT
    {
        public enum MqttOptrType
        {
            None = 0,
            Granted,
            Denied,
        }
        public static MqttOptrType MqttOptr { get; set; }

        #region ReportError
        public static string ShowExceptionAndPostMqtt(System.Exception e)
        {
            return ShowExceptionAndPostMqtt(DefaultID, e);
        }
        /// <summary>
        /// Formats the exception in Message mode and queues that text as a one-element Diagnostics
        /// payload tagged with ID. It returns the same text so the caller can also show it locally.
        /// </summary>
        public static string ShowExceptionAndPostMqtt(string ID, System.Exception e)
        {
            AccessoryLibrary.ShowExceptionType ResponseInfo = AccessoryLibrary.ShowExceptionType.Message;
            string Rslt = AccessoryLibrary.ShowException(e, ResponseInfo);
            MqttCtrl.AddToQueue(new MsgDataType(MQTTSend.DORTEVIK_MQTT.subTopics.Diagnostics, ID, new string[] { Rslt }));
            return Rslt;
        }
        /// <summary>
        /// The tag used by the overloads that are given no ID or model.
        /// </summary>
        static string DefaultID = "Component";
        #endregion

        /// <summary>
        /// Created once by the static initializer; every posting method and Close use this one
        /// instance.
        /// </summary>
        static MqttReporter MqttCtrl = new MqttReporter();

        public static void ReportVersion()
        {
            MqttCtrl.AddToQueue(new MsgDataType(MQTTSend.DORTEVIK_MQTT.subTopics.Topology, string.Empty, new string[] { string.Empty }));
        }
        public static void PostMqttMsg(string Msg)
        {
            MqttCtrl.AddToQueue(new MsgDataType(MQTTSend.DORTEVIK_MQTT.subTopics.Diagnostics, DefaultID, new string[] { Msg }));
        }
        public static void PostMqttMsg(string[] Msg)
        {
            MqttCtrl.AddToQueue(new MsgDataType(MQTTSend.DORTEVIK_MQTT.subTopics.Diagnostics, DefaultID, Msg));
        }
        public static void PostMqttMsg(string Model, string Msg)
        {
            MqttCtrl.AddToQueue(new MsgDataType(MQTTSend.DORTEVIK_MQTT.subTopics.Diagnostics, Model, new string[] { Msg }));
        }
        public static void PostMqttMsg(string Model, string[] Msg)
        {
            MqttCtrl.AddToQueue(new MsgDataType(MQTTSend.DORTEVIK_MQTT.subTopics.Diagnostics, Model, Msg));
        }
        /// <summary>
        /// Station-keyed reports go to the Usage subtopic rather than Diagnostics.
        /// </summary>
        public static void PostMqttMsg(MQTTSend.Stations Station, string Msg)
        {
            MqttCtrl.AddToQueue(new MsgDataType(MQTTSend.DORTEVIK_MQTT.subTopics.Usage, Station, new string[] { Msg }));
        }
        public static void PostMqttMsg(MQTTSend.Stations Station, string[] Msg)
        {
            MqttCtrl.AddToQueue(new MsgDataType(MQTTSend.DORTEVIK_MQTT.subTopics.Usage, Station, Msg));
        }
        public static void Close()
        {
            MqttCtrl.Close();
        }
    }
}
