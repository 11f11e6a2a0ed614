[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal class ResourceCHS {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal ResourceCHS() {
    }
    
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager {
        get {
            if (object.ReferenceEquals(resourceMan, null)) {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ResourceCHS", typeof(ResourceCHS).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
    }
    
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture {
        get {
            return resourceCulture;
        }
        set {
            resourceCulture = value;
        }
    }
    
    internal static string ABT {
        get {
            return ResourceManager.GetString("ABT", resourceCulture);
        }
    }
    
    internal static string AC {
        get {
            return ResourceManager.GetString("AC", resourceCulture);
        }
    }
    
    internal static string ADDSTN {
        get {
            return ResourceManager.GetString("ADDSTN", resourceCulture);
        }
    }
    
    internal static string ADSTN1 {
        get {
            return ResourceManager.GetString("ADSTN1", resourceCulture);
        }
    }
    
    internal static string ADSTN2 {
        get {
            return ResourceManager.GetString("ADSTN2", resourceCulture);
        }
    }
    
    internal static string ADSTN2C {
        get {
            return ResourceManager.GetString("ADSTN2C", resourceCulture);
        }
    }
    
    internal static string ADSTN3 {
        get {
            return ResourceManager.GetString("ADSTN3", resourceCulture);
        }
    }
    
    internal static string ADSTN4A {
        get {
            return ResourceManager.GetString("ADSTN4A", resourceCulture);
        }
    }
    
    internal static string ADSTN4B {
        get {
            return ResourceManager.GetString("ADSTN4B", resourceCulture);
        }
    }
    
    internal static string AFA {
        get {
            return ResourceManager.GetString("AFA", resourceCulture);
        }
    }
    
    internal static string AFS {
        get {
            return ResourceManager.GetString("AFS", resourceCulture);
        }
    }
    
    internal static string All {
        get {
            return ResourceManager.GetString("All", resourceCulture);
        }
    }
    
    internal static string ALM {
        get {
            return ResourceManager.GetString("ALM", resourceCulture);
        }
    }
    
    internal static string AlmCt {
        get {
            return ResourceManager.GetString("AlmCt", resourceCulture);
        }
    }
    
    internal static string AlmGrp {
        get {
            return ResourceManager.GetString("AlmGrp", resourceCulture);
        }
    }
    
    internal static string ALMLG {
        get {
            return ResourceManager.GetString("ALMLG", resourceCulture);
        }
    }
    
    internal static string AnalogOpt {
        get {
            return ResourceManager.GetString("AnalogOpt", resourceCulture);
        }
    }
    
    internal static string ApiKey {
        get {
            return ResourceManager.GetString("ApiKey", resourceCulture);
        }
    }
    
    internal static string AR {
        get {
            return ResourceManager.GetString("AR", resourceCulture);
        }
    }
    
    internal static string ARR {
        get {
            return ResourceManager.GetString("ARR", resourceCulture);
        }
    }
    
    internal static string ASF {
        get {
            return ResourceManager.GetString("ASF", resourceCulture);
        }
    }
    
    internal static string ASP {
        get {
            return ResourceManager.GetString("ASP", resourceCulture);
        }
    }
    
    internal static string AV {
        get {
            return ResourceManager.GetString("AV", resourceCulture);
        }
    }
    
    internal static string BAM {
        get {
            return ResourceManager.GetString("BAM", resourceCulture);
        }
    }
    
    internal static string BaudRate {
        get {
            return ResourceManager.GetString("BaudRate", resourceCulture);
        }
    }
    
    internal static string BC {
        get {
            return ResourceManager.GetString("BC", resourceCulture);
        }
    }
    
    internal static string Browse {
        get {
            return ResourceManager.GetString("Browse", resourceCulture);
        }
    }
    
    internal static string CAN {
        get {
            return ResourceManager.GetString("CAN", resourceCulture);
        }
    }
    
    internal static string CAP {
        get {
            return ResourceManager.GetString("CAP", resourceCulture);
        }
    }
    
    internal static string CAU {
        get {
            return ResourceManager.GetString("CAU", resourceCulture);
        }
    }
    
    internal static string CHNL {
        get {
            return ResourceManager.GetString("CHNL", resourceCulture);
        }
    }
    
    internal static string ChnlDptr {
        get {
            return ResourceManager.GetString("ChnlDptr", resourceCulture);
        }
    }
    
    internal static string CKOPFLD {
        get {
            return ResourceManager.GetString("CKOPFLD", resourceCulture);
        }
    }
    
    internal static string CKUPT {
        get {
            return ResourceManager.GetString("CKUPT", resourceCulture);
        }
    }
    
    internal static string CLD {
        get {
            return ResourceManager.GetString("CLD", resourceCulture);
        }
    }
    
    internal static string CLRALM {
        get {
            return ResourceManager.GetString("CLRALM", resourceCulture);
        }
    }
    
    internal static string CLRALMLG {
        get {
            return ResourceManager.GetString("CLRALMLG", resourceCulture);
        }
    }
    
    internal static string CLRDAT {
        get {
            return ResourceManager.GetString("CLRDAT", resourceCulture);
        }
    }
    
    internal static string CLRDATLG {
        get {
            return ResourceManager.GetString("CLRDATLG", resourceCulture);
        }
    }
    
    internal static string CLRSEL {
        get {
            return ResourceManager.GetString("CLRSEL", resourceCulture);
        }
    }
    
    internal static string CMPNAM {
        get {
            return ResourceManager.GetString("CMPNAM", resourceCulture);
        }
    }
    
    internal static string CNLM {
        get {
            return ResourceManager.GetString("CNLM", resourceCulture);
        }
    }
    
    internal static string ComPort {
        get {
            return ResourceManager.GetString("ComPort", resourceCulture);
        }
    }
    
    internal static string CONINF {
        get {
            return ResourceManager.GetString("CONINF", resourceCulture);
        }
    }
    
    internal static string Connection {
        get {
            return ResourceManager.GetString("Connection", resourceCulture);
        }
    }
    
    internal static string CPRT {
        get {
            return ResourceManager.GetString("CPRT", resourceCulture);
        }
    }
    
    internal static string CR {
        get {
            return ResourceManager.GetString("CR", resourceCulture);
        }
    }
    
    internal static string CTSAL {
        get {
            return ResourceManager.GetString("CTSAL", resourceCulture);
        }
    }
    
    internal static string CTSRV {
        get {
            return ResourceManager.GetString("CTSRV", resourceCulture);
        }
    }
    
    internal static string CU {
        get {
            return ResourceManager.GetString("CU", resourceCulture);
        }
    }
    
    internal static string DacMsg {
        get {
            return ResourceManager.GetString("DacMsg", resourceCulture);
        }
    }
    
    internal static string DAT {
        get {
            return ResourceManager.GetString("DAT", resourceCulture);
        }
    }
    
    internal static string DATBL {
        get {
            return ResourceManager.GetString("DATBL", resourceCulture);
        }
    }
    
    internal static string DATFLD {
        get {
            return ResourceManager.GetString("DATFLD", resourceCulture);
        }
    }
    
    internal static string DATLG {
        get {
            return ResourceManager.GetString("DATLG", resourceCulture);
        }
    }
    
    internal static string DEL {
        get {
            return ResourceManager.GetString("DEL", resourceCulture);
        }
    }
    
    internal static string DELSTN {
        get {
            return ResourceManager.GetString("DELSTN", resourceCulture);
        }
    }
    
    internal static string DELSTNMSG1 {
        get {
            return ResourceManager.GetString("DELSTNMSG1", resourceCulture);
        }
    }
    
    internal static string DELSTNMSG2 {
        get {
            return ResourceManager.GetString("DELSTNMSG2", resourceCulture);
        }
    }
    
    internal static string DELSTNMSG3 {
        get {
            return ResourceManager.GetString("DELSTNMSG3", resourceCulture);
        }
    }
    
    internal static string DELSTNMSG4 {
        get {
            return ResourceManager.GetString("DELSTNMSG4", resourceCulture);
        }
    }
    
    internal static string DELSTNW {
        get {
            return ResourceManager.GetString("DELSTNW", resourceCulture);
        }
    }
    
    internal static string DEV {
        get {
            return ResourceManager.GetString("DEV", resourceCulture);
        }
    }
    
    internal static string DEVMDL {
        get {
            return ResourceManager.GetString("DEVMDL", resourceCulture);
        }
    }
    
    internal static string DIAG {
        get {
            return ResourceManager.GetString("DIAG", resourceCulture);
        }
    }
    
    internal static string DLS {
        get {
            return ResourceManager.GetString("DLS", resourceCulture);
        }
    }
    
    internal static string EMAIL {
        get {
            return ResourceManager.GetString("EMAIL", resourceCulture);
        }
    }
    
    internal static string ENALM {
        get {
            return ResourceManager.GetString("ENALM", resourceCulture);
        }
    }
    
    internal static string ENMSGREC {
        get {
            return ResourceManager.GetString("ENMSGREC", resourceCulture);
        }
    }
    
    internal static string ENTPWD {
        get {
            return ResourceManager.GetString("ENTPWD", resourceCulture);
        }
    }
    
    internal static string ENTSTNAME {
        get {
            return ResourceManager.GetString("ENTSTNAME", resourceCulture);
        }
    }
    
    internal static string FA {
        get {
            return ResourceManager.GetString("FA", resourceCulture);
        }
    }
    
    internal static string FAGrp {
        get {
            return ResourceManager.GetString("FAGrp", resourceCulture);
        }
    }
    
    internal static string FAILED {
        get {
            return ResourceManager.GetString("FAILED", resourceCulture);
        }
    }
    
    internal static string FD {
        get {
            return ResourceManager.GetString("FD", resourceCulture);
        }
    }
    
    internal static string FilReqFld {
        get {
            return ResourceManager.GetString("FilReqFld", resourceCulture);
        }
    }
    
    internal static string Finish {
        get {
            return ResourceManager.GetString("Finish", resourceCulture);
        }
    }
    
    internal static string FiveMFLW {
        get {
            return ResourceManager.GetString("FiveMFLW", resourceCulture);
        }
    }
    
    internal static string FLDERR {
        get {
            return ResourceManager.GetString("FLDERR", resourceCulture);
        }
    }
    
    internal static string FLDMIS {
        get {
            return ResourceManager.GetString("FLDMIS", resourceCulture);
        }
    }
    
    internal static string Flow {
        get {
            return ResourceManager.GetString("Flow", resourceCulture);
        }
    }
    
    internal static string FLS {
        get {
            return ResourceManager.GetString("FLS", resourceCulture);
        }
    }
    
    internal static string FLSP {
        get {
            return ResourceManager.GetString("FLSP", resourceCulture);
        }
    }
    
    internal static string FLWST {
        get {
            return ResourceManager.GetString("FLWST", resourceCulture);
        }
    }
    
    internal static string From {
        get {
            return ResourceManager.GetString("From", resourceCulture);
        }
    }
    
    internal static string FS {
        get {
            return ResourceManager.GetString("FS", resourceCulture);
        }
    }
    
    internal static string FTSP {
        get {
            return ResourceManager.GetString("FTSP", resourceCulture);
        }
    }
    
    internal static string GCFG {
        get {
            return ResourceManager.GetString("GCFG", resourceCulture);
        }
    }
    
    internal static string GCFGW {
        get {
            return ResourceManager.GetString("GCFGW", resourceCulture);
        }
    }
    
    internal static string HA {
        get {
            return ResourceManager.GetString("HA", resourceCulture);
        }
    }
    
    internal static string HHA {
        get {
            return ResourceManager.GetString("HHA", resourceCulture);
        }
    }
    
    internal static string HrConc {
        get {
            return ResourceManager.GetString("HrConc", resourceCulture);
        }
    }
    
    internal static string HRS {
        get {
            return ResourceManager.GetString("HRS", resourceCulture);
        }
    }
    
    internal static string ID {
        get {
            return ResourceManager.GetString("ID", resourceCulture);
        }
    }
    
    internal static string IMPSTN {
        get {
            return ResourceManager.GetString("IMPSTN", resourceCulture);
        }
    }
    
    internal static string IMPSTNMSG {
        get {
            return ResourceManager.GetString("IMPSTNMSG", resourceCulture);
        }
    }
    
    internal static string IMPSTNTTL {
        get {
            return ResourceManager.GetString("IMPSTNTTL", resourceCulture);
        }
    }
    
    internal static string IpAddr {
        get {
            return ResourceManager.GetString("IpAddr", resourceCulture);
        }
    }
    
    internal static string IpPort {
        get {
            return ResourceManager.GetString("IpPort", resourceCulture);
        }
    }
    
    internal static string KFCT {
        get {
            return ResourceManager.GetString("KFCT", resourceCulture);
        }
    }
    
    internal static string Language {
        get {
            return ResourceManager.GetString("Language", resourceCulture);
        }
    }
    
    internal static string Last {
        get {
            return ResourceManager.GetString("Last", resourceCulture);
        }
    }
    
    internal static string Location {
        get {
            return ResourceManager.GetString("Location", resourceCulture);
        }
    }
    
    internal static string LocNames {
        get {
            return ResourceManager.GetString("LocNames", resourceCulture);
        }
    }
    
    internal static string Math {
        get {
            return ResourceManager.GetString("Math", resourceCulture);
        }
    }
    
    internal static string Max {
        get {
            return ResourceManager.GetString("Max", resourceCulture);
        }
    }
    
    internal static string MAXREC {
        get {
            return ResourceManager.GetString("MAXREC", resourceCulture);
        }
    }
    
    internal static string MET {
        get {
            return ResourceManager.GetString("MET", resourceCulture);
        }
    }
    
    internal static string Min {
        get {
            return ResourceManager.GetString("Min", resourceCulture);
        }
    }
    
    internal static string MM {
        get {
            return ResourceManager.GetString("MM", resourceCulture);
        }
    }
    
    internal static string MNTINT {
        get {
            return ResourceManager.GetString("MNTINT", resourceCulture);
        }
    }
    
    internal static string MNTR {
        get {
            return ResourceManager.GetString("MNTR", resourceCulture);
        }
    }
    
    internal static string MNTRON {
        get {
            return ResourceManager.GetString("MNTRON", resourceCulture);
        }
    }
    
    internal static string MNTSTUP {
        get {
            return ResourceManager.GetString("MNTSTUP", resourceCulture);
        }
    }
    
    internal static string MODSTN {
        get {
            return ResourceManager.GetString("MODSTN", resourceCulture);
        }
    }
    
    internal static string Name {
        get {
            return ResourceManager.GetString("Name", resourceCulture);
        }
    }
    
    internal static string Neph {
        get {
            return ResourceManager.GetString("Neph", resourceCulture);
        }
    }
    
    internal static string New {
        get {
            return ResourceManager.GetString("New", resourceCulture);
        }
    }
    
    internal static string NextStep {
        get {
            return ResourceManager.GetString("NextStep", resourceCulture);
        }
    }
    
    internal static string Notice {
        get {
            return ResourceManager.GetString("Notice", resourceCulture);
        }
    }
    
    internal static string OK {
        get {
            return ResourceManager.GetString("OK", resourceCulture);
        }
    }
    
    internal static string OLF {
        get {
            return ResourceManager.GetString("OLF", resourceCulture);
        }
    }
    
    internal static string OSF {
        get {
            return ResourceManager.GetString("OSF", resourceCulture);
        }
    }
    
    internal static string PC {
        get {
            return ResourceManager.GetString("PC", resourceCulture);
        }
    }
    
    internal static string PHNO {
        get {
            return ResourceManager.GetString("PHNO", resourceCulture);
        }
    }
    
    internal static string POF {
        get {
            return ResourceManager.GetString("POF", resourceCulture);
        }
    }
    
    internal static string POFW {
        get {
            return ResourceManager.GetString("POFW", resourceCulture);
        }
    }
    
    internal static string PRCSTNSTUP {
        get {
            return ResourceManager.GetString("PRCSTNSTUP", resourceCulture);
        }
    }
    
    internal static string PRCSVD {
        get {
            return ResourceManager.GetString("PRCSVD", resourceCulture);
        }
    }
    
    internal static string PRCSVF {
        get {
            return ResourceManager.GetString("PRCSVF", resourceCulture);
        }
    }
    
    internal static string Prec {
        get {
            return ResourceManager.GetString("Prec", resourceCulture);
        }
    }
    
    internal static string PrevStep {
        get {
            return ResourceManager.GetString("PrevStep", resourceCulture);
        }
    }
    
    internal static string Product {
        get {
            return ResourceManager.GetString("Product", resourceCulture);
        }
    }
    
    internal static string PROG {
        get {
            return ResourceManager.GetString("PROG", resourceCulture);
        }
    }
    
    internal static string QUT {
        get {
            return ResourceManager.GetString("QUT", resourceCulture);
        }
    }
    
    internal static string QUTFRM {
        get {
            return ResourceManager.GetString("QUTFRM", resourceCulture);
        }
    }
    
    internal static string REC {
        get {
            return ResourceManager.GetString("REC", resourceCulture);
        }
    }
    
    internal static string REF {
        get {
            return ResourceManager.GetString("REF", resourceCulture);
        }
    }
    
    internal static string Refresh {
        get {
            return ResourceManager.GetString("Refresh", resourceCulture);
        }
    }
    
    internal static string REFW {
        get {
            return ResourceManager.GetString("REFW", resourceCulture);
        }
    }
    
    internal static string REGCMT {
        get {
            return ResourceManager.GetString("REGCMT", resourceCulture);
        }
    }
    
    internal static string Report {
        get {
            return ResourceManager.GetString("Report", resourceCulture);
        }
    }
    
    internal static string Response {
        get {
            return ResourceManager.GetString("Response", resourceCulture);
        }
    }
    
    internal static string ResponseMsg {
        get {
            return ResourceManager.GetString("ResponseMsg", resourceCulture);
        }
    }
    
    internal static string RETR {
        get {
            return ResourceManager.GetString("RETR", resourceCulture);
        }
    }
    
    internal static string RETRDAT {
        get {
            return ResourceManager.GetString("RETRDAT", resourceCulture);
        }
    }
    
    internal static string RETRMSG1 {
        get {
            return ResourceManager.GetString("RETRMSG1", resourceCulture);
        }
    }
    
    internal static string RETRMSG2 {
        get {
            return ResourceManager.GetString("RETRMSG2", resourceCulture);
        }
    }
    
    internal static string RMTCTRL {
        get {
            return ResourceManager.GetString("RMTCTRL", resourceCulture);
        }
    }
    
    internal static string RMTCTRLON {
        get {
            return ResourceManager.GetString("RMTCTRLON", resourceCulture);
        }
    }
    
    internal static string SBMT {
        get {
            return ResourceManager.GetString("SBMT", resourceCulture);
        }
    }
    
    internal static string SC {
        get {
            return ResourceManager.GetString("SC", resourceCulture);
        }
    }
    
    internal static string SCFG {
        get {
            return ResourceManager.GetString("SCFG", resourceCulture);
        }
    }
    
    internal static string SCFGW1 {
        get {
            return ResourceManager.GetString("SCFGW1", resourceCulture);
        }
    }
    
    internal static string SCFGW2 {
        get {
            return ResourceManager.GetString("SCFGW2", resourceCulture);
        }
    }
    
    internal static string SCLK {
        get {
            return ResourceManager.GetString("SCLK", resourceCulture);
        }
    }
    
    internal static string SCU {
        get {
            return ResourceManager.GetString("SCU", resourceCulture);
        }
    }
    
    internal static string SELALL {
        get {
            return ResourceManager.GetString("SELALL", resourceCulture);
        }
    }
    
    internal static string SerialPort {
        get {
            return ResourceManager.GetString("SerialPort", resourceCulture);
        }
    }
    
    internal static string SF {
        get {
            return ResourceManager.GetString("SF", resourceCulture);
        }
    }
    
    internal static string SH {
        get {
            return ResourceManager.GetString("SH", resourceCulture);
        }
    }
    
    internal static string SIZ {
        get {
            return ResourceManager.GetString("SIZ", resourceCulture);
        }
    }
    
    internal static string SK {
        get {
            return ResourceManager.GetString("SK", resourceCulture);
        }
    }
    
    internal static string SKmsg {
        get {
            return ResourceManager.GetString("SKmsg", resourceCulture);
        }
    }
    
    internal static string SLTDMDL {
        get {
            return ResourceManager.GetString("SLTDMDL", resourceCulture);
        }
    }
    
    internal static string SM {
        get {
            return ResourceManager.GetString("SM", resourceCulture);
        }
    }
    
    internal static string SMPLING {
        get {
            return ResourceManager.GetString("SMPLING", resourceCulture);
        }
    }
    
    internal static string SN {
        get {
            return ResourceManager.GetString("SN", resourceCulture);
        }
    }
    
    internal static string SPA {
        get {
            return ResourceManager.GetString("SPA", resourceCulture);
        }
    }
    
    internal static string SPOT {
        get {
            return ResourceManager.GetString("SPOT", resourceCulture);
        }
    }
    
    internal static string SR {
        get {
            return ResourceManager.GetString("SR", resourceCulture);
        }
    }
    
    internal static string SS {
        get {
            return ResourceManager.GetString("SS", resourceCulture);
        }
    }
    
    internal static string ST {
        get {
            return ResourceManager.GetString("ST", resourceCulture);
        }
    }
    
    internal static string Status {
        get {
            return ResourceManager.GetString("Status", resourceCulture);
        }
    }
    
    internal static string STF {
        get {
            return ResourceManager.GetString("STF", resourceCulture);
        }
    }
    
    internal static string STGS {
        get {
            return ResourceManager.GetString("STGS", resourceCulture);
        }
    }
    
    internal static string STm {
        get {
            return ResourceManager.GetString("STm", resourceCulture);
        }
    }
    
    internal static string STN {
        get {
            return ResourceManager.GetString("STN", resourceCulture);
        }
    }
    
    internal static string STNAME {
        get {
            return ResourceManager.GetString("STNAME", resourceCulture);
        }
    }
    
    internal static string STNFLD {
        get {
            return ResourceManager.GetString("STNFLD", resourceCulture);
        }
    }
    
    internal static string STNS {
        get {
            return ResourceManager.GetString("STNS", resourceCulture);
        }
    }
    
    internal static string STNSTUP {
        get {
            return ResourceManager.GetString("STNSTUP", resourceCulture);
        }
    }
    
    internal static string STUP {
        get {
            return ResourceManager.GetString("STUP", resourceCulture);
        }
    }
    
    internal static string SyncClk {
        get {
            return ResourceManager.GetString("SyncClk", resourceCulture);
        }
    }
    
    internal static string SZ {
        get {
            return ResourceManager.GetString("SZ", resourceCulture);
        }
    }
    
    internal static string SZmsg {
        get {
            return ResourceManager.GetString("SZmsg", resourceCulture);
        }
    }
    
    internal static string SZwarning {
        get {
            return ResourceManager.GetString("SZwarning", resourceCulture);
        }
    }
    
    internal static string TA {
        get {
            return ResourceManager.GetString("TA", resourceCulture);
        }
    }
    
    internal static string TCARBON {
        get {
            return ResourceManager.GetString("TCARBON", resourceCulture);
        }
    }
    
    internal static string TCHRT {
        get {
            return ResourceManager.GetString("TCHRT", resourceCulture);
        }
    }
    
    internal static string TCPIP {
        get {
            return ResourceManager.GetString("TCPIP", resourceCulture);
        }
    }
    
    internal static string TELPS {
        get {
            return ResourceManager.GetString("TELPS", resourceCulture);
        }
    }
    
    internal static string TEMP {
        get {
            return ResourceManager.GetString("TEMP", resourceCulture);
        }
    }
    
    internal static string TENA {
        get {
            return ResourceManager.GetString("TENA", resourceCulture);
        }
    }
    
    internal static string THXREG {
        get {
            return ResourceManager.GetString("THXREG", resourceCulture);
        }
    }
    
    internal static string TLOAD {
        get {
            return ResourceManager.GetString("TLOAD", resourceCulture);
        }
    }
    
    internal static string TML {
        get {
            return ResourceManager.GetString("TML", resourceCulture);
        }
    }
    
    internal static string TMLON {
        get {
            return ResourceManager.GetString("TMLON", resourceCulture);
        }
    }
    
    internal static string TPER {
        get {
            return ResourceManager.GetString("TPER", resourceCulture);
        }
    }
    
    internal static string TREEMODE {
        get {
            return ResourceManager.GetString("TREEMODE", resourceCulture);
        }
    }
    
    internal static string TRYAGAIN {
        get {
            return ResourceManager.GetString("TRYAGAIN", resourceCulture);
        }
    }
    
    internal static string TTLMODE {
        get {
            return ResourceManager.GetString("TTLMODE", resourceCulture);
        }
    }
    
    internal static string TU {
        get {
            return ResourceManager.GetString("TU", resourceCulture);
        }
    }
    
    internal static string Type {
        get {
            return ResourceManager.GetString("Type", resourceCulture);
        }
    }
    
    internal static string Unit {
        get {
            return ResourceManager.GetString("Unit", resourceCulture);
        }
    }
    
    internal static string Units {
        get {
            return ResourceManager.GetString("Units", resourceCulture);
        }
    }
    
    internal static string Update {
        get {
            return ResourceManager.GetString("Update", resourceCulture);
        }
    }
    
    internal static string VER {
        get {
            return ResourceManager.GetString("VER", resourceCulture);
        }
    }
    
    internal static string WBST {
        get {
            return ResourceManager.GetString("WBST", resourceCulture);
        }
    }
    
    internal static string Zero {
        get {
            return ResourceManager.GetString("Zero", resourceCulture);
        }
    }
}
