using System;
using System.IO;
using FTD2XX_NET;

namespace FtRadioLib
{
    /// <summary>
    /// FM radio module on the first FTDI device: a synthesizer tuned by a 32-bit word.
    /// </summary>
    public class RadioModule
    {
        private FTDI ftdi = new FTDI();
        // synthesizer's reference clock in Hz
        private long clock;

        /// <summary>
        /// Open the module; clock is the synthesizer's reference clock in Hz.
        /// </summary>
        public RadioModule(long clock)
        {
            this.clock = clock;
            Check(ftdi.OpenByIndex(0));
        }
        /// <summary>
        /// Tune to freq Hz; returns the frequency the word sent really gives.
        /// </summary>
        public int SetSync(int freq)
        {
            if (freq < 0 || 2L * freq >= clock)
                throw new ArgumentOutOfRangeException("freq", freq, "The synthesizer cannot make this frequency.");
            // word = round(freq * 2^32 / clock)
            long word = (((long)freq << 32) + clock / 2) / clock;
            Send(0x01, (byte)(word >> 24), (byte)(word >> 16), (byte)(word >> 8), (byte)word);
            return (int)((word * clock + (1L << 31)) >> 32);
        }
        /// <summary>
        /// Mute audio.
        /// </summary>
        public void Mute()
        {
            Send(0x02);
        }
        /// <summary>
        /// Unmute audio.
        /// </summary>
        public void UnMute()
        {
            Send(0x03);
        }
        /// <summary>
        /// Close the device.
        /// </summary>
        public void ShutDown()
        {
            Check(ftdi.Close());
        }
        private void Send(params byte[] command)
        {
            uint written = 0;
            Check(ftdi.Write(command, command.Length, ref written));
        }
        private static void Check(FTDI.FT_STATUS status)
        {
            if (status != FTDI.FT_STATUS.FT_OK)
                throw new IOException("Radio module: " + status);
        }
    }
}
