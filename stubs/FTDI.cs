// Stand-in for FTDI's D2XX managed driver (FTD2XX_NET.FTDI), with no device behind it: it has
// one device, at index 0, and prints each write's bytes in hex on standard output.
using System;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS { FT_OK, FT_DEVICE_NOT_FOUND, FT_DEVICE_NOT_OPENED }

        private bool open;

        public FT_STATUS OpenByIndex(uint index)
        {
            if (index != 0)
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            open = true;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
        {
            if (!open)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            Console.WriteLine("FTDI write: " + BitConverter.ToString(dataBuffer, 0, numBytesToWrite));
            numBytesWritten = (uint)numBytesToWrite;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            if (!open)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            open = false;
            return FT_STATUS.FT_OK;
        }
    }
}
