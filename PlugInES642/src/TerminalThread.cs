using System;
using ClassLibraryBase;
using TelneTec;


namespace PlugInES642
    {
	/// <summary>
	/// ES-642 jobs on the met-recorder protocol (ESC cmd*NNNNN CR, replies data*sum): identity,
	/// channels and units, live output come from TerminalThreadMetRecord; this class adds the
	/// parameters the settings tab shows (SK, AR, AV, SPA), each read as "KEY" and written as
	/// "KEY value", answered "KEY value".
	/// </summary>
	public class TerminalThread : TerminalThreadMetRecord
        {
        public TerminalThread(string Model, object ParentCtrl) : base(Model, ParentCtrl)
            {
            }

        /// <summary>
        /// After the base reading, each parameter is asked for in turn. Like ID and SS, a
        /// parameter the instrument does not answer keeps its default and the reading goes on.
        /// </summary>
        protected override bool ExecGetConfig(MetRecDataSet DataSet)
            {
            var Res = base.ExecGetConfig(DataSet);
            if (Res)
                {
                string[] RecvData;
                if (TalkToDevice("SK", CtrlString.CR, out RecvData, 2, CmdUseCheckSum, ResponseWithCheckSum) == CommandStatusType.Done)
                    ParsingUtility.DoubleTryParse(RecvData[1], out DataSet.SK);
                if (TalkToDevice("AR", CtrlString.CR, out RecvData, 2, CmdUseCheckSum, ResponseWithCheckSum) == CommandStatusType.Done)
                    ParsingUtility.DoubleTryParse(RecvData[1], out DataSet.AR);
                if (TalkToDevice("AV", CtrlString.CR, out RecvData, 2, CmdUseCheckSum, ResponseWithCheckSum) == CommandStatusType.Done)
                    ParsingUtility.IntTryParse(RecvData[1], out DataSet.AV);
                if (TalkToDevice("SPA", CtrlString.CR, out RecvData, 2, CmdUseCheckSum, ResponseWithCheckSum) == CommandStatusType.Done)
                    ParsingUtility.DoubleTryParse(RecvData[1], out DataSet.SPA);
                }
            return Res;
            }

        /// <summary>
        /// After the base writing (ID and channel units), the parameters are written; the first
        /// one refused stops the rest. CultureUS keeps '.' as the decimal separator.
        /// </summary>
        protected override bool ExecSetConfig(MetRecDataSet DataSet)
            {
            var Res = base.ExecSetConfig(DataSet);
            string[] Commands =
                {
                "SK " + DataSet.SK.ToString(AccessoryLibrary.CultureUS),
                "AR " + DataSet.AR.ToString(AccessoryLibrary.CultureUS),
                "AV " + DataSet.AV.ToString(),
                "SPA " + DataSet.SPA.ToString(AccessoryLibrary.CultureUS)
                };
            foreach (var Cmd in Commands)
                {
                Res = Res && TalkToDevice(Cmd, CtrlString.CR, 2, CmdUseCheckSum, ResponseWithCheckSum) == CommandStatusType.Done;
                }
            return Res;
            }
        }
    }
