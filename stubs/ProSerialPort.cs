// Stand-in for the maker's serial-port library, which cannot be had: System.IO.Ports.SerialPort
// does the work.
using System.IO.Ports;

namespace BFDX.IO.Ports.Protocol_v1
{
  public class ProSerialPort : SerialPort
  {
    public ProSerialPort(string portName) : base(portName)
    {
    }
  }
}
