/*
 * Wraps the inherited clear-data and clear-alarm jobs so that each one first wakes the device.
 * When the job carries a non-empty value, it then unlocks with that value before running the base
 * operation. Both overrides follow this order. A job whose DataTag is not an XmlItem returns false
 * at once, and any failed step stops the chain and returns false.
 */
using System;
using TelneTec;
using ClassLibraryGenericDevice;

namespace PlugInESeqFrm
{
    public class TerminalThread : TerminalThread7500CsvDiagnostic
    {
        public TerminalThread(string Model, object ParentCtrl)
            : base(Model, ParentCtrl)
        {
        }

        protected override bool ClearData(ThreadJobControl JobCtrl)
        {
            bool iBln = JobCtrl.DataTag is XmlItem;
            if (iBln)
            {
                iBln = ExecWakeUp();
            }
            if (iBln)
            {
                string iStr;
                // Trimming makes a whitespace-only value count as empty, so the unlock is skipped
                // and the base clear still runs.
                iStr = ((JobCtrl.DataTag as XmlItem).Value).ToString().Trim();
                if (!string.IsNullOrEmpty(iStr))
                {
                    iBln = UserUnlock(iStr);
                }
                if (iBln)
                {
                    iBln = base.ClearData(JobCtrl);
                }
            }
            return iBln;
        }

        protected override bool ClearAlarm(ThreadJobControl JobCtrl)
        {
            bool iBln = JobCtrl.DataTag is XmlItem;
            if (iBln)
            {
                iBln = ExecWakeUp();
            }
            if (iBln)
            {
                string iStr;
                iStr = ((JobCtrl.DataTag as XmlItem).Value).ToString().Trim();
                if (!string.IsNullOrEmpty(iStr))
                {
                    iBln = UserUnlock(iStr);
                }
                if (iBln)
                {
                    iBln = base.ClearAlarm(JobCtrl);
                }
            }
            return iBln;
        }
    }
}
