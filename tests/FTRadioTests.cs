/*
 * Tests the FTRadio plug-in by checking the bytes the stub FTDI device prints, captured through
 * Sent, and tests RadioModule directly for its tuning arithmetic and range. xUnit makes a new
 * class instance for each test, so every test starts with its own plug-in. Commands appear in hex:
 * 01 and four word bytes to tune, 02 to mute, 03 to unmute.
 */
using System;
using System.IO;
using centrafuse.Plugins;
using FtRadioLib;
using Xunit;

namespace FTRadioTests
{
    // One class, so its tests run one at a time while Sent captures standard output.
    public class FTRadioTests
    {
        private readonly ICFRadio radio = new FTRadio.FTRadio();

        // What the device receives while action runs.
        private static string Sent(Action action)
        {
            // Restored in finally, so standard output is put back even when action throws.
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try { action(); }
            finally { Console.SetOut(console); }
            return output.ToString();
        }

        [Fact]
        public void TuneFreq_SendsTheWordOfTheLocalOscillator()
        {
            int tuned = 0;
            // 95.1 MHz: LO 105.8 MHz, word round(105800000 * 2^32 / 1157000000) = 0x1768D579
            Assert.Contains("01-17-68-D5-79", Sent(() => tuned = radio.TuneFreq(9510)));
            Assert.Equal(9510, tuned);
        }

        [Fact]
        public void SetTuneBand_TakesFmOnly()
        {
            Assert.True(radio.SetTuneBand(RADIO_TUNE_BAND.FM));
            Assert.False(radio.SetTuneBand(RADIO_TUNE_BAND.AM));
        }

        [Fact]
        public void SetSync_GivesTheFrequencyItsWordMakes_AndRefusesWhatItCannotMake()
        {
            RadioModule module = new RadioModule(1157000000);
            // With a clock of 1157000000 Hz, the word for 98700000 Hz converts back exactly, so
            // SetSync returns the requested value unchanged.
            Assert.Equal(98700000, module.SetSync(98700000));
            Assert.Empty(Sent(() =>
            {
                // 578500000 is clock / 2, the first value SetSync rejects because it needs 2 *
                // freq < clock. Both calls throw before Send, so nothing is printed.
                Assert.Throws<ArgumentOutOfRangeException>(() => module.SetSync(578500000));
                Assert.Throws<ArgumentOutOfRangeException>(() => module.SetSync(-1));
            }));
        }

        [Fact]
        public void Mute_MutesTheModule()
        {
            Assert.Contains("FTDI write: 02", Sent(radio.Mute));
            Assert.Equal("RDS Empty", radio.GetRDSInformation());
        }

        [Fact]
        public void UnMuteAndResumeRadio_UnmuteTheModule()
        {
            Assert.Contains("FTDI write: 03", Sent(radio.UnMute));
            bool resumed = false;
            Assert.Contains("FTDI write: 03", Sent(() => resumed = radio.ResumeRadio(9510)));
            Assert.True(resumed);
        }

        [Fact]
        public void StandbyRadio_MutesTheModule()
        {
            Assert.Contains("FTDI write: 02", Sent(() => radio.StandbyRadio(9510)));
        }

        [Fact]
        public void ShutdownRadio_ClosesTheModule()
        {
            radio.ShutdownRadio();
            radio.Mute();
            // Mute after shutdown writes to a closed device. The test expects the
            // FT_DEVICE_NOT_OPENED error text in the RDS string rather than an exception.
            Assert.Equal("RDS Empty Radio module: FT_DEVICE_NOT_OPENED", radio.GetRDSInformation());
            Assert.Throws<IOException>(() => radio.ShutdownRadio());
        }

        [Fact]
        public void GetRDSInformation_ReturnsTheRdsText()
        {
            // RdsContent is on the concrete class, not on ICFRadio.
            FTRadio.FTRadio plugin = (FTRadio.FTRadio)radio;
            plugin.RdsContent = "NDR 2";
            Assert.Equal("NDR 2", radio.GetRDSInformation());
        }
    }
}
