// Stands in for M2Mqtt's uPLibrary.Networking.M2Mqtt.MqttClient: an MQTT 3.1.1 client over TcpClient with only connect, publish, disconnect and IsConnected.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace uPLibrary.Networking.M2Mqtt
{
    /// <summary>
    /// MQTT 3.1.1 client (clean session, no will) on port 1883. Connect sends CONNECT and waits for
    /// CONNACK; Publish sends PUBLISH and, for QoS 1, waits for the PUBACK of its packet id;
    /// Disconnect sends DISCONNECT and closes the socket. A broker that drops the link, or a wait
    /// that times out, closes the socket and leaves IsConnected false.
    /// </summary>
    public class MqttClient
    {
        private const int BrokerPort = 1883;
        private const ushort KeepAlivePeriod = 60;
        private const int Timeout = 30000;

        private readonly string brokerHostName;
        private TcpClient tcpClient;
        private NetworkStream stream;
        private ushort lastMessageId;
        private readonly object sync = new object();

        public MqttClient(string brokerHostName)
        {
            this.brokerHostName = brokerHostName;
        }

        private bool connected;

        /// <summary>
        /// False once the broker has closed the link (e.g. for another client with the same id):
        /// the socket then reads as ready with nothing to read.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                lock (sync)
                {
                    if (connected && tcpClient.Client.Poll(0, SelectMode.SelectRead) && (tcpClient.Client.Available == 0))
                        Close();
                    return connected;
                }
            }
        }

        /// <summary>
        /// Opens the TCP link and logs in. Returns the CONNACK return code (0 = accepted); any other
        /// code closes the link and throws, as does a broker that does not answer.
        /// </summary>
        public byte Connect(string clientId, string username, string password)
        {
            lock (sync)
            {
                Close();
                tcpClient = new TcpClient();
                tcpClient.ReceiveTimeout = Timeout;
                tcpClient.SendTimeout = Timeout;
                tcpClient.Connect(brokerHostName, BrokerPort);
                stream = tcpClient.GetStream();

                MemoryStream body = new MemoryStream();
                WriteString(body, "MQTT");
                body.WriteByte(4); // protocol level 3.1.1
                byte flags = 0x02; // clean session
                if (username != null)
                {
                    flags |= 0x80;
                    if (password != null)
                        flags |= 0x40;
                }
                body.WriteByte(flags);
                body.WriteByte((byte)(KeepAlivePeriod >> 8));
                body.WriteByte((byte)(KeepAlivePeriod & 0xFF));
                WriteString(body, clientId ?? string.Empty);
                if (username != null)
                {
                    WriteString(body, username);
                    if (password != null)
                        WriteString(body, password);
                }
                try
                {
                    SendPacket(0x10, body.ToArray());

                    byte[] connack = ReadPacket(0x20);
                    byte returnCode = connack[1];
                    if (returnCode != 0)
                    {
                        Close();
                        throw new IOException("Broker refused the connection, CONNACK return code " + returnCode);
                    }
                    connected = true;
                    return returnCode;
                }
                catch (IOException)
                {
                    Close();
                    throw;
                }
            }
        }

        /// <summary>
        /// Sends one message and returns its packet id (0 for QoS 0).
        /// </summary>
        public ushort Publish(string topic, byte[] message, byte qosLevel, bool retain)
        {
            lock (sync)
            {
                if (!connected)
                    throw new IOException("Not connected to the broker");

                ushort messageId = 0;
                MemoryStream body = new MemoryStream();
                WriteString(body, topic);
                if (qosLevel > 0)
                {
                    messageId = NextMessageId();
                    body.WriteByte((byte)(messageId >> 8));
                    body.WriteByte((byte)(messageId & 0xFF));
                }
                if (message != null)
                    body.Write(message, 0, message.Length);

                byte header = (byte)(0x30 | ((qosLevel & 0x03) << 1) | (retain ? 1 : 0));
                try
                {
                    SendPacket(header, body.ToArray());
                    if (qosLevel == 1)
                        WaitPubAck(messageId);
                }
                catch (IOException)
                {
                    Close();
                    throw;
                }
                return messageId;
            }
        }

        public void Disconnect()
        {
            lock (sync)
            {
                try
                {
                    if (connected)
                        SendPacket(0xE0, new byte[0]);
                }
                catch (IOException)
                {
                }
                finally
                {
                    Close();
                }
            }
        }

        private ushort NextMessageId()
        {
            lastMessageId++;
            if (lastMessageId == 0)
                lastMessageId = 1;
            return lastMessageId;
        }

        private void WaitPubAck(ushort messageId)
        {
            while (true)
            {
                byte[] ack = ReadPacket(0x40);
                if (ack.Length >= 2 && ((ack[0] << 8) | ack[1]) == messageId)
                    return;
            }
        }

        private void Close()
        {
            connected = false;
            if (tcpClient != null)
            {
                tcpClient.Close();
                tcpClient = null;
                stream = null;
            }
        }

        private static void WriteString(Stream target, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            target.WriteByte((byte)(bytes.Length >> 8));
            target.WriteByte((byte)(bytes.Length & 0xFF));
            target.Write(bytes, 0, bytes.Length);
        }

        private void SendPacket(byte header, byte[] body)
        {
            MemoryStream packet = new MemoryStream();
            packet.WriteByte(header);
            // remaining length: 7 bits per byte, high bit set when more bytes follow
            int length = body.Length;
            do
            {
                byte digit = (byte)(length % 128);
                length /= 128;
                if (length > 0)
                    digit |= 0x80;
                packet.WriteByte(digit);
            } while (length > 0);
            packet.Write(body, 0, body.Length);
            byte[] bytes = packet.ToArray();
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        /// <summary>
        /// Reads packets until one of the wanted type (upper nibble) arrives and returns its body.
        /// Packets of other types (e.g. a PUBLISH the broker sends) are skipped.
        /// </summary>
        private byte[] ReadPacket(byte wantedType)
        {
            while (true)
            {
                int header = ReadByte();
                int multiplier = 1;
                int length = 0;
                int digit;
                do
                {
                    digit = ReadByte();
                    length += (digit & 0x7F) * multiplier;
                    multiplier *= 128;
                } while ((digit & 0x80) != 0);

                byte[] body = new byte[length];
                int read = 0;
                while (read < length)
                {
                    int n = stream.Read(body, read, length - read);
                    if (n <= 0)
                        throw new IOException("Connection closed by broker");
                    read += n;
                }
                if ((header & 0xF0) == wantedType)
                    return body;
            }
        }

        private int ReadByte()
        {
            int b = stream.ReadByte();
            if (b < 0)
                throw new IOException("Connection closed by broker");
            return b;
        }
    }
}
