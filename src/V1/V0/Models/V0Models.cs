namespace Weltetor.Wildcat.Core.SDK.V1.V0
{
    public enum ConnectionTypes
    {
        HostAddress = 1,
        SerialPort = 2
    }

    public enum Handshake
    {
        //
        // Summary:
        //     No control used in the communications protocol.
        None = 0,
        //
        // Summary:
        //     Uses the Xon/Xoff control (set when you're ready to receive data) used in the
        //     communications protocol.
        XOnXOff = 1,
        //
        // Summary:
        //     Uses the Request to Send (RTS) control used in the communications protocol.
        RequestToSend = 2,
        //
        // Summary:
        //     Uses the RTS and Xon/Xoff controls used in the communications protocol.
        RequestToSendXOnXOff = 3
    }

    public enum Parity
    {
        //
        // Summary:
        //     Indicates no parity.
        None = 0,
        //
        // Summary:
        //     Indicates the odd parity scheme.
        Odd = 1,
        //
        // Summary:
        //     Indicates the even parity scheme.
        Even = 2,
        //
        // Summary:
        //     Indicates the mark parity scheme.
        Mark = 3,
        //
        // Summary:
        //     Indicates the space parity scheme.
        Space = 4
    }

    public enum StopBits
    {
        //
        // Summary:
        //     No stop bits are used.
        None = 0,
        //
        // Summary:
        //     One stop bit is used.
        One = 1,
        //
        // Summary:
        //     Two stop bits are used.
        Two = 2,
        //
        // Summary:
        //     1.5 stop bits are used.
        OnePointFive = 3
    }
}
