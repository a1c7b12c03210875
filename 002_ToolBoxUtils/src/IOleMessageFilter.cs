using System;

namespace ToolBoxUtils
{
    /// <summary>
    /// The COM IMessageFilter interface. The GUID and the member order must match the native
    /// vtable.
    /// </summary>
    [System.Runtime.InteropServices.ComImport,
    System.Runtime.InteropServices.Guid("00000016-0000-0000-C000-000000000046"),
    System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    interface IOleMessageFilter
    {

        /// <summary>
        /// With PreserveSig, the int return value goes straight back to COM as the result instead
        /// of being turned into an HRESULT exception.
        /// </summary>
        /// <param name='dwCallType'>
        /// The thread type make request
        /// </param>
        /// <param name='hTaskCaller'>
        /// Handle to the destination thread
        /// </param>
        /// <param name='dwTickCount'>
        /// Specifies the elapsed time
        /// </param>
        /// <param name='lpInterfaceInfo'>
        /// Address of structure containing information about the interface
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int HandleInComingCall(
            int dwCallType,
            IntPtr hTaskCaller,
            int dwTickCount,
            IntPtr lpInterfaceInfo);

        /// <summary>
        /// The return value is a retry delay in milliseconds; a negative value cancels the call.
        /// </summary>
        /// <param name='hTaskCallee'>
        /// Handle to the destination thread
        /// </param>
        /// <param name='dwTickCount'>
        /// Specifies the elapsed time
        /// </param>
        /// <param name='dwRejectType'>
        /// Specifies whether call was rejected
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int RetryRejectedCall(IntPtr hTaskCallee, int dwTickCount, int dwRejectType);

        /// <summary>
        /// The returned value tells COM how to handle a message that arrives while an outgoing call
        /// is pending.
        /// </summary>
        /// <param name='hTaskCallee'>
        /// Handle to the destination thread
        /// </param>
        /// <param name='dwTickCount'>
        /// Specifies the elapsed time
        /// </param>
        /// <param name='dwPendingType'>
        /// The call is pending type
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int MessagePending(
            IntPtr hTaskCallee,
            int dwTickCount,
            int dwPendingType);
    }
}
