/*
 * Holds a device's identity strings and runs multi-line text through per-line hooks. ParseRV and
 * Push both split on UtilityFunc.SplitterCRLF and drop empty entries. ParseRV stops at the first
 * line that ExecParseRV accepts. Push hands every line to the subclass's ExecPush.
 */
using System;

namespace TelneTec
{
    public abstract class DeviceParameterSetBase
    {
        public int ID;
        public string ProductName = string.Empty;
        public string PartNumber = string.Empty;
        public string FirmwareVersion = string.Empty;
        public string SS = string.Empty;

        public bool Sync = false;

        public bool IsUserPasswordSet
        {
            get
            {
                // Trim runs before the emptiness check, so a null UserPassword throws here instead
                // of counting as unset. A password of only whitespace counts as unset.
                return ((string.IsNullOrEmpty(this.UserPassword.Trim()) == false));
            }
        }
        public string UserPassword = string.Empty;

        /// <summary>
        /// Returns true once any line is accepted, and later lines are not examined. It returns
        /// false for input with no non-empty lines or no accepted line.
        /// </summary>
        public bool ParseRV(string Data)
        {
            bool Status = false;

            string[] Lines = Data.Split(UtilityFunc.SplitterCRLF, StringSplitOptions.RemoveEmptyEntries);

            if (Lines != null && Lines.Length > 0)
            {
                foreach (string Ln in Lines)
                {
                    if (ExecParseRV(Ln))
                    {
                        Status = true;
                        break;
                    }
                }
            }

            return Status;
        }
        /// <summary>
        /// The three identity fields are passed by ref, so a derived override that calls this can
        /// let UtilityFunc.ParseRV overwrite them in place.
        /// </summary>
        protected virtual bool ExecParseRV(string Line)
        {
            return UtilityFunc.ParseRV(Line, ref this.ProductName, ref this.PartNumber, ref this.FirmwareVersion);
        }

        /// <summary>
        /// Example: "1.2.10" gives {1, 2, 10}. "1.a" or "1..2" returns null, because any part that
        /// fails int.TryParse aborts the whole conversion.
        /// </summary>
        public int[] GetFirmwareNumbers(string FirmwareVersion)
        {
            string[] StrSTAMP = FirmwareVersion.Split(new char[] { '.' });

            if (StrSTAMP == null || StrSTAMP.Length == 0)
            {
                return null;
            }

            int[] IntSTAMP = new int[StrSTAMP.Length];

            for (int Idx = 0; Idx < StrSTAMP.Length; Idx++)
            {
                if (int.TryParse(StrSTAMP[Idx], out IntSTAMP[Idx]) == false)
                {
                    return null;
                }
            }

            return IntSTAMP;
        }

        protected abstract void ExecPush(string Line);
        public void Push(string Data)
        {
            string[] Lines = Data.Split(UtilityFunc.SplitterCRLF, StringSplitOptions.RemoveEmptyEntries);

            if (Lines != null && Lines.Length > 0)
            {
                foreach (string Ln in Lines)
                {
                    ExecPush(Ln);
                }
            }
        }
    }
}
