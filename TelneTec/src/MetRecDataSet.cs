/*
 * Holds one record-set definition: identity strings, numeric settings, an output file with record
 * counters, and a list of channel definitions. The copy constructor copies only ID, SS, SK and a
 * per-item copy of each ChannelDef entry. IsMultipleUnits reports whether any channel offers more
 * than one unit.
 */
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Numerics;

using ClassLibraryBase;
using ClassLibraryGenericDevice;

namespace TelneTec
{
    public class MetRecDataSet
    {
        public enum RecordType { Data = 0, Message }

        public RecordType RecordID;
        public StreamWriter FileHandle;

        public int MaxRecCount;
        public int RecCount;

        public int Interval = 1;

        public string ProductName = string.Empty;
        public string PartNumber = string.Empty;
        public string FirmwareVersion = string.Empty;

        public string ID = string.Empty;
        public string SS = string.Empty;

        public double SK;
        public int AV;
        public double AR;
        public double SPA;

        public List<MetRecChannelValue> ChannelDef = new List<MetRecChannelValue>();

        public MetRecDataSet()
        { }

        /// <summary>
        /// RecordID, FileHandle, the counters, product fields, AV, AR and SPA keep their defaults,
        /// and Interval stays 1. Channels are rebuilt through MetRecChannelValue's copy
        /// constructor, not shared with Src.
        /// </summary>
        public MetRecDataSet(MetRecDataSet Src)
        {
            // make a local copy
            this.ID = Src.ID;

            this.SS = Src.SS;

            this.SK = Src.SK;

            for (int ii = 0; ii < Src.ChannelDef.Count; ii++)
            {
                MetRecChannelValue item = new MetRecChannelValue(Src.ChannelDef[ii]);
                this.ChannelDef.Add(item);
            }
        }

        /// <summary>
        /// Returns true at the first channel with more than one available unit, and false for an
        /// empty channel list.
        /// </summary>
        public bool IsMultipleUnits()
        {
            bool retBool = false;
            foreach (MetRecChannelValue item in ChannelDef)
            {
                if (item.AvailableUnit.Count > 1)
                {
                    retBool = true;
                    break;
                }
            }
            return retBool;
        }
    }
}
