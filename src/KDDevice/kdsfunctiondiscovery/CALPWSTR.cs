namespace kdsfunctiondiscovery {
    using System.Runtime.InteropServices;
    
    
    /// <remarks/>
    [StructLayout(LayoutKind.Sequential)]
    internal struct CALPWSTR {
        
        /// <remarks/>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U4)]
        public uint cElems;
        
        /// <remarks/>
        public System.IntPtr pElems;
    }
}
