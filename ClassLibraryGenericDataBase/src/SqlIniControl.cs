/*
 * Moves ini settings between the in-memory tree inherited from AsciiBiSourceIniControl and the
 * IniRec table reached through IniTableControl9051. The tree has two levels under Root, sections
 * and then items, and each node carries an IniRecord in its Tag. Both directions hold LocalMutex
 * for the whole transfer.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using ClassLibraryBase;

namespace ClassLibraryGenericDataBase {
    public class SqlIniControl : AsciiBiSourceIniControl {
        private IniTableControl9051 IniTableCtrl = null;

        public SqlIniControl(IniTableControl9051 IniTableCtrl, string IniFileName): base(IniFileName){
            this.IniTableCtrl = IniTableCtrl;
        }

        public void LoadFromSQL() {
            if (LocalMutex.WaitOne()) {
                try {
                    TreeNode ParentNode = LocateChildNode(Root, "DEFAULT", true);
                    // Each pair's section and item nodes are looked up under Root by SectionID and
                    // ItemName, and the stored text replaces the item's Value.
                    foreach (IniDataPair element in IniTableCtrl.GetIniData()) {
                        ParentNode = LocateChildNode(Root, element.SectionID, true);
                        AsciiIniControl.IniRecord childRecord = LocateChildNode(ParentNode, element.ItemName, true).Tag as AsciiIniControl.IniRecord;
                        childRecord.Value = element.ItemValue;
                    }
                } catch (Exception ex) {
                    AccessoryLibrary.ShowException(ex);
                } finally {
                    LocalMutex.ReleaseMutex();
                }
            }
        }

        public void SaveToSQL() {
            if (LocalMutex.WaitOne()) {
                try {
                    List<IniDataPair> IniData = new List<IniDataPair>();
                    foreach (TreeNode sectionrecord in Root.Nodes) {
                        string sectionIDString = (sectionrecord.Tag as AsciiIniControl.IniRecord).Name;
                        foreach (TreeNode recordnode in sectionrecord.Nodes) {
                            AsciiIniControl.IniRecord record = recordnode.Tag as AsciiIniControl.IniRecord;
                            IniDataPair element = new IniDataPair();
                            element.SectionID = sectionIDString;
                            element.ItemName = record.Name;
                            // A null Value throws here; the catch shows the error and SetIniData
                            // is never called, so nothing is saved.
                            element.ItemValue = record.Value.ToString();
                            IniData.Add(element);
                        }
                    }
                    // The whole tree goes in one call, which updates matching rows and adds new
                    // ones; rows missing from the tree stay in the table.
                    IniTableCtrl.SetIniData(IniData);
                } catch (Exception ex) {
                    AccessoryLibrary.ShowException(ex);
                } finally {
                    LocalMutex.ReleaseMutex();
                }
            }
        }
    }
}
