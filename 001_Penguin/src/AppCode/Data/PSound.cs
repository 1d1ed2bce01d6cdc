/*
 * Stores the settings for four notification sounds (deal, alert, alert up, alert down) in static
 * fields and plays them through four Windows Media Player objects. Settings come in through Read,
 * from a comma string, or through ReadSoundSetting, from a SoundSetting object. They go out
 * through GetSettingString or GetNewSoundSetting. InitSound must create the players before any
 * Play call. Each Play method checks its mute flag and the shared onPlaySound gate, resolves a
 * file with the matching GetPath method, stops some of the other players and starts its own at the
 * stored volume. The gate is cleared by the Stop methods, CompleteDeal, failed plays and the
 * shared play-state handler.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Deployment.Application;
using WMPLib;

namespace Penguin.AppCode.Data
{
    /// <summary>
    /// การกำหนดรูปแบบการแจ้งเสียงเมื่อมีเหตุการณ์(ส่ง,สัญญา) เกิดขึ้น
    /// </summary>
    public static class PSound
    {
        #region Sound Setting Data Key

        //main sound
        private static int _volumnDeal = 50;		//คอลัมน์ volumn_dealt
        /// <summary>
        /// Mute for the deal sound; when true PlayDeal does nothing. The deal volume above goes to
        /// the player's settings.volume, whose scale in Windows Media Player runs 0 to 100.
        /// </summary>
        private static bool _muteDeal = false;		//คอลัมน์ mute_dealt
        //back ground sound
        private static int _volumnAlert = 50;		//คอลัมน์ volumn_alert
        /// <summary>
        /// Mute flag read by both PlayAlert overloads; the alert volume above is applied just
        /// before each play.
        /// </summary>
        private static bool _muteAlert = false;	//คอลัมน์ mute_aleart
        //time of alert
        private static int _numberOfAlert = 1;		//คอลัมน์ number_of_alert
        /// <summary>
        /// Sound choice for the plain alert, switched on in GetPathAlert. The up, down and deal
        /// selections below follow the same numbering.
        /// </summary>
        private static int alertSoundSelectedNumber = 0;
        private static int alertUpSoundSelectedNumber = 0;
        private static int alertDownSoundSelectedNumber = 0;
        /// <summary>
        /// Custom alert file, used only when alertSoundSelectedNumber is 5; Read and
        /// ReadSoundSetting set it to empty for any other selection.
        /// </summary>
        private static string _filePathAlert = "";//คอลัมน์ file_path_alert
        /// <summary>
        /// Custom deal file, under the same rule with dealtSoundSelectedNumber.
        /// </summary>
        private static string _filePathDeal = "";//คอลัมน์ file_path_dealt

        //main sound
        private static int _numberOfAlertUp = 1;		//คอลัมน์ number_of_alert_up
        /// <summary>
        /// Up-alert settings mirror the plain alert ones. They come in only through
        /// ReadSoundSetting and go out only through GetNewSoundSetting, never through the comma
        /// string.
        /// </summary>
        private static int _volumnAlertUp = 50;		//คอลัมน์ volumn_alert_up
        private static bool _muteAlertUp = false;	//คอลัมน์ mute_aleart_up
        private static string _filePathAlertUp = "";//คอลัมน์ file_path_alert_up
        //back ground sound
        private static int _numberOfAlertDown = 1;	//คอลัมน์ number_of_alert_down
        /// <summary>
        /// Down-alert settings, handled the same way as the up-alert ones.
        /// </summary>
        private static int _volumnAlertDown = 50;		//คอลัมน์ volumn_alert_down
        private static bool _muteAlertDown = false;	//คอลัมน์ mute_aleart_down
        private static string _filePathAlertDown = "";//คอลัมน์ file_path_alert_down
        /// <summary>
        /// Deal sound choice, resolved by GetPathDeal; Read takes it from the sixth comma field.
        /// </summary>
        private static int dealtSoundSelectedNumber = 0;
        /// <summary>
        /// This class only stores this flag and passes it on, through ReadSoundSetting,
        /// GetNewSoundSetting and IsSetTurningPointAlertSound; no playback code here reads it.
        /// </summary>
        private static bool _isSetTurningPointAlertSound = false;

        #endregion//Sound setting Data Key

        /// <summary>
        /// One player per sound kind, created by InitSound and dropped by DisponseSound. Each Play
        /// method uses its own player and stops some of the others before it starts.
        /// </summary>
        private static WindowsMediaPlayer _playerDeal;
        private static WindowsMediaPlayer _playerAlert;
        private static WindowsMediaPlayer _playerAlertUp;
        private static WindowsMediaPlayer _playerAlertDown;

        #region Track Play Status
        /// <summary>
        /// Shared gate: every Play method returns without playing while this is true. It starts
        /// false, and within this class it is only ever set to false, by the Stop methods,
        /// CompleteDeal, failed plays and play state 8.
        /// </summary>
        public static bool onPlaySound = false;

        public enum PlayingStatusEnum
        {
            Normal = 0,
            Playing,//start play alert sound
            Played,//completed alert sound play
            Stopped,//alert sound was stoped
            Pause
        };
        #endregion Track Play Status

        /// <summary>
        /// Win32 winmm imports for reading and setting wave-output volume; the volume word holds
        /// the left channel in its low 16 bits and the right channel in its high 16 bits.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "waveOutGetVolume")]
        public static extern int waveOutGetVolume(IntPtr hwo, out uint dwVolume);


        [DllImport("winmm.dll", EntryPoint = "waveOutSetVolume")]
        public static extern int waveOutSetVolume(IntPtr hwo, uint dwVolume);
        /// <summary>
        /// Plain pass-throughs with no range checks, so any stored value reaches settings.volume
        /// unchanged at the next play.
        /// </summary>
        public static int VolumnDeal { get { return _volumnDeal; } set { _volumnDeal = value; } }
        public static int VolumnAlert { get { return _volumnAlert; } set { _volumnAlert = value; } }
        public static int VolumnAlertUp { get { return _volumnAlertUp; } set { _volumnAlertUp = value; } }
        public static int VolumnAlertDown { get { return _volumnAlertDown; } set { _volumnAlertDown = value; } }
        public static bool MuteDeal { get { return _muteDeal; } set { _muteDeal = value; } }
        public static bool MuteAlert { get { return _muteAlert; } set { _muteAlert = value; } }
        public static bool MuteAlertUp { get { return _muteAlertUp; } set { _muteAlertUp = value; } }
        public static bool MuteAlertDown { get { return _muteAlertDown; } set { _muteAlertDown = value; } }
        /// <summary>
        /// Repeat counts: each is the number of copies of the clip put into the playlist, so 3
        /// plays the sound three times back to back, while 0 or less leaves the playlist empty.
        /// </summary>
        public static int NumberOfAlert { get { return _numberOfAlert; } set { _numberOfAlert = value; } }
        public static int NumberOfAlertUp { get { return _numberOfAlertUp; } set { _numberOfAlertUp = value; } }
        public static int NumberOfAlertDown { get { return _numberOfAlertDown; } set { _numberOfAlertDown = value; } }
        /// <summary>
        /// Read by the GetPath methods. Setting a selection to 5 without the matching FilePath
        /// keeps the default clip, because case 5 falls back when the path is empty or the file is
        /// missing.
        /// </summary>
        public static int AlertSoundSelectedNumber { get { return alertSoundSelectedNumber; } set { alertSoundSelectedNumber = value; } }
        public static int AlertUpSoundSelectedNumber { get { return alertUpSoundSelectedNumber; } set { alertUpSoundSelectedNumber = value; } }
        public static int AlertDownSoundSelectedNumber { get { return alertDownSoundSelectedNumber; } set { alertDownSoundSelectedNumber = value; } }
        public static int DealtSoundSelectedNumber { get { return dealtSoundSelectedNumber; } set { dealtSoundSelectedNumber = value; } }


        /// <summary>
        /// Plays the alert clip _numberOfAlert times. InitSound must have run first; with null
        /// players the first access throws, and the catch only resets onPlaySound, so nothing is
        /// heard and no message appears. Unlike the overload that takes a count, it does not check
        /// that the file exists.
        /// </summary>
        public static void PlayAlert()
        {
            if (!_muteAlert)
            {
                if (!onPlaySound)
                {
                    try
                    {
                        // Empties the list the player holds before a freshly built one replaces
                        // it.
                        _playerAlert.currentPlaylist.clear();
                        string filePath = GetPathAlert();
                        // Example: with _numberOfAlert = 3 the loop appends three media items for
                        // the same path, giving three plays in a row.
                        var plist = _playerAlert.newPlaylist("MyPlaylist", "");
                        for (int i = 0; i < _numberOfAlert; i++)
                        {
                            plist.appendItem(_playerAlert.newMedia(filePath));
                        }
                        _playerAlert.currentPlaylist = plist;
                        //stop sound que
                        _playerDeal.controls.stop();
                        // The volume is set after the playlist is assigned and before play, so
                        // each call uses the current setting.
                        _playerAlert.settings.volume = _volumnAlert;
                        _playerAlert.controls.play();
                    }
                    catch
                    {
                        onPlaySound = false;
                    }
                }
            }
        }
        /// <summary>
        /// Same steps as PlayAlert, using the up player, _numberOfAlertUp and _volumnAlertUp; the
        /// deal, alert and down players are stopped before it starts.
        /// </summary>
        public static void PlayAlertUp()
        {
            if (!_muteAlertUp)
            {
                if (!onPlaySound)
                {
                    try
                    {
                        _playerAlertUp.currentPlaylist.clear();
                        string filePath = GetPathAlertUp();
                        var plist = _playerAlertUp.newPlaylist("MyPlaylist", "");
                        for (int i = 0; i < _numberOfAlertUp; i++)
                        {
                            plist.appendItem(_playerAlertUp.newMedia(filePath));
                        }
                        _playerAlertUp.currentPlaylist = plist;
                        //stop sound que
                        _playerDeal.controls.stop();
                        _playerAlert.controls.stop();
                        _playerAlertDown.controls.stop();
                        _playerAlertUp.settings.volume = _volumnAlertUp;
                        _playerAlertUp.controls.play();

                    }
                    catch
                    {
                        onPlaySound = false;
                    }
                }
            }
        }
        /// <summary>
        /// Down-alert version of PlayAlertUp; it stops the deal, alert and up players before
        /// starting the down player.
        /// </summary>
        public static void PlayAlertDown()
        {
            if (!_muteAlertDown)
            {
                if (!onPlaySound)
                {
                    try
                    {
                        _playerAlertDown.currentPlaylist.clear();
                        string filePath = GetPathAlertDown();
                        var plist = _playerAlertDown.newPlaylist("MyPlaylist", "");
                        for (int i = 0; i < _numberOfAlertDown; i++)
                        {
                            plist.appendItem(_playerAlertDown.newMedia(filePath));
                        }
                        _playerAlertDown.currentPlaylist = plist;
                        //stop sound que
                        _playerDeal.controls.stop();
                        _playerAlert.controls.stop();
                        _playerAlertUp.controls.stop();
                        _playerAlertDown.settings.volume = _volumnAlertDown;
                        _playerAlertDown.controls.play();

                    }
                    catch
                    {
                        onPlaySound = false;
                    }
                }
            }
        }

        /// <summary>
        /// Like PlayAlert, but the caller gives the repeat count and the path is checked with
        /// File.Exists first. A missing file or any exception is reported in a message box through
        /// AppManager.ShowAlertBox. This overload also stops the up and down players.
        /// </summary>
        public static void PlayAlert(int numberOfPlay)
        {
            if (!_muteAlert)
            {
                if (!onPlaySound)
                {
                    try
                    {
                        _playerAlert.currentPlaylist.clear();
                        string filePath = GetPathAlert();
                        // GetPathAlert already falls back to alert.wav for a bad custom file, so
                        // this check fails only when the resolved bundled clip or alert.wav itself
                        // is absent from the folder.
                        if (File.Exists(filePath))
                        {
                            var plist = _playerAlert.newPlaylist("MyPlaylist", "");
                            // A numberOfPlay of 0 or less adds nothing, and an empty playlist is
                            // assigned.
                            for (int i = 0; i < numberOfPlay; i++)
                            {
                                plist.appendItem(_playerAlert.newMedia(filePath));
                            }
                            _playerAlert.currentPlaylist = plist;
                            //stop sound que
                            _playerDeal.controls.stop();
                            _playerAlertUp.controls.stop();
                            _playerAlertDown.controls.stop();
                            _playerAlert.settings.volume = _volumnAlert;
                            _playerAlert.controls.play();
                        }
                        else
                        {
                            AppManager.ShowAlertBox("Alert File Not Found : " + filePath, AppSetting.GetInstance().AlertTitle);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The gate is reset so later calls are not blocked, then the exception
                        // text is shown.
                        onPlaySound = false;
                        AppManager.ShowAlertBox("Sound Play Alert Error: " + ex.Message, AppSetting.GetInstance().AlertTitle);
                    }

                }
            }
        }
        /// <summary>
        /// Up-alert version of PlayAlert(int): it checks that the file exists, repeats the clip
        /// numberOfPlay times, stops the deal, alert and down players, and reports a missing file
        /// or an error in a message box.
        /// </summary>
        public static void PlayAlertUp(int numberOfPlay)
        {
            if (!_muteAlertUp)
            {
                if (!onPlaySound)
                {
                    try
                    {
                        _playerAlertUp.currentPlaylist.clear();
                        string filePath = GetPathAlertUp();
                        if (File.Exists(filePath))
                        {
                            var plist = _playerAlertUp.newPlaylist("MyPlaylist", "");
                            for (int i = 0; i < numberOfPlay; i++)
                            {
                                plist.appendItem(_playerAlertUp.newMedia(filePath));
                            }
                            _playerAlertUp.currentPlaylist = plist;
                            //stop sound que
                            _playerDeal.controls.stop();
                            _playerAlert.controls.stop();
                            _playerAlertDown.controls.stop();
                            _playerAlertUp.settings.volume = _volumnAlertUp;
                            _playerAlertUp.controls.play();
                        }
                        else
                        {
                            AppManager.ShowAlertBox("Alert Up File Not Found : " + filePath, AppSetting.GetInstance().AlertTitle);
                        }


                    }
                    catch (Exception ex)
                    {
                        onPlaySound = false;
                        AppManager.ShowAlertBox("Sound Play AlertUp Error: " + ex.Message, AppSetting.GetInstance().AlertTitle);
                    }
                }
            }

        }
        /// <summary>
        /// Down-alert version of PlayAlert(int); it stops the deal, alert and up players before
        /// playing.
        /// </summary>
        public static void PlayAlertDown(int numberOfPlay)
        {
            if (!_muteAlertDown)
            {
                if (!onPlaySound)
                {
                    try
                    {
                        _playerAlertDown.currentPlaylist.clear();
                        string filePath = GetPathAlertDown();
                        if (File.Exists(filePath))
                        {
                            var plist = _playerAlertDown.newPlaylist("MyPlaylist", "");
                            for (int i = 0; i < numberOfPlay; i++)
                            {
                                plist.appendItem(_playerAlertDown.newMedia(filePath));
                            }
                            _playerAlertDown.currentPlaylist = plist;
                            //stop sound que
                            _playerDeal.controls.stop();
                            _playerAlert.controls.stop();
                            _playerAlertUp.controls.stop();
                            _playerAlertDown.settings.volume = _volumnAlertDown;
                            _playerAlertDown.controls.play();
                        }
                        else
                        {
                            AppManager.ShowAlertBox("Alert Down File Not Found : " + filePath, AppSetting.GetInstance().AlertTitle);
                        }
                    }
                    catch (Exception ex)
                    {
                        onPlaySound = false;
                        AppManager.ShowAlertBox("Sound Play AlertDown Error: " + ex.Message, AppSetting.GetInstance().AlertTitle);
                    }
                }
            }

        }
        /// <summary>
        /// Plays the deal sound once by setting the player's URL instead of building a playlist, so
        /// there is no repeat count. Only the alert player is stopped first, so the up and down
        /// alerts can still be sounding.
        /// </summary>
        public static void PlayDeal()//เสียงตอนดีล appcode
        {
            if (!_muteDeal)
            {
                if (!onPlaySound)
                {
                    try
                    {
                        // The alert is stopped before the path is resolved, so even a missing deal
                        // file silences it.
                        _playerAlert.controls.stop();
                        string filePath = GetPathDeal();
                        if (File.Exists(filePath))
                        {
                            _playerDeal.URL = filePath;
                            _playerDeal.settings.volume = _volumnDeal;
                            _playerDeal.controls.play();
                        }
                        else
                        {
                            AppManager.ShowAlertBox("Deal File Not Found : " + filePath, AppSetting.GetInstance().AlertTitle);
                        }
                    }
                    catch (Exception ex)
                    {
                        onPlaySound = false;
                        AppManager.ShowAlertBox("Sound Play Deal Error : " + ex.Message, AppSetting.GetInstance().AlertTitle);
                    }

                }
                else
                {
                    return;
                }
            }
        }
        /// <summary>
        /// Only clears the gate so that the next Play call can run; no player is stopped.
        /// </summary>
        public static void CompleteDeal()
        {
            onPlaySound = false;
        }
        /// <summary>
        /// Stops the alert player only when its status text is non-empty and, in lower case, is not
        /// "stopped"; only then is the gate cleared as well. An empty status or "stopped" leaves
        /// both the player and the gate unchanged, and any exception, such as a null player before
        /// InitSound, is swallowed.
        /// </summary>
        public static void StopAlert()
        {
            try
            {
                if (!string.IsNullOrEmpty(_playerAlert.status) && !_playerAlert.status.ToLower().Equals("stopped"))
                {
                    _playerAlert.controls.stop();
                    onPlaySound = false;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same status test and effect for the up player.
        /// </summary>
        public static void StopAlertUp()
        {
            try
            {
                if (!string.IsNullOrEmpty(_playerAlertUp.status) && !_playerAlertUp.status.ToLower().Equals("stopped"))
                {
                    _playerAlertUp.controls.stop();
                    onPlaySound = false;
                }
            }
            catch { }
        }
        /// <summary>
        /// Same status test and effect for the down player.
        /// </summary>
        public static void StopAlertDown()
        {
            try
            {
                if (!string.IsNullOrEmpty(_playerAlertDown.status) && !_playerAlertDown.status.ToLower().Equals("stopped"))
                {
                    _playerAlertDown.controls.stop();
                    onPlaySound = false;
                }
            }
            catch { }
        }
        /// <summary>
        /// Same status test and effect for the deal player.
        /// </summary>
        public static void StopDeal()
        {
            try
            {
                if (!string.IsNullOrEmpty(_playerDeal.status) && !_playerDeal.status.ToLower().Equals("stopped"))
                {
                    _playerDeal.controls.stop();
                    onPlaySound = false;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// The custom-file setters store any text; the GetPath methods use it only when the
        /// matching selection is 5 and the file exists at that moment.
        /// </summary>
        public static string FilePathAlert
        {
            set { _filePathAlert = value; }
            get { return _filePathAlert; }
        }
        public static string FilePathAlertUp
        {
            set { _filePathAlertUp = value; }
            get { return _filePathAlertUp; }
        }
        public static string FilePathAlertDown
        {
            set { _filePathAlertDown = value; }
            get { return _filePathAlertDown; }
        }
        public static string FilePathDeal
        {
            set { _filePathDeal = value; }
            get { return _filePathDeal; }
        }
        /// <summary>
        /// Builds the nine-field comma string that Read parses, in this index order: 0 deal volume,
        /// 1 deal mute, 2 alert volume, 3 alert mute, 4 alert selection, 5 deal selection, 6 alert
        /// path, 7 deal path, 8 alert count. The up and down settings are not included.
        /// </summary>
        public static string GetSettingString()
        {
            return _volumnDeal.ToString() + "," +
                    _muteDeal.ToString() + "," +
                    _volumnAlert.ToString() + "," +
                    _muteAlert.ToString() + "," +
                    alertSoundSelectedNumber.ToString() + "," +
                    dealtSoundSelectedNumber.ToString() + "," +
                    _filePathAlert.ToString() + "," +
                    _filePathDeal.ToString() + "," +
                    _numberOfAlert.ToString();
        }
        /// <summary>
        /// Copies every setting, up, down and the turning-point flag included, into a new
        /// SoundSetting that ReadSoundSetting can apply again. Paths are copied as held, which is
        /// empty whenever the matching selection was not 5 at the last read.
        /// </summary>
        public static SoundSetting GetNewSoundSetting()
        {
            return new SoundSetting
            {
                VolumeDealt = _volumnDeal,		//คอลัมน์ volumn_dealt
                MuteDealt = _muteDeal,		//คอลัมน์ mute_dealt
                VolumeAlert = _volumnAlert,		//คอลัมน์ volumn_alert
                VolumeAlertUp = _volumnAlertUp,				//คอลัมน์ volumn_alert_up
                VolumeAlertDown = _volumnAlertDown,			//คอลัมน์ volumn_alert_down
                MuteAlert = _muteAlert,	//คอลัมน์ mute_aleart
                MuteAlertUp = _muteAlertUp,				//คอลัมน์ mute_aleart_up
                MuteAlertDown = _muteAlertDown,			//คอลัมน์ mute_aleart_down
                AlertSoundSelectedNumber = alertSoundSelectedNumber,
                AlertUpSoundSelectedNumber = alertUpSoundSelectedNumber,
                AlertDownSoundSelectedNumber = alertDownSoundSelectedNumber,
                DealtSoundSelectedNumber = dealtSoundSelectedNumber,
                NumberOfAlert = _numberOfAlert,			//คอลัมน์ number_of_alert
                NumberOfAlertUp = _numberOfAlertUp,		//คอลัมน์ number_of_alert_up
                NumberOfAlertDown = _numberOfAlertDown,	//คอลัมน์ number_of_alert_down
                FilePathDealt = _filePathDeal,//คอลัมน์ file_path_dealt
                FilePathAlert = _filePathAlert,//คอลัมน์ file_path_alert
                FilePathAlertUp = _filePathAlertUp,			//คอลัมน์ file_path_alert_up
                FilePathAlertDown = _filePathAlertDown,		//คอลัมน์ file_path_alert_down
                IsSetTurningPointAlertSound = _isSetTurningPointAlertSound
            };
        }
        /// <summary>
        /// Applies the comma string in the field order of GetSettingString. Fields 0 to 3 are
        /// required: fewer than four items throws IndexOutOfRangeException, and a volume that is
        /// not an integer throws FormatException from int.Parse after the earlier fields are
        /// already stored. A null string throws on Split. The up and down settings are left
        /// untouched.
        /// </summary>
        public static void Read(string str)
        {
            string[] items = str.Split(new char[] { ',' });
            _volumnDeal = int.Parse(items[0]);		//คอลัมน์ volumn_dealt
            // Only the exact text "1" mutes; any other value unmutes.
            if (items[1].Equals("1"))	//คอลัมน์ mute_dealt
            {
                _muteDeal = true;
            }
            else
            {
                _muteDeal = false;
            }
            _volumnAlert = int.Parse(items[2]);		//คอลัมน์ volumn_alert
            if (items[3].Equals("1"))	//คอลัมน์ mute_aleart
            {
                _muteAlert = true;
            }
            else
            {
                _muteAlert = false;
            }
            // Fields 4 and 5 are optional. If either is present but not an integer, TryParse sets
            // that selection to 0 and the method returns at once, so the paths and the alert count
            // keep their old values.
            if (items.Length > 4)
            {
                if (!int.TryParse(items[4], out alertSoundSelectedNumber)) { return; }
            }
            if (items.Length > 5)
            {
                if (!int.TryParse(items[5], out dealtSoundSelectedNumber)) { return; }
            }
            // A custom path is kept only when the selection is 5, the field exists and the file is
            // on disk now; otherwise the path is cleared. Example: "50,0,40,1,5,2,C:\a.wav" with
            // that file present gives deal volume 50, deal unmuted, alert volume 40, alert muted,
            // alert path C:\a.wav, an empty deal path because the deal selection is 2, and an
            // alert count of 1 because there is no ninth field.
            if (alertSoundSelectedNumber == 5 && items.Length > 6 && items[6] != null && File.Exists(items[6].ToString()))
            {
                _filePathAlert = items[6].ToString();		//คอลัมน์ file_path_alert
            }
            else
            {
                _filePathAlert = string.Empty;
            }
            if (dealtSoundSelectedNumber == 5 && items.Length > 7 && items[7] != null && File.Exists(items[7].ToString()))
            {
                _filePathDeal = items[7].ToString();		//คอลัมน์ file_path_dealt
            }
            else
            {
                _filePathDeal = string.Empty;
            }
            // When a ninth field is present it must parse as an integer or int.Parse throws; with
            // no ninth field the count resets to 1.
            if (items.Length > 8)
            {
                _numberOfAlert = int.Parse(items[8].ToString());		//คอลัมน์ number_of_alert , number_of_alert is depricated but found in register data string
            }
            else
            {
                _numberOfAlert = 1;
            }
        }
        /// <summary>
        /// Applies a SoundSetting object. Unlike Read, it takes custom paths without a File.Exists
        /// check, because the GetPath methods check existence when a sound is played. Volumes and
        /// counts are copied unchecked, and a null soundSetting throws on the first access.
        /// </summary>
        public static void ReadSoundSetting(SoundSetting soundSetting)
        {
            _volumnDeal = soundSetting.VolumeDealt;		//คอลัมน์ volumn_dealt
            _muteDeal = soundSetting.MuteDealt;	//คอลัมน์ mute_dealt
            _volumnAlert = soundSetting.VolumeAlert;		//คอลัมน์ volumn_alert
            _volumnAlertUp = soundSetting.VolumeAlertUp;				//คอลัมน์ volumn_alert_up
            _volumnAlertDown = soundSetting.VolumeAlertDown;			//คอลัมน์ volumn_alert_down
            _muteAlert = soundSetting.MuteAlert;	//คอลัมน์ mute_aleart
            _muteAlertUp = soundSetting.MuteAlertUp;				//คอลัมน์ mute_aleart_up
            _muteAlertDown = soundSetting.MuteAlertDown;			//คอลัมน์ mute_aleart_down
            alertSoundSelectedNumber = soundSetting.AlertSoundSelectedNumber;
            alertUpSoundSelectedNumber = soundSetting.AlertUpSoundSelectedNumber;
            alertDownSoundSelectedNumber = soundSetting.AlertDownSoundSelectedNumber;
            _isSetTurningPointAlertSound = soundSetting.IsSetTurningPointAlertSound;
            dealtSoundSelectedNumber = soundSetting.DealtSoundSelectedNumber;
            // Each path is kept only for selection 5 and cleared otherwise, so GetNewSoundSetting
            // later returns empty for paths that are not in use.
            if (alertSoundSelectedNumber == 5)
            {
                _filePathAlert = soundSetting.FilePathAlert;
            }
            else
            {
                _filePathAlert = string.Empty;
            }
            if (alertUpSoundSelectedNumber == 5)
            {
                _filePathAlertUp = soundSetting.FilePathAlertUp;
            }
            else
            {
                _filePathAlertUp = string.Empty;
            }
            if (alertDownSoundSelectedNumber == 5)
            {
                _filePathAlertDown = soundSetting.FilePathAlertDown;
            }
            else
            {
                _filePathAlertDown = string.Empty;
            }
            if (dealtSoundSelectedNumber == 5)
            {
                _filePathDeal = soundSetting.FilePathDealt;
            }
            else
            {
                _filePathDeal = string.Empty;
            }
            _numberOfAlert = soundSetting.NumberOfAlert;		//คอลัมน์ number_of_alert
            _numberOfAlertUp = soundSetting.NumberOfAlertUp;		//คอลัมน์ number_of_alert_up
            _numberOfAlertDown = soundSetting.NumberOfAlertDown;	//คอลัมน์ number_of_alert_down
        }

        //sound path
        #region InitSoundPath
        private const int COL_VOLUME_DEALT = 0;
        private const int COL_MUTE_DEALT = 1;
        private const int COL_VOLUME_ALERT = 2;
        private const int COL_MUTE_ALERT = 3;
        private const int COL_SOUND_SELECTED_NUMBER_ALERT = 4;
        private const int COL_SOUND_SELECTED_NUMBER_DEALT = 5;
        private const int COL_FILE_PATH_ALERT = 6;
        private const int COL_FILE_PATH_DEALT = 7;
        private const int COL_FILE_NUMBER_OF_ALERT = 8;
        private const int COL_SONG_BACKGROUND_IS_LOOP = 8;
        private const int COL_SONG_BACKGROUND_VOLUME = 9;
        private const int COL_SONG_BACKGROUND_PLAY_STATUS = 10;
        private const int COL_SONG_BACKGROUND_SAMPLE_LISTENING = 11;
        private const int COL_SONG_BACKGROUND_CURRENT_POSITION = 12;
        private const int COL_SONG_BACKGROUND_DURATION = 13;

        /// <summary>
        /// Base folder for all clips; InitPathFileSound fills it on the first GetPath call and
        /// later calls reuse it.
        /// </summary>
        private static string dirPath;
        /// <summary>
        /// Clip names start with a backslash so they can be appended directly to dirPath. alert.wav
        /// is the fallback for the three alert kinds and contract.wav for the deal sound.
        /// </summary>
        private const string SOUND_ALERT_STANDARD = @"\alert.wav";
        private const string SOUND_DEALT_STANDARD = @"\contract.wav";
        private const string SOUND_OBSADEX_1 = @"\zou01.wav";
        private const string SOUND_OBSADEX_2 = @"\se02-a.wav";
        private const string SOUND_OBSADEX_3 = @"\se03-a.wav";
        private const string SOUND_LANTADOR_1 = @"\se01.wav";
        private const string SOUND_LANTADOR_2 = @"\se02.wav";
        private const string SOUND_LANTADOR_3 = @"\se03.wav";
        private const string SOUND_LANTADOR_4 = @"\goodjob_04.wav";

        /// <summary>
        /// Selection 1 to 3 picks a clip set by AppManager.Variant values 1 and 2; selection 4 has a
        /// clip only for Variant 2; selection 5 is the custom file. Any other selection or Variant value
        /// falls back to alert.wav.
        /// </summary>
        public static string GetPathAlert()
        {
            #region Initial Path
            // The folder is resolved lazily, so it is ready whichever GetPath method runs first.
            if (string.IsNullOrEmpty(dirPath))
            {
                InitPathFileSound();
            }
            #endregion Initial Path

            #region Get Path
            // Example: selection 2 with Variant 2 returns dirPath + "\se02.wav", and the same
            // selection with Variant 3 returns dirPath + "\alert.wav".
            switch (alertSoundSelectedNumber)
            {
                case 1:
                    {
                        if (AppManager.Variant == 1)
                        {
                            return dirPath + SOUND_OBSADEX_1;
                        }
                        else if (AppManager.Variant == 2)
                        {
                            return dirPath + SOUND_LANTADOR_1;
                        }
                        else
                        {
                            return dirPath + SOUND_ALERT_STANDARD;
                        }
                    }
                case 2:
                    {
                        if (AppManager.Variant == 1)
                        {
                            return dirPath + SOUND_OBSADEX_2;
                        }
                        else if (AppManager.Variant == 2)
                        {
                            return dirPath + SOUND_LANTADOR_2;
                        }
                        else
                        {
                            return dirPath + SOUND_ALERT_STANDARD;
                        }
                    }
                case 3:
                    {
                        if (AppManager.Variant == 1)
                        {
                            return dirPath + SOUND_OBSADEX_3;
                        }
                        else if (AppManager.Variant == 2)
                        {
                            return dirPath + SOUND_LANTADOR_3;
                        }
                        else
                        {
                            return dirPath + SOUND_ALERT_STANDARD;
                        }
                    }
                case 4:
                    {
                        if (AppManager.Variant == 2)
                        {
                            return dirPath + SOUND_LANTADOR_4;
                        }
                        else
                        {
                            return dirPath + SOUND_ALERT_STANDARD;
                        }
                    }
                case 5:
                    {
                        // The custom file is checked at every call, so a file deleted after it was
                        // chosen falls back to alert.wav.
                        if (string.IsNullOrEmpty(_filePathAlert) || !File.Exists(_filePathAlert))
                        {
                            return dirPath + SOUND_ALERT_STANDARD;
                        }
                        else
                        {
                            return _filePathAlert;
                        }
                    }
                default:
                    {
                        return dirPath + SOUND_ALERT_STANDARD;
                    }
            }
            #endregion Get Path
        }
        public static string GetPathAlertUp()
        {
            #region Initial Path
            if (string.IsNullOrEmpty(dirPath))
            {
                InitPathFileSound();
            }
            #endregion Initial Path

            #region Get Path
            switch (alertUpSoundSelectedNumber)
            {
                case 1:
                    {
                        if (AppManager.Variant == 1)
                        {
                            return dirPath + "\\sound\\se.08_l.mp3";
                        }
                        else if (AppManager.Variant == 2)
                        {
                            return dirPath + "\\sound\\up.wav";
                        }
                        else
                        {
                            return dirPath + SOUND_ALERT_STANDARD;
                        }
                    }
                case 2:
                    {
                        if (AppManager.Variant == 1)
                        {
                            return dirPath + "\\sound\\se.12_m.mp3";
                        }
                        else if (AppManager.Variant == 2)
                        {
                            return dirPath + "\\sound\\upRate.wav";
                        }
                        else
                        {
                            return dirPath + SOUND_ALERT_STANDARD;
                        }
                    }
                case 3:
                    {
                        if (AppManager.Variant == 1)
                        {
                            return dirPath + "\\sound\\se.07_l.mp3";
                        }
                        else if (AppManager.Variant == 2)
                        {
                            return dirPath + "\\sound\\update_up.wav";
                        }
                        else
                        {
                            return dirPath + SOUND_ALERT_STANDARD;
                        }
                    }
                case 4:
                    {
                        if (AppManager.Variant == 2)
                        {
                            return dirPath + "\\sound\\up2.wav";
                        }
                        else
                        {
                            return dirPath + SOUND_ALERT_STANDARD;
                        }
                    }
                case 5:
                    {
                        if (string.IsNullOrEmpty(_filePathAlertUp) || !File.Exists(_filePathAlertUp))
                        {
                            return dirPath + SOUND_ALERT_STANDARD;
                        }
                        else
                        {
                            return _filePathAlertUp;
                        }
                    }
                default:
                    {
                        return dirPath + SOUND_ALERT_STANDARD;
                    }
            }
            #endregion Get Path
        }
        /// <summary>
        /// Down-alert mirror of GetPathAlertUp; for example, selection 3 with Variant 1 gives
        /// dirPath + "\sound\se.04_h.mp3".
        /// </summary>
        public static string GetPathAlertDown()
        {
            #region Initial Path
            if (string.IsNullOrEmpty(dirPath))
            {
                InitPathFileSound();
            }
            #endregion Initial Path

            #region Get Path
            switch (alertDownSoundSelectedNumber)
            {
                case 1:
                    {
                        if (AppManager.Variant == 1)
                        {
                            return dirPath + "\\sound\\se.09_l.mp3";
                        }
                        else if (AppManager.Variant == 2)
                        {
                            return dirPath + "\\sound\\down.wav";
                        }
                        else
                        {
                            return dirPath + SOUND_ALERT_STANDARD;
                        }
                    }
                case 2:
                    {
                        if (AppManager.Variant == 1)
                        {
                            return dirPath + "\\sound\\se.13_m.mp3";
                        }
                        else if (AppManager.Variant == 2)
                        {
                            return dirPath + "\\sound\\downRate.wav";
                        }
                        else
                        {
                            return dirPath + SOUND_ALERT_STANDARD;
                        }
                    }
                case 3:
                    {
                        if (AppManager.Variant == 1)
                        {
                            return dirPath + "\\sound\\se.04_h.mp3";
                        }
                        else if (AppManager.Variant == 2)
                        {
                            return dirPath + "\\sound\\update_down.wav";
                        }
                        else
                        {
                            return dirPath + SOUND_ALERT_STANDARD;
                        }
                    }
                case 4:
                    {
                        if (AppManager.Variant == 2)
                        {
                            return dirPath + "\\sound\\down2.wav";
                        }
                        else
                        {
                            return dirPath + SOUND_ALERT_STANDARD;
                        }
                    }
                case 5:
                    {
                        if (string.IsNullOrEmpty(_filePathAlertDown) || !File.Exists(_filePathAlertDown))
                        {
                            return dirPath + SOUND_ALERT_STANDARD;
                        }
                        else
                        {
                            return _filePathAlertDown;
                        }
                    }
                default:
                    {
                        return dirPath + SOUND_ALERT_STANDARD;
                    }
            }
            #endregion Get Path
        }
        /// <summary>
        /// Deal sound path, using the same selection scheme with dealtSoundSelectedNumber. Bundled
        /// clips come from the "\sound" subfolder, and every fallback, including a missing custom
        /// file, is contract.wav directly in dirPath.
        /// </summary>
        public static string GetPathDeal()
        {
            #region Initial Path
            if (string.IsNullOrEmpty(dirPath))
            {
                InitPathFileSound();
            }
            #endregion Initial Path

            #region Get Path
            switch (dealtSoundSelectedNumber)
            {
                case 1:
                    {
                        if (AppManager.Variant == 1)
                        {
                            return dirPath + "\\sound\\se.16_h.mp3";
                        }
                        else if (AppManager.Variant == 2)
                        {
                            return dirPath + "\\sound\\contract_010.wav";
                        }
                        else
                        {
                            return dirPath + SOUND_DEALT_STANDARD;
                        }
                    }
                case 2:
                    {
                        if (AppManager.Variant == 1)
                        {
                            return dirPath + "\\sound\\se.22_l_u.mp3";
                        }
                        else if (AppManager.Variant == 2)
                        {
                            return dirPath + "\\sound\\dealing3.wav";
                        }
                        else
                        {
                            return dirPath + SOUND_DEALT_STANDARD;
                        }
                    }
                case 3:
                    {
                        if (AppManager.Variant == 1)
                        {
                            return dirPath + "\\sound\\se.05_h.mp3";
                        }
                        else if (AppManager.Variant == 2)
                        {
                            return dirPath + "\\sound\\dealing2.wav";
                        }
                        else
                        {
                            return dirPath + SOUND_DEALT_STANDARD;
                        }
                    }
                case 4:
                    {
                        if (AppManager.Variant == 2)
                        {
                            return dirPath + "\\sound\\dealing1.wav";
                        }
                        else
                        {
                            return dirPath + SOUND_DEALT_STANDARD;
                        }
                    }
                case 5:
                    {
                        if (string.IsNullOrEmpty(_filePathDeal) || !File.Exists(_filePathDeal))
                        {
                            return dirPath + SOUND_DEALT_STANDARD;
                        }
                        else
                        {
                            return _filePathDeal;
                        }
                    }
                default:
                    {
                        return dirPath + SOUND_DEALT_STANDARD;
                    }
            }
            #endregion Get Path
        }
        /// <summary>
        /// For a ClickOnce network deployment, dirPath is the "sound" folder beside the entry
        /// assembly; otherwise it is the startup folder itself. Every clip path is appended to
        /// this, so where the files are looked for depends on how the program was installed.
        /// </summary>
        private static void InitPathFileSound()
        {
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                dirPath = Path.GetDirectoryName((Assembly.GetEntryAssembly().Location)) + "\\sound";
            }
            else
            {
                dirPath = Application.StartupPath;
            }
        }
        #endregion InitSoundPath

        #region Auto Track Rate Change
        /// <summary>
        /// Plain accessor for the same flag that GetNewSoundSetting and ReadSoundSetting carry.
        /// </summary>
        public static bool IsSetTurningPointAlertSound { set { _isSetTurningPointAlertSound = value; } get { return _isSetTurningPointAlertSound; } }
        #endregion Auto Track Rate Change

        #region Sound Set

        #region Init
        /// <summary>
        /// Creates the four players that are missing: on the first call, and after DisponseSound
        /// has dropped them. Each reports its end of play to axMusicPlayer_PlayStateChange, which
        /// clears onPlaySound. owner is the window that asks for the sound; the players need no
        /// window of their own.
        /// </summary>
        public static void InitSound(Form owner)
        {
            // Each player is checked separately, so repeated calls keep existing players and
            // anything they are playing.
            if (_playerDeal == null)
            {
                _playerDeal = NewPlayer();
            }
            if (_playerAlert == null)
            {
                _playerAlert = NewPlayer();
            }
            if (_playerAlertUp == null)
            {
                _playerAlertUp = NewPlayer();
            }
            if (_playerAlertDown == null)
            {
                _playerAlertDown = NewPlayer();
            }
        }

        /// <summary>
        /// Creates a Windows Media Player COM object and hooks its play-state event to
        /// axMusicPlayer_PlayStateChange, so all four players report to the same handler and any of
        /// them can clear onPlaySound.
        /// </summary>
        private static WindowsMediaPlayer NewPlayer()
        {
            WindowsMediaPlayer player = new WindowsMediaPlayer();
            player.PlayStateChange += new _WMPOCXEvents_PlayStateChangeEventHandler(axMusicPlayer_PlayStateChange);
            return player;
        }
        #endregion Init

        #region Dispose
        /// <summary>
        /// Drops the references to all four players. Until InitSound creates new ones, every Play
        /// call fails into its catch block.
        /// </summary>
        public static void DisponseSound()
        {
            try
            {
                if (_playerDeal != null)
                {
                    _playerDeal = null;
                }
                if (_playerAlert != null)
                {
                    _playerAlert = null;
                }
                if (_playerAlertDown != null)
                {
                    _playerAlertDown = null;
                }
                if (_playerAlertUp != null)
                {
                    _playerAlertUp = null;
                }
            }
            catch { }
            #endregion Dispose
        }
        #endregion Sound Set

        #region Events
        /// <summary>
        /// Handler shared by all four players, so it cannot tell which one raised the event. Only
        /// state 8 clears onPlaySound; every other state change is ignored.
        /// </summary>
        private static void axMusicPlayer_PlayStateChange(int NewState)
        {
            if (NewState == 8) //stop
            {
                onPlaySound = false;
                return;
            }
        }
        #endregion Events
    }
}
