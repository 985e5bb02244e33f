/*
 * Printer connection settings: PrinterModel names a printer, an optional template and a
 * ConnectionType, and carries a serial-port block and a host/port block as separate references,
 * each of which may be null.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V0
{
    public class PrinterHostAddressModel
    {
        public string Host { get; set; }
        /// <summary>
        /// ushort limits Port to 0–65535 at the type level.
        /// </summary>
        public ushort Port { get; set; }
    }

    public class PrinterModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public Guid? TemplateId { get; set; }
        public ConnectionTypes ConnectionType { get; set; }
        public PrinterSerialPortModel SerialPort { get; set; }
        public PrinterHostAddressModel HostAddress { get; set; }
    }

    public class PrinterSerialPortModel
    {
        public int BaudRate { get; set; }
        public Parity Parity { get; set; }
        public int DataBits { get; set; }
        public StopBits StopBits { get; set; }
        public Handshake HandShake { get; set; }
        public int ComPort { get; set; }
    }
}
