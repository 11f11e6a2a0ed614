// Stand-in for the instruments (loggers, monitors, samplers) that Comet talks to through its terminal.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace InstrumentStandIn
{
    /// <summary>
    /// A TCP server on 127.0.0.1 that plays the instrument a script file describes. Usage:
    /// InstrumentStandIn PORT SCRIPT (PORT 0 takes a free port). Prints "LISTENING port" when ready.
    /// </summary>
    internal static class Program
    {
        private const char ESC = '\x1B';

        private static readonly Dictionary<string, string> Replies = new Dictionary<string, string>();
        private static readonly Dictionary<string, string> Memory = new Dictionary<string, string>();

        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: InstrumentStandIn PORT SCRIPT");
                return 2;
            }
            LoadScript(args[1]);

            TcpListener Listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            Listener.Start();
            Console.WriteLine("LISTENING " + ((IPEndPoint)Listener.LocalEndpoint).Port);
            Console.Out.Flush();

            // One caller at a time; the memory stays from one connection to the next.
            while (true)
            {
                using (TcpClient Client = Listener.AcceptTcpClient())
                {
                    try
                    {
                        Serve(Client.GetStream());
                    }
                    catch (IOException)
                    {
                        // Caller went away
                    }
                }
            }
        }

        /// <summary>
        /// "command => reply" lines give fixed replies, other lines "KEY value" fill the memory;
        /// blank lines and lines starting with # are skipped.
        /// </summary>
        private static void LoadScript(string FileName)
        {
            foreach (string Raw in File.ReadAllLines(FileName))
            {
                string Line = Raw.Trim();
                if (Line.Length == 0 || Line.StartsWith("#")) { continue; }
                int Arrow = Line.IndexOf(" => ", StringComparison.Ordinal);
                if (Arrow >= 0)
                {
                    Replies[Unescape(Line.Substring(0, Arrow).Trim())] = Unescape(Line.Substring(Arrow + 4));
                }
                else
                {
                    int Space = Line.IndexOf(' ');
                    if (Space > 0)
                    {
                        Memory[Line.Substring(0, Space)] = Unescape(Line.Substring(Space + 1).Trim());
                    }
                }
            }
        }

        private static string Unescape(string Text)
        {
            StringBuilder Result = new StringBuilder(Text.Length);
            for (int i = 0; i < Text.Length; i++)
            {
                if (Text[i] != '\\' || i + 1 >= Text.Length)
                {
                    Result.Append(Text[i]);
                    continue;
                }
                i++;
                switch (Text[i])
                {
                    case 'r': Result.Append('\r'); break;
                    case 'n': Result.Append('\n'); break;
                    case 't': Result.Append('\t'); break;
                    case 'e': Result.Append(ESC); break;
                    default: Result.Append(Text[i]); break;
                }
            }
            return Result.ToString();
        }

        /// <summary>
        /// Plain characters are echoed as they come (CR as CR LF); a line that starts with ESC is
        /// not echoed. After each character the text so far is looked up among the script's
        /// commands; at CR an unmatched line goes to the memory. After a reply the stand-in is
        /// silent until the next command.
        /// </summary>
        private static void Serve(NetworkStream Stream)
        {
            StringBuilder Pending = new StringBuilder();
            bool EscLine = false;
            int Byte;
            while ((Byte = Stream.ReadByte()) >= 0)
            {
                char Ch = (char)Byte;
                if (Ch == ESC)
                {
                    Pending.Length = 0;
                    EscLine = true;
                }
                else if (Ch == '\n' && Pending.Length == 0)
                {
                    continue;  // LF after a CR already handled
                }
                if (!EscLine)
                {
                    Send(Stream, Ch == '\r' ? "\r\n" : Ch.ToString());
                }
                Pending.Append(Ch);

                string Reply;
                if (Replies.TryGetValue(Pending.ToString(), out Reply))
                {
                    Send(Stream, Reply);
                    Pending.Length = 0;
                    EscLine = false;
                }
                else if (Ch == '\r')
                {
                    Reply = FromMemory(Pending.ToString().Trim(ESC, '\r', '\n', ' '));
                    if (Reply != null)
                    {
                        Send(Stream, Reply);
                    }
                    Pending.Length = 0;
                    EscLine = false;
                }
            }
        }

        /// <summary>
        /// "KEY value" stores the value, "KEY" asks for it; both are answered with "KEY value".
        /// An unknown KEY gets no answer.
        /// </summary>
        private static string FromMemory(string Line)
        {
            if (Line.Length == 0) { return null; }
            int Space = Line.IndexOf(' ');
            string Key = (Space > 0) ? Line.Substring(0, Space) : Line;
            if (Space > 0)
            {
                Memory[Key] = Line.Substring(Space + 1).Trim();
            }
            string Value;
            if (!Memory.TryGetValue(Key, out Value)) { return null; }
            return Key + " " + Value + "\r\n";
        }

        private static void Send(NetworkStream Stream, string Text)
        {
            byte[] Bytes = new byte[Text.Length];
            for (int i = 0; i < Text.Length; i++)
            {
                Bytes[i] = (byte)Text[i];
            }
            Stream.Write(Bytes, 0, Bytes.Length);
            Stream.Flush();
        }
    }
}
