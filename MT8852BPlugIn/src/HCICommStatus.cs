namespace MT8852BPlugIn
{
    using System;

    /// <summary>
    /// Backed by byte so a raw status byte casts directly. Values are fixed explicitly, so
    /// reordering members does not change them. A byte above 0x0E still casts without error but
    /// matches no member, and Enum.IsDefined tells whether it does. Only OK, at 0x00, means
    /// success; every other member names a failure or a reason a connection ended.
    /// </summary>
    [Serializable]
    public enum HCICommStatus : byte
    {
        /// <summary>
        /// Command has retrieved the required parameters
        /// </summary>
        OK = 0x00,

        /// <summary>
        /// The controller does not understand the HCI command packet OpCode that the host sent
        /// </summary>
        UnknownHCICommand = 0x01,

        /// <summary>
        /// The controller has received an HCI command perviously, 
        /// which required a TX or RX link to exist during the command execution.
        /// </summary>
        NoConnection = 0x02,
        HardwareFailure = 0x03,

        /// <summary>
        /// There is no responds from the remote device, 
        /// the number of attempts has exceeded the ConnectionOrPageTimeOut parameter
        /// </summary>
        PagingTimeout = 0x04,

        /// <summary>
        /// If the master or slave has not receid a packet during the LMPResponseTimeOut parameter,
        /// the connection shall be closed down and this error code should be used 
        /// as the reason parameter in the Disconnection Complete event. 
        /// This applies to both BR/EDR ACL connections and synchronous connections.
        /// </summary>
        ConnectionTimeout = 0x05,

        /// <summary>
        /// The device does not support the feature or parameter that was requested
        /// </summary>
        UnsupportedFeatureParameter = 0x06,

        /// <summary>
        /// If a user is terminating the connection, the application shall use this error code 
        /// to indicate that the call was closed down by a user. 
        /// The HCI command disconnect has a parameter that gives this error code.
        /// </summary>
        ConnectionEndedByUser = 0x07,

        /// <summary>
        /// A controller that does not have the resources required to continue the connection 
        /// shall close down the connection with this error code 
        /// as the reason for the disconnection.
        /// </summary>
        LowresourceConnectionEnded = 0x08,

        /// <summary>
        /// A controller that enters a low-power state shall close down the connection 
        /// with this error code as the reason for disconnection if normal connection close down 
        /// procedure is not possible.
        /// </summary>
        PowerOffConnectionEnded = 0x09,

        /// <summary>
        /// There was some kind of issue in the local host that causes the connection to be closed. 
        /// For example, if the host's power state changes, this error code can be used.
        /// </summary>
        LocalHostConnectionEnded = 0x0A,

        /// <summary>
        /// The remote device does not support the feature or parameter that was requested
        /// </summary>
        UnsupportedRemoteFeature = 0x0B,


        /// <summary>
        /// For security reasons a request to change the current role(Master-Slave Switch) is rejected, 
        /// and ends the connection. This error code indicates that an LMP role switch is not allowed, 
        /// due to the remote host preventing a role switch from taking place.
        /// </summary>
        RoleChangeNotAllowed = 0x0C,

        /// <summary>
        /// This is a returned error code based on the LMP response time-out. 
        /// This error code is returned when the controller did not get 
        /// an LMP response from the other device within the time specified 
        /// by the LMPResponseTimeOut parameter.
        /// </summary>
        LMPResponseTimeout = 0x0D,

        /// <summary>
        /// A transmission signal was clipped due to the level exceeding the upper limit 
        /// of the awaiting directivity pattern range.
        /// This is based on the modem which detected this.
        /// </summary>
        IQModemDACSaturation = 0x0E
    }
}
