// Stand-in for the instruments (loggers, monitors, samplers) that Comet talks to through its terminal.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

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
        private static readonly Dictionary<string, List<string>> Streams = new Dictionary<string, List<string>>();
        private static readonly List<string[]> Patterns = new List<string[]>();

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
                if (Arrow >= 0 && Line.StartsWith("every ", StringComparison.Ordinal))
                {
                    // "every KEY => line": sent every KEY seconds (the memory's value) while it is
                    // above 0; several lines for one KEY are sent in turn.
                    string Key = Line.Substring(6, Arrow - 6).Trim();
                    if (!Streams.ContainsKey(Key)) { Streams[Key] = new List<string>(); }
                    Streams[Key].Add(Unescape(Line.Substring(Arrow + 4)));
                }
                else if (Arrow >= 0 && Line.IndexOf('{') >= 0 && Line.IndexOf('}') > Line.IndexOf('{') && Line.IndexOf('}') < Arrow)
                {
                    // "T{ST}\r => reply": the text in place of {ST} is stored as the memory's ST.
                    string Cmd = Unescape(Line.Substring(0, Arrow).Trim());
                    int Open = Cmd.IndexOf('{'), Close = Cmd.IndexOf('}');
                    Patterns.Add(new[] { Cmd.Substring(0, Open), Cmd.Substring(Open + 1, Close - Open - 1), Cmd.Substring(Close + 1), Unescape(Line.Substring(Arrow + 4)) });
                }
                else if (Arrow >= 0)
                {
                    Replies[Unescape(Line.Substring(0, Arrow).Trim())] = Unescape(Line.Substring(Arrow + 4));
                }
                else if (Line.IndexOf(" = ", StringComparison.Ordinal) > 0)
                {
                    // "KEY N = value": a key of several words, such as an indexed setting "K 1".
                    int Equal = Line.IndexOf(" = ", StringComparison.Ordinal);
                    Memory[Line.Substring(0, Equal).Trim()] = Unescape(Line.Substring(Equal + 3).Trim());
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
            ChecksumReplies = false;
            int Connection = Interlocked.Increment(ref Connections);
            new Thread(() => StreamLines(Stream, Connection)) { IsBackground = true }.Start();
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
                if (Replies.TryGetValue(Pending.ToString(), out Reply) || MatchPattern(Pending.ToString(), out Reply))
                {
                    Send(Stream, Fill(Reply));
                    Pending.Length = 0;
                    EscLine = false;
                }
                else if (Ch == '\r')
                {
                    string Line = Pending.ToString().Trim(ESC, '\r', '\n', ' ');
                    string Cmd;
                    if (EscLine && SplitChecksum(Line, out Cmd))
                    {
                        // A met-recorder command "cmd*NNNNN": the script's "\ecmd\r" or the memory
                        // answers cmd, each reply line with its sum; a wrong sum gets no answer.
                        ChecksumReplies = true;
                        if (Cmd != null && !Replies.TryGetValue(ESC + Cmd + "\r", out Reply))
                        {
                            lock (Memory) { Reply = FromMemory(Cmd); }
                        }
                        Reply = (Cmd == null || Reply == null) ? null : AddChecksums(Reply);
                    }
                    else
                    {
                        lock (Memory) { Reply = FromMemory(Line); }
                    }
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
        /// A command of the script with {KEY} in it: the received text must start with the part
        /// before it and end with the (non-empty) part after it; what lies between, at least one
        /// character, becomes the memory's KEY.
        /// </summary>
        private static bool MatchPattern(string Text, out string Reply)
        {
            Reply = null;
            foreach (string[] P in Patterns)
            {
                if (P[2].Length > 0 && Text.Length > P[0].Length + P[2].Length
                    && Text.StartsWith(P[0], StringComparison.Ordinal) && Text.EndsWith(P[2], StringComparison.Ordinal))
                {
                    lock (Memory) { Memory[P[1]] = Text.Substring(P[0].Length, Text.Length - P[0].Length - P[2].Length); }
                    Reply = P[3];
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A script reply with {KEY} in it gets the memory's value of KEY there.
        /// </summary>
        private static string Fill(string Reply)
        {
            if (Reply.IndexOf('{') < 0) { return Reply; }
            lock (Memory)
            {
                foreach (KeyValuePair<string, string> Item in Memory)
                {
                    Reply = Reply.Replace("{" + Item.Key + "}", Item.Value);
                }
            }
            return Reply;
        }

        /// <summary>
        /// Counts the connections; a streamer stops when a newer connection starts.
        /// </summary>
        private static int Connections;

        /// <summary>
        /// Set once a checksummed command came on the connection: streamed lines then carry sums.
        /// </summary>
        private static volatile bool ChecksumReplies;

        private static uint ByteSum(string Text)
        {
            uint Sum = 0;
            foreach (char Ch in Text) { Sum += (byte)Ch; }
            return Sum;
        }

        /// <summary>
        /// True when Line ends in "*" and five digits; Cmd is the text before it, or null when the
        /// digits are not its byte sum.
        /// </summary>
        private static bool SplitChecksum(string Line, out string Cmd)
        {
            Cmd = null;
            int Star = Line.LastIndexOf('*');
            uint Sum;
            if (Star < 0 || Line.Length - Star - 1 != 5 || !uint.TryParse(Line.Substring(Star + 1), out Sum))
            {
                return false;
            }
            if (ByteSum(Line.Substring(0, Star)) == Sum)
            {
                Cmd = Line.Substring(0, Star);
            }
            return true;
        }

        /// <summary>
        /// Each non-empty reply line gets "*" and its byte sum: "data*sum".
        /// </summary>
        private static string AddChecksums(string Reply)
        {
            string[] Lines = Reply.Split(new[] { "\r\n" }, StringSplitOptions.None);
            for (int i = 0; i < Lines.Length; i++)
            {
                if (Lines[i].Length > 0)
                {
                    Lines[i] = Lines[i] + "*" + ByteSum(Lines[i]).ToString("00000");
                }
            }
            return string.Join("\r\n", Lines);
        }

        /// <summary>
        /// Sends the script's "every KEY" lines while the connection lasts, one each KEY seconds.
        /// </summary>
        private static void StreamLines(NetworkStream Stream, int Connection)
        {
            Dictionary<string, DateTime> Due = new Dictionary<string, DateTime>();
            Dictionary<string, int> Next = new Dictionary<string, int>();
            try
            {
                while (Connection == Volatile.Read(ref Connections))
                {
                    Thread.Sleep(50);
                    foreach (KeyValuePair<string, List<string>> Item in Streams)
                    {
                        string Value = null;
                        lock (Memory) { Memory.TryGetValue(Item.Key, out Value); }
                        double Seconds;
                        if (Value == null || !double.TryParse(Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out Seconds) || Seconds <= 0)
                        {
                            Due.Remove(Item.Key);
                            continue;
                        }
                        if (!Due.ContainsKey(Item.Key))
                        {
                            Due[Item.Key] = DateTime.Now.AddSeconds(Seconds);
                        }
                        else if (DateTime.Now >= Due[Item.Key])
                        {
                            int Index = Next.ContainsKey(Item.Key) ? Next[Item.Key] : 0;
                            string Line = Item.Value[Index % Item.Value.Count];
                            Next[Item.Key] = Index + 1;
                            Due[Item.Key] = DateTime.Now.AddSeconds(Seconds);
                            Send(Stream, ChecksumReplies ? AddChecksums(Line) : Line);
                        }
                    }
                }
            }
            catch (IOException)
            {
                // Caller went away
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// "KEY value" stores the value, "KEY" asks for it; both are answered with "KEY value".
        /// An unknown KEY gets no answer.
        /// </summary>
        private static string FromMemory(string Line)
        {
            if (Line.Length == 0) { return null; }
            // A known key of several words that starts the line wins: "K 1 1.2" sets "K 1".
            string Long = null;
            foreach (string Known in Memory.Keys)
            {
                if (Known.IndexOf(' ') > 0 && (Line == Known || Line.StartsWith(Known + " ", StringComparison.Ordinal))
                    && (Long == null || Known.Length > Long.Length))
                {
                    Long = Known;
                }
            }
            if (Long != null)
            {
                if (Line.Length > Long.Length)
                {
                    Memory[Long] = Line.Substring(Long.Length + 1).Trim();
                }
                return Long + " " + Memory[Long] + "\r\n";
            }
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
            lock (Stream)
            {
                Stream.Write(Bytes, 0, Bytes.Length);
                Stream.Flush();
            }
        }
    }
}
