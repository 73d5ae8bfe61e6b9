namespace SolbeRia.PNG
{
    /// <summary>
    /// A simple checksum interface.
    /// </summary>
    public interface IChecksum
    {
        /// <summary>
        /// A property for the checksum itself.
        /// </summary>
        long Value { get; }
        
        /// <summary>
        /// Resets the checksum value.
        /// </summary>
        void Reset();
        
        /// <summary>
        /// Updates the checksum with a single value.
        /// </summary>
        /// <param name="value">The value to add to the checksum.</param>
        void Update(int value);
        
        /// <summary>
        /// Updates the checksum with the full buffer.
        /// </summary>
        /// <param name="buffer">The buffer data to use for updating the checksum.</param>
        void Update(byte[] buffer);
        
        /// <summary>
        /// Updates the checksum with part of the buffer.
        /// </summary>
        /// <param name="buffer">The buffer data to use for updating the checksum.</param>
        /// <param name="offset">The offset in the buffer to start updating at.</param>
        /// <param name="count">The total number of bytes to use during the update.</param>
        void Update(byte[] buffer, int offset, int count);
    }
}
