namespace Teltera
{
    /// <summary>
    /// The frames sent to the radio. The radio acknowledges cmd_PROGRAM and cmd_ECHO with 0x06 and
    /// answers cmd_MODEL with 8 ident bytes. cmd_Read and cmd_Write carry the block address in
    /// bytes 1 and 2, high byte first, and the block size in byte 3; ReadTRXcfg patches the
    /// address into cmd_Read in place.
    /// </summary>
    public class TxFrames
    {
        public byte[] cmd_ECHO = new byte[] { 0x06 };
        public byte[] cmd_PROGRAM = new byte[] { 0x02, 0x50, 0x52, 0x4F, 0x47, 0x52, 0x41, 0x4D }; // 0x02 "PROGRAM"
        public byte[] cmd_MODEL = new byte[] { 0x02 };
        public byte[] cmd_Read = new byte[] { 0x52, 0x00, 0x00, 0x40 };   // 'R', address, 64 bytes
        public byte[] cmd_Write = new byte[] { 0x57, 0x00, 0x00, 0x10 };  // 'W', address, 16 bytes
        public byte[] cmd_EXIT = new byte[] { 0x45 };                     // 'E'
    }
}
