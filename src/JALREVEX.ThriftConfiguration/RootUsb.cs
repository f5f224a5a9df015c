namespace JALREVEX.ThriftConfiguration
{
    using Common.Infrastructure;

    /// <summary>
    /// Represents a container class for the model.
    /// </summary>
    public class RootUsb : BaseEntity
    {
        /// <summary>
        /// Gets or sets the Stream data.
        /// </summary>
        public USBConfig stream { get; set; }
        /// <summary>
        /// Plain auto-properties with no change notification, and both are null until assigned.
        /// </summary>
        public ConfigurationParameter ConfigParameter { get; set; }
    }
}
