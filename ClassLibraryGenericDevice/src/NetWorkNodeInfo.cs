namespace ClassLibraryGenericDevice {
    /// <summary>
    /// A server on the network: its address, port and account.
    /// </summary>
    public class NetWorkNodeInfo {
        public NetWorkAccountInfo NetWorkInfo = new NetWorkAccountInfo();

        public NetWorkNodeInfo() { }
        /// <summary>
        /// Copies the address and account, so the copy does not change with the original.
        /// </summary>
        public NetWorkNodeInfo(NetWorkNodeInfo Info) {
            NetWorkInfo.IpAddress = Info.NetWorkInfo.IpAddress;
            NetWorkInfo.IpPort = Info.NetWorkInfo.IpPort;
            NetWorkInfo.UserName = Info.NetWorkInfo.UserName;
            NetWorkInfo.PassWord = Info.NetWorkInfo.PassWord;
        }
    }

    public class NetWorkAccountInfo {
        public string IpAddress = string.Empty;
        public int IpPort = 21;
        public string UserName = string.Empty;
        public string PassWord = string.Empty;
    }
}
