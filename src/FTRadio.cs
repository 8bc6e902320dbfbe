using System;
using System.Windows.Forms;

using centrafuse.Plugins;
using FtRadioLib;

namespace FTRadio
{
    public class FTRadio : ICFRadio
    {
        private RadioModule rm;
        private object _lockObject = new object();
        // holding RDS value
        private string _RdsContent;
        public string RdsContent
        {
            get
            {
                String content;
                lock (_lockObject)
                {
                    if (_RdsContent==null)
                       content = "RDS Empty";
                    else
                        content = _RdsContent;
                }
                return content;
            }
            
            set
            {
                lock (_lockObject)
                {
                    _RdsContent = value;
                }
            }
        }
        /// <summary>
        /// Initialize radio module
        /// </summary>
        public FTRadio()
        {
            rm = new RadioModule(1157000000);
        }
        /// <summary>
        /// Get RDS information.
        /// </summary>
        public string GetRDSInformation()
        {
            return RdsContent;
        }
        /// <summary>
        /// Get present station.
        /// </summary>
        public int GetStation()
        {
            // A return of -1 means there is no stored station list.
            return -1;
        }
        /// <summary>
        /// Initialize system.
        /// </summary>
        public bool InitializeRadio()
        {
            return true;
        }
        /// <summary>
        /// Mute when switching active window.
        /// </summary>
        public void Mute()
        {
            try {
            rm.Mute();
            } catch (Exception ex){
                // This reports the error by appending its message to the station text instead of
                // showing a dialog, so an error shows up wherever the RDS text is displayed.
                RdsContent = RdsContent +" "+ex.Message;
            }
        }
        /// <summary>
        /// Get module name.
        /// </summary>
        public string RadioDevice
        {
            get { return "FTD2XX"; }
        }
        /// <summary>
        /// Unmute when switching back to this app.
        /// </summary>
        public bool ResumeRadio(int currentFreq)
        {
            try
            {
                rm.UnMute();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // The error dialog blocks until the user closes it, and only then is false
                // returned.
                return false;
            }

            return true;
        }
        private int GetRealFreq(int inputFreq)
        {
            // Worked example: an input of 0 gives (0 + 1070) * 10000 = 10,700,000, and each step
            // of 1 in the input adds 10,000. The arithmetic is unchecked, so very large inputs
            // wrap around silently instead of throwing.
            return (inputFreq + 1070)*10000;
        }
        /// <summary>
        /// Search a frequency.
        /// </summary>
        public int SeekFreq(RADIO_DIRECTION searchDirection, int currentFreq)
        {
            // Seeking is not supported, so this always returns -1 and currentFreq is ignored.
            return -1;
        }
        /// <summary>
        /// Set AM or FM band in this module AM not supported.
        /// </summary>
        public bool SetTuneBand(RADIO_TUNE_BAND Band)
        {
            // AM NOT SUPPORTED
            return Band == RADIO_TUNE_BAND.FM;
        }
        /// <summary>
        /// Shutdown systems.
        /// </summary>
        public void ShutdownRadio()
        {
            // There is no catch here, so any failure from ShutDown reaches the caller.
            rm.ShutDown();
        }
        /// <summary>
        /// Mute audio when switching to Standby.
        /// </summary>
        public void StandbyRadio(int currentFreq)
        {
            try
            {
                rm.Mute();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        public bool StereoLock()
        {
            return false;
        }

        public bool StereoLockSupport()
        {
            return false;
        }
        /// <summary>
        /// Tune a frequency.
        /// </summary>
        public int TuneFreq(int Freq)
        {
            try
            {
                rm.SetSync(GetRealFreq(Freq));

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Every failure returns 0 after the dialog closes.
                return 0;
            }


            // On success this returns the caller's own step value, not the converted frequency.
            return Freq;
        }
        /// <summary>
        /// Unmute when switching back to Radio app.
        /// </summary>
        public void UnMute()
        {
            try
            {
                rm.UnMute();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
