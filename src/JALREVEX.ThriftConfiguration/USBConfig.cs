/*
 * Holds request and response file names; RootUsb exposes one through its stream property.
 */
namespace JALREVEX.ThriftConfiguration
{
    public class USBConfig
    {
        public string request_file { get; set; }
        public string response_file { get; set; }
    }
    
}
