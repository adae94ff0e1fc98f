namespace JALBETIX.IO.Ports.Protocol_v1
{
    /// <summary>
    /// The serial port that the program talks to its device through.
    /// </summary>
    internal sealed class ProSerialPort : System.IO.Ports.SerialPort
    {
    }
}
