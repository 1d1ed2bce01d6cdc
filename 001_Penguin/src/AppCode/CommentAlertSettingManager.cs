/*
 * Keeps the chart's comment and alert lists on the shared PenguinApplicationSetting instance, and
 * adds, replaces and removes entries by their numeric ID. Every method reads and writes
 * PenguinApplicationSetting.Instance().Chart directly, so any code that reads that instance sees
 * the changes at once, and nothing here saves them anywhere. The add, update and delete methods do
 * nothing while the list they use is null. EnsureLists creates empty lists, so it has to run
 * before those calls can take effect. Comments get their IDs assigned here, while alerts keep
 * whatever IDAlert the caller set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using Penguin.AppCode;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.SettingTemplate;

namespace Penguin.AppCode
{
    public class CommentAlertSettingManager
    {
        /// <summary>
        /// Built once, when the class is first used, by joining ThemeStore's cbb with the string
        /// from js.bta; it does not change afterwards.
        /// </summary>
        public static readonly string bij = ThemeStore.GetInstance().cbb + js.bta(293930);

        public CommentAlertSettingManager()
        {
        }
        /// <summary>
        /// Sets the new comment's ID to one more than the ID of the last entry, not the largest ID.
        /// For example, IDs [1, 5, 2] give 3, and an empty list gives 1. The passed object is
        /// changed in place and then appended to the existing list.
        /// </summary>
        public void AddComment(CommentSetting _newData)
        {
            if (PenguinApplicationSetting.Instance().Chart.CommentSettings != null)
            {
                List<CommentSetting> listR = PenguinApplicationSetting.Instance().Chart.CommentSettings;
                if (PenguinApplicationSetting.Instance().Chart.CommentSettings.Count == 0)
                {
                    _newData.IDComment = 1;
                }
                else
                {
                    _newData.IDComment = listR[listR.Count - 1].IDComment + 1;
                }
                listR.Add(_newData);

                // Writes back the same list reference that was just appended to, so the setting
                // holds the appended item either way.
                PenguinApplicationSetting.Instance().Chart.CommentSettings = listR;
            }
        }

        /// <summary>
        /// Rebuilds the list, putting the passed object itself (not a copy) in place of every entry
        /// whose IDComment matches. If nothing matches, the contents stay the same but a new list
        /// instance still replaces the old one.
        /// </summary>
        public void UpdateComment(CommentSetting _commentSetting)
        {
            if (PenguinApplicationSetting.Instance().Chart.CommentSettings != null)
            {
                List<CommentSetting> listR = PenguinApplicationSetting.Instance().Chart.CommentSettings;
                if (listR.Count > 0)
                {
                    List<CommentSetting> listTemp = new List<CommentSetting>();
                    foreach (CommentSetting managedAlert in listR)
                    {
                        if (managedAlert.IDComment.Equals(_commentSetting.IDComment))
                        {
                            CommentSetting _tmp = new CommentSetting();
                            _tmp = _commentSetting;
                            listTemp.Add(_tmp);
                        }
                        else
                        {
                            listTemp.Add(managedAlert);
                        }
                    }
                    // Code that kept a reference to the old list keeps seeing the old entries,
                    // because the setting now points at listTemp.
                    PenguinApplicationSetting.Instance().Chart.CommentSettings = listTemp;
                }
            }
        }
        /// <summary>
        /// Removes every entry whose IDComment equals the ID of any item in _sltEdit, editing the
        /// stored list in place.
        /// </summary>
        public void DeleteComments(string _selectedCode, List<CommentSetting> _sltEdit)
        {
            if (PenguinApplicationSetting.Instance().Chart.CommentSettings != null)
            {
                List<CommentSetting> listR = PenguinApplicationSetting.Instance().Chart.CommentSettings;
                if (listR.Count > 0)
                {
                    for (int i = 0; i < listR.Count; i++)
                    {
                        foreach (CommentSetting managedIdComment in _sltEdit)
                        {
                            if (listR[i].IDComment.Equals(managedIdComment.IDComment))
                            {
                                listR.RemoveAt(i);
                                // RemoveAt shifts the later items down one slot, so stepping i
                                // back makes the loop check the item that moved into slot i. For
                                // example, with IDs [3, 4] both selected, 3 is removed at index 0,
                                // i becomes -1 and then 0 again, and 4 is checked and removed.
                                i--;
                                // The current item is gone, so comparing it with the remaining
                                // selections would test the wrong entry.
                                break;
                            }
                        }
                    }
                    PenguinApplicationSetting.Instance().Chart.CommentSettings = listR;
                }
            }
        }

        /// <summary>
        /// Appends the alert as given, with no ID assigned and no check for an existing IDAlert, so
        /// duplicate IDs can enter the list.
        /// </summary>
        public void AddAlert(AlertSetting _newData)
        {
            if (PenguinApplicationSetting.Instance().Chart.AlertSettings != null)
            {
                List<AlertSetting> listR = PenguinApplicationSetting.Instance().Chart.AlertSettings;
                listR.Add(_newData);
                PenguinApplicationSetting.Instance().Chart.AlertSettings = listR;
            }
        }

        /// <summary>
        /// Applies each alert in order; each call rebuilds the whole alert list, so a later item
        /// with the same IDAlert replaces an earlier one.
        /// </summary>
        public void UpdateAlerts(List<AlertSetting> _listAlertSetting)
        {
            foreach (AlertSetting alertSetting in _listAlertSetting)
            {
                UpdateAlert(alertSetting);
            }
        }

        /// <summary>
        /// Works like UpdateComment: a new list is built, with the passed object itself in every
        /// slot whose IDAlert matches.
        /// </summary>
        public void UpdateAlert(AlertSetting _updatedData)
        {
            if (PenguinApplicationSetting.Instance().Chart.AlertSettings != null)
            {
                List<AlertSetting> listR = PenguinApplicationSetting.Instance().Chart.AlertSettings;
                if (listR.Count > 0)
                {
                    List<AlertSetting> listTemp = new List<AlertSetting>();
                    foreach (AlertSetting managedAlert in listR)
                    {
                        if (managedAlert.IDAlert.Equals(_updatedData.IDAlert))
                        {
                            AlertSetting _tmp = new AlertSetting();
                            _tmp = _updatedData;
                            listTemp.Add(_tmp);
                        }
                        else
                        {
                            listTemp.Add(managedAlert);
                        }
                    }
                    PenguinApplicationSetting.Instance().Chart.AlertSettings = listTemp;
                }
            }
        }

        /// <summary>
        /// Removes every alert whose IDAlert matches any item in _listAlert. It uses the same
        /// step-back after RemoveAt so the shifted item is checked.
        /// </summary>
        public void DeleteAlerts(List<AlertSetting> _listAlert)
        {
            if (PenguinApplicationSetting.Instance().Chart.AlertSettings != null)
            {
                List<AlertSetting> listR = PenguinApplicationSetting.Instance().Chart.AlertSettings;
                if (listR.Count > 0)
                {
                    for (int i = 0; i < listR.Count; i++)
                    {
                        foreach (AlertSetting alert in _listAlert)
                        {
                            if (listR[i].IDAlert.Equals(alert.IDAlert))
                            {
                                listR.RemoveAt(i);
                                i--;
                                break;
                            }
                        }
                    }
                    PenguinApplicationSetting.Instance().Chart.AlertSettings = listR;
                }
            }
        }

        /// <summary>
        /// Creates empty lists only where they are null, so existing entries are kept and calling
        /// it more than once is harmless.
        /// </summary>
        public void EnsureLists()
        {
            if (PenguinApplicationSetting.Instance().Chart.CommentSettings == null)
            {
                PenguinApplicationSetting.Instance().Chart.CommentSettings = new List<CommentSetting>();
            }
            if (PenguinApplicationSetting.Instance().Chart.AlertSettings == null)
            {
                PenguinApplicationSetting.Instance().Chart.AlertSettings = new List<AlertSetting>();
            }
        }
    }
}
