/*
 * Sends messages through ReportMQTT's static PostMqttMsg overloads and checks that they reach a
 * local MQTT broker, with the right topic and with XML that deserializes into the MQTTSend types.
 * Each test first opens a RawSubscriber on DORTEVIK/Comet/#, then posts from a pool thread. It
 * then reads PUBLISH packets until one holds a unique marker text and deserializes that payload.
 * The marker is built from a new Guid, so messages from other tests or runs on the same broker are
 * skipped.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;
using ClassLibraryBase;
using TelneTec;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// ReportMQTT's posts reach the local broker (mosquitto on 127.0.0.1:1883, started by .ci/run):
    /// a raw MQTT subscriber on DORTEVIK/Comet/# receives the topic and XML that DORTEVIK_MQTT builds.
    /// </summary>
    public class ReportMqttTests
    {
        /// <summary>
        /// xunit creates a new class instance for every test, so the broker setting is written
        /// again before each one.
        /// </summary>
        public ReportMqttTests()
        {
            // The system INI setting that points the broker at this machine.
            AccessoryLibrary.SystemIniCtrl.SetValue("MQTT", "Server", "127.0.0.1");
        }

        /// <summary>
        /// Posts from a pool thread: the first post starts ReportMQTT's reporter, a BackgroundWorker
        /// that runs until Close. Started under xunit's SynchronizationContext it would count as an
        /// open async operation and the test would never end.
        /// </summary>
        private static void Post(Action PostMsg)
        {
            // Wait only covers PostMqttMsg returning; delivery to the broker is waited for by the
            // subscriber's WaitFor.
            Task.Run(PostMsg).Wait();
        }

        [Fact]
        public void PostMqttMsg_DiagnosticReachesSubscriber()
        {
            using (RawSubscriber Sub = new RawSubscriber("DORTEVIK/Comet/#"))
            {
                string Text = "ReportMqttTests " + Guid.NewGuid().ToString("N");
                Post(() => ReportMQTT.PostMqttMsg("PlugInTest", Text));

                RawSubscriber.Message Msg = Sub.WaitFor(Text, TimeSpan.FromSeconds(30));

                Assert.Equal("DORTEVIK/Comet/Diagnostics", Msg.Topic);
                MQTTSend.Diag Diag = (MQTTSend.Diag)new XmlSerializer(typeof(MQTTSend.Diag)).Deserialize(new StringReader(Msg.Payload));
                Assert.Equal("PlugInTest", Diag.PluginName);
                // The diagnostic's Exception field holds the posted text inside square brackets.
                Assert.Equal("[" + Text + "]", Diag.Exception);
            }
        }

        [Fact]
        public void PostMqttMsg_StationGoesToUsageWithBracketedActions()
        {
            using (RawSubscriber Sub = new RawSubscriber("DORTEVIK/Comet/#"))
            {
                MQTTSend.Stations Station = new MQTTSend.Stations();
                Station.SerialNumber = "SN" + Guid.NewGuid().ToString("N");
                Station.PluginName = "PlugInTest";
                Station.Connection.ConnectionType = "TCP";
                Station.Connection.IPorCOMPort = "127.0.0.1";
                Station.Connection.PortOrBaudRate = 4001;
                Post(() => ReportMQTT.PostMqttMsg(Station, new string[] { "Retrieve", "Done" }));

                RawSubscriber.Message Msg = Sub.WaitFor(Station.SerialNumber, TimeSpan.FromSeconds(30));

                Assert.Equal("DORTEVIK/Comet/Usage", Msg.Topic);
                MQTTSend.Usage Usage = (MQTTSend.Usage)new XmlSerializer(typeof(MQTTSend.Usage)).Deserialize(new StringReader(Msg.Payload));
                // Each string in the actions array is wrapped in brackets and the results are
                // joined, so { "Retrieve", "Done" } becomes "[Retrieve][Done]".
                Assert.Equal("[Retrieve][Done]", Usage.Action);
                Assert.Equal(Station.SerialNumber, Usage.Station.SerialNumber);
                Assert.Equal(4001, Usage.Station.Connection.PortOrBaudRate);
            }
        }

        /// <summary>
        /// Minimal MQTT 3.1.1 subscriber on a raw socket: CONNECT, SUBSCRIBE at QoS 0, then PUBLISH
        /// packets are read until one whose payload holds the expected text.
        /// </summary>
        private sealed class RawSubscriber : IDisposable
        {
            public class Message
            {
                public string Topic;
                public string Payload;
            }

            private readonly TcpClient Client;
            private readonly NetworkStream Stream;

            public RawSubscriber(string Filter)
            {
                Client = new TcpClient("127.0.0.1", 1883);
                // The 10-second receive timeout keeps a blocking read from hanging the test if the
                // broker goes quiet.
                Client.ReceiveTimeout = 10000;
                Stream = Client.GetStream();

                MemoryStream Body = new MemoryStream();
                WriteString(Body, "MQTT");
                // After the protocol name come protocol level 4 (MQTT 3.1.1), connect flags 0x02
                // (clean session) and a keep-alive of 60 seconds, written as two bytes.
                Body.Write(new byte[] { 4, 0x02, 0, 60 }, 0, 4);
                // Eight random hex characters in the client id keep two concurrent subscribers
                // from sharing an id, since a broker drops the older connection when a duplicate
                // id connects.
                WriteString(Body, "CometTestSub" + Guid.NewGuid().ToString("N").Substring(0, 8));
                Send(0x10, Body.ToArray());
                byte[] ConnAck = Read(out int Type);
                // 0x20 is CONNACK, and its second body byte is the return code, where 0 means
                // accepted.
                Assert.True(Type == 0x20 && ConnAck[1] == 0, "broker refused the subscriber");

                Body = new MemoryStream();
                // Packet identifier 1, followed by the filter and a requested QoS of 0;
                // SUBSCRIBE's fixed header must be 0x82.
                Body.Write(new byte[] { 0, 1 }, 0, 2);
                WriteString(Body, Filter);
                Body.WriteByte(0);
                Send(0x82, Body.ToArray());
                Read(out Type);
                // 0x90 is SUBACK; the subscription must be in place before the test posts, or the
                // message would be missed.
                Assert.Equal(0x90, Type);
            }

            public Message WaitFor(string Text, TimeSpan Timeout)
            {
                DateTime End = DateTime.UtcNow + Timeout;
                while (DateTime.UtcNow < End)
                {
                    // Polling for half a second at a time (500000 microseconds) lets the loop
                    // recheck the deadline instead of blocking in Read.
                    if (!Client.Client.Poll(500000, SelectMode.SelectRead))
                        continue;
                    byte[] Packet = Read(out int Header);
                    // Only PUBLISH packets, whose type nibble is 3, are parsed, and anything else
                    // is skipped.
                    if ((Header & 0xF0) != 0x30)
                        continue;
                    int TopicLength = (Packet[0] << 8) | Packet[1];
                    // The topic follows its two-byte big-endian length, and a QoS above 0 in
                    // header bits 1-2 adds a two-byte packet id before the payload; for
                    // "DORTEVIK/Comet/Usage" (20 bytes) at QoS 0, the payload starts at 22.
                    int Start = 2 + TopicLength + (((Header >> 1) & 3) > 0 ? 2 : 0);
                    Message Msg = new Message();
                    Msg.Topic = Encoding.UTF8.GetString(Packet, 2, TopicLength);
                    Msg.Payload = Encoding.UTF8.GetString(Packet, Start, Packet.Length - Start);
                    // Messages without the marker are dropped and the loop keeps reading until the
                    // deadline.
                    if (Msg.Payload.Contains(Text))
                        return Msg;
                }
                throw new TimeoutException("No message holding \"" + Text + "\" reached the broker");
            }

            /// <summary>
            /// Writes an MQTT string: a two-byte big-endian length followed by the UTF-8 bytes.
            /// </summary>
            private static void WriteString(Stream Target, string Text)
            {
                byte[] Bytes = Encoding.UTF8.GetBytes(Text);
                Target.WriteByte((byte)(Bytes.Length >> 8));
                Target.WriteByte((byte)(Bytes.Length & 0xFF));
                Target.Write(Bytes, 0, Bytes.Length);
            }

            private void Send(byte Header, byte[] Body)
            {
                Stream.WriteByte(Header);
                Stream.WriteByte((byte)Body.Length);    // bodies here stay under 128 bytes
                Stream.Write(Body, 0, Body.Length);
            }

            /// <summary>
            /// Reads one control packet: a header byte, then the remaining length in 7-bit groups
            /// with the lowest group first and 0x80 meaning more bytes follow. For example, 0xC1
            /// 0x02 gives 65 + 2*128 = 321 body bytes.
            /// </summary>
            private byte[] Read(out int Header)
            {
                Header = ReadByte();
                int Length = 0, Multiplier = 1, Digit;
                do
                {
                    Digit = ReadByte();
                    Length += (Digit & 0x7F) * Multiplier;
                    Multiplier *= 128;
                } while ((Digit & 0x80) != 0);
                byte[] Body = new byte[Length];
                // Stream.Read may return fewer bytes than asked for, so it is called until the
                // whole body has arrived.
                for (int Got = 0; Got < Length; )
                {
                    int N = Stream.Read(Body, Got, Length - Got);
                    if (N <= 0)
                        throw new IOException("broker closed the link");
                    Got += N;
                }
                return Body;
            }

            private int ReadByte()
            {
                int B = Stream.ReadByte();
                if (B < 0)
                    throw new IOException("broker closed the link");
                return B;
            }

            public void Dispose()
            {
                // Closing the socket ends the session without sending a DISCONNECT packet.
                Client.Close();
            }
        }
    }
}
