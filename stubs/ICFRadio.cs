// Stand-in for the Centrafuse host's plug-in SDK: only the radio interface and enums that
// FTRadio implements and uses. The real host loads the plug-in and calls it through these.
namespace centrafuse.Plugins
{
    public enum RADIO_DIRECTION { UP, DOWN }

    public enum RADIO_TUNE_BAND { AM, FM }

    public interface ICFRadio
    {
        string GetRDSInformation();
        int GetStation();
        bool InitializeRadio();
        void Mute();
        string RadioDevice { get; }
        bool ResumeRadio(int currentFreq);
        int SeekFreq(RADIO_DIRECTION searchDirection, int currentFreq);
        bool SetTuneBand(RADIO_TUNE_BAND Band);
        void ShutdownRadio();
        void StandbyRadio(int currentFreq);
        bool StereoLock();
        bool StereoLockSupport();
        int TuneFreq(int Freq);
        void UnMute();
    }
}
