/*
 * Stores sound options for four events, dealt, alert, alert up and alert down, each with a volume,
 * mute flag, selected sound number and file path. It also holds a turning-point flag and per-alert
 * counts.
 */
namespace Penguin.AppCode.Data
{
    public class SoundSetting
    {
        public int VolumeDealt { get; set; }
        public bool MuteDealt { get; set; }
        public int VolumeAlert { get; set; }
        public bool MuteAlert { get; set; }
        public int DealtSoundSelectedNumber { get; set; }
        public int AlertSoundSelectedNumber { get; set; }
        public int VolumeAlertUp { get; set; }
        public int VolumeAlertDown { get; set; }
        public bool MuteAlertUp { get; set; }
        public bool MuteAlertDown { get; set; }
        public int AlertUpSoundSelectedNumber { get; set; }
        public int AlertDownSoundSelectedNumber { get; set; }
        public string FilePathDealt { get; set; }
        public string FilePathAlert { get; set; }
        public string FilePathAlertUp { get; set; }
        public string FilePathAlertDown { get; set; }
        public bool IsSetTurningPointAlertSound { get; set; }
    
        /// <summary>
        /// Unlike the other properties, which start at 0, false or null, the three counts start at
        /// 1. The dealt sound has no count.
        /// </summary>
        public int NumberOfAlert { get; set; } = 1;
        public int NumberOfAlertUp { get; set; } = 1;
        public int NumberOfAlertDown { get; set; } = 1;
    }
}
