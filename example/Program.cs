/*
 * Runs the FTRadio plug-in from the console through ICFRadio and prints what each call returns, or
 * that the call was made. Arguments go to TuneFreq in order, and the last one stays in step as the
 * current frequency for the seek, standby and resume calls.
 */
using System;
using centrafuse.Plugins;

namespace Example
{
    /// <summary>
    /// Plays the host's part: creates the plug-in, tunes each step value given, then makes
    /// every other call once.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            ICFRadio radio = new FTRadio.FTRadio();
            Console.WriteLine("InitializeRadio: " + radio.InitializeRadio());
            Console.WriteLine("RadioDevice: " + radio.RadioDevice);
            Console.WriteLine("SetTuneBand(FM): " + radio.SetTuneBand(RADIO_TUNE_BAND.FM));
            int step = 0;
            foreach (string arg in args)
            {
                // A non-integer argument makes int.Parse throw FormatException, which ends the run
                // before any later call.
                step = int.Parse(arg);
                Console.WriteLine("TuneFreq(" + step + "): " + radio.TuneFreq(step));
            }
            Console.WriteLine("GetRDSInformation: " + radio.GetRDSInformation());
            Console.WriteLine("GetStation: " + radio.GetStation());
            // step is still 0 here when no arguments were given.
            Console.WriteLine("SeekFreq(UP): " + radio.SeekFreq(RADIO_DIRECTION.UP, step));
            Console.WriteLine("StereoLockSupport: " + radio.StereoLockSupport());
            Console.WriteLine("StereoLock: " + radio.StereoLock());
            Console.WriteLine("Mute");
            radio.Mute();
            Console.WriteLine("StandbyRadio");
            radio.StandbyRadio(step);
            Console.WriteLine("ResumeRadio: " + radio.ResumeRadio(step));
            Console.WriteLine("UnMute");
            radio.UnMute();
            Console.WriteLine("ShutdownRadio");
            radio.ShutdownRadio();
        }
    }
}
