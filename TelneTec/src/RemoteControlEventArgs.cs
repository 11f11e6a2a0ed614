/*
 * Event argument types for remote-control status changes, and for commands that carry either one
 * character or a string.
 */
using System;
using System.Windows.Forms;
using ClassLibraryBase;

namespace TelneTec
{
    public class RemoteControlStatusEventArgs : EventArgs
    {
        public RemoteControlStatus Status { get; private set; }

        public RemoteControlStatusEventArgs(RemoteControlStatus Status)
        {
            this.Status = Status;
        }
    }

    /// <summary>
    /// Each constructor sets one payload and a matching Type, leaving the other payload at its
    /// default, '\0' or null. Readers should check Type before reading the data.
    /// </summary>
    public class RemtoeControlCommandEventArgs : EventArgs
    {
        public enum DataType { Char, String};
        public char CharData { get; private set; }
        public string StrData { get; private set; }
        public DataType Type { get; private set; }

        public RemtoeControlCommandEventArgs(char CharData)
        {
            this.CharData = CharData;
            Type = DataType.Char;
        }
        public RemtoeControlCommandEventArgs(string StrData)
        {
            this.StrData = StrData;
            Type = DataType.String;
        }
    }
}
