/*
 * Loads saved settings from a settings file into in-memory objects, with one public method per
 * section: CAN timing, receive-ID filters, options, send and receive event counts and entries,
 * recent paths, the MDI window layout and a temporary path. Every method follows the same path. A
 * factory on SettingFileSection builds the section, SettingFileAccessor.Read fills
 * section.Dictionary from filePath, and the method then converts each text value in a fixed order
 * with the private range-checked tryParse overloads or Boolean.TryParse. The first value that
 * fails stops the method with a modal error box and FileContentIllegalError. A failed read is
 * reported through SettingFileAccessor.ShowErrorMessage, and its own result is returned unchanged.
 * No state is kept between calls, and results go back through ref parameters, so callers should
 * rely on them only when Success is returned.
 */
using System;
using System.Windows.Forms;
using GarriNix.StickAnalyzerForCan.Resources;
using GarriNix.StickAnalyzerForCan.Mdi;
using System.Drawing;

namespace GarriNix.StickAnalyzerForCan.Setting
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of loads, and every method reads the
    /// file afresh through SettingFileAccessor.Read.
    /// </summary>
    internal sealed class SettingFileLoader
    {
        /// <summary>
        /// Replaces canSetting with a new object and fills it from the CAN setting section. The
        /// order of checks matters: Speed is parsed first because it picks the allowed baud-rate
        /// range, and the three segment values are added into DataBitTime as they are read. On a
        /// content error, canSetting holds only the fields parsed before the failing key; on a read
        /// error, it holds just the defaults set at the top.
        /// </summary>
        public SettingFileResult CanSetting(string filePath, ref CanSetting canSetting)
        {
            // There is one scratch variable per tryParse overload. The overload used for each key
            // is chosen by the type of the out variable passed, and the literal bounds convert to
            // that type.
            short value_s = 0;
            uint value_ui = 0;
            double value_d = 0.0;

            canSetting = new CanSetting(); //初初期化

            // Index 0 is fixed at 1 and DataBitTime starts at 1 to match it, so once the three
            // segments below are added, DataBitTime equals the sum of all four array entries.
            // Example: segments 5, 6 and 4 give 1 + 5 + 6 + 4 = 16, and the 1..8 ranges keep the
            // total between 4 and 25.
            canSetting.Baudrate.DataBitTimeCompostion = new short[4];
            canSetting.Baudrate.DataBitTimeCompostion[0] = 1;
            canSetting.Baudrate.DataBitTime = 1;

            // Read fills this section's Dictionary with the text values found in the file;
            // everything below works only on those strings and never touches the file again.
            SettingFileSection section = SettingFileSection.CreateCanSettingSection();

            SettingFileResult result = SettingFileAccessor.Read(filePath, section);

            // Only a successful read is validated; any other result skips all parsing and goes
            // back to the caller as is, after the accessor shows its own message.
            if (result == SettingFileResult.Success)
            {
                #region 値の異常をチェック
                // Speed accepts only 0 or 1 and must be read before the baud rate, whose range
                // depends on it.
                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_CAN_SETTING_SPEED], 0, 1, out value_s))
                {
                    canSetting.Speed = value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.CanSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                if (canSetting.Speed == 0)
                {
                    // With Speed 0 the baud rate must lie in 100000..1000000 inclusive. The parsed
                    // number only serves the check: BaudRate receives the dictionary text itself,
                    // so a value with surrounding spaces, which UInt32.TryParse tolerates, is
                    // stored with those spaces.
                    if (tryParse(section.Dictionary[SettingFileLibrary.KEY_CAN_SETTING_BAUDRATE], 100000u, 1000000u, out value_ui))
                    {
                        canSetting.BaudRate = section.Dictionary[SettingFileLibrary.KEY_CAN_SETTING_BAUDRATE];
                    }
                    else
                    {
                        showErrorMessage(StickAnalyzerForCanMessageResources.CanSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                        return SettingFileResult.FileContentIllegalError;
                    }
                }
                else
                {
                    // With any nonzero Speed, which after the check above can only be 1, the range
                    // narrows to 5000..125000; for example 250000 passes with Speed 0 but fails
                    // here.
                    if (tryParse(section.Dictionary[SettingFileLibrary.KEY_CAN_SETTING_BAUDRATE], 5000u, 125000u, out value_ui))
                    {
                        canSetting.BaudRate = section.Dictionary[SettingFileLibrary.KEY_CAN_SETTING_BAUDRATE];
                    }
                    else
                    {
                        showErrorMessage(StickAnalyzerForCanMessageResources.CanSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                        return SettingFileResult.FileContentIllegalError;
                    }
                }

                // Mode accepts only 0 or 1.
                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_CAN_SETTING_MODE], 0, 1, out value_s))
                {
                    canSetting.Mode = value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.CanSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                Boolean value_b;
                // Boolean.TryParse accepts True or False in any letter case; numeric text such as
                // 1 or 0 is rejected and ends the load as a content error.
                if (Boolean.TryParse(section.Dictionary[SettingFileLibrary.KEY_CAN_SETTING_DEALIS_CHECK], out value_b))
                {
                    canSetting.IsDetails = value_b;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.CanSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                // The range 0..256 includes 256, one more than a byte can hold, so this value
                // could not be narrowed to byte the way the jump width below is.
                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_CAN_SETTING_PRISCRA], 0, 256, out value_s))
                {
                    canSetting.Baudrate.Priscara = value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.CanSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                // Each of the three segment values fills its own slot of DataBitTimeCompostion (1,
                // 2, then 3) and is also added to the running DataBitTime total; both updates
                // happen only after the range check succeeds.
                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_CAN_SETTING_PROP_SEGMENT], 1, 8, out value_s))
                {
                    canSetting.Baudrate.DataBitTimeCompostion[1] = value_s;
                    canSetting.Baudrate.DataBitTime += value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.CanSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_CAN_SETTING_PHASE_SEGMENT1], 1, 8, out value_s))
                {
                    canSetting.Baudrate.DataBitTimeCompostion[2] = value_s;
                    canSetting.Baudrate.DataBitTime += value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.CanSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_CAN_SETTING_PHASE_SEGMENT2], 1, 8, out value_s))
                {
                    canSetting.Baudrate.DataBitTimeCompostion[3] = value_s;
                    canSetting.Baudrate.DataBitTime += value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.CanSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                // The range 1..4 keeps the cast to byte lossless.
                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_CAN_SETTING_SYNCHRONIZED_JAMP_WIDTH], 1, 4, out value_s))
                {
                    canSetting.Baudrate.SynchronizJampWidth = (byte)value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.CanSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                // The sample point is a double in 0..100 inclusive. Double.TryParse follows the
                // current culture, so a file written with a different decimal separator can fail
                // here even when the number looks right.
                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_CAN_SETTING_SAMPLING], 0.0, 100.0, out value_d))
                {
                    canSetting.Baudrate.SamplePoint = (double)value_d;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.CanSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }
                #endregion
            }
            else
            {
                // The accessor reports the read failure itself, so this class shows no message of
                // its own in this case.
                SettingFileAccessor.ShowErrorMessage(result, true); //ファイル読込み失敗表示
            }

            // Reached either with Success after every field parsed, or with the read error;
            // content errors have already returned above.
            return result;
        }

        /// <summary>
        /// Loads one receive filter entry, the one whose keys carry the given number. Unlike
        /// CanSetting, the receiveId passed in is filled in place rather than replaced, so any
        /// field not reached before an early return keeps the caller's value. The IDE flags are
        /// read before their matching ID and mask because each flag chooses the width of the range
        /// that follows.
        /// </summary>
        public SettingFileResult ReceiveId(string filePath, int number, ref ReceiveId receiveId)
        {
            // The entry number goes into the section factory here and again into each key name
            // below through String.Format, so both refer to the same entry.
            SettingFileSection section = SettingFileSection.CreateReceiveIdSection(number);

            SettingFileResult result = SettingFileAccessor.Read(filePath, section);

            if (result == SettingFileResult.Success)
            {
                short value_s = 0;
                int value_i = 0;
                Boolean value_b;

                #region 値の異常をチェック
                // Each key is a format string completed with number; this flag must be 0 or 1.
                if (tryParse(section.Dictionary[String.Format(SettingFileLibrary.KEY_RECEPTION_IDE, number)], 0, 1, out value_s))
                {
                    receiveId.Ide = value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.ReceiveIdReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                if (receiveId.Ide == 0)
                {
                    // With Ide 0 the ID may be -1 or anything up to 2047, the largest 11-bit
                    // value; -1 is the only negative value accepted.
                    if (tryParse(section.Dictionary[String.Format(SettingFileLibrary.KEY_RECEPTION_ID, number)], -1, 2047, out value_i))
                    {
                        receiveId.Id = value_i;
                    }
                    else
                    {
                        showErrorMessage(StickAnalyzerForCanMessageResources.ReceiveIdReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                        return SettingFileResult.FileContentIllegalError;
                    }
                }
                else if (receiveId.Ide == 1)
                {
                    // With Ide 1 the bound widens to 536870911, the largest 29-bit value; an ID
                    // such as 3000 fails with Ide 0 but passes here.
                    if (tryParse(section.Dictionary[String.Format(SettingFileLibrary.KEY_RECEPTION_ID, number)], -1, 536870911, out value_i))
                    {
                        receiveId.Id = value_i;
                    }
                    else
                    {
                        showErrorMessage(StickAnalyzerForCanMessageResources.ReceiveIdReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                        return SettingFileResult.FileContentIllegalError;
                    }
                }
                else
                {
                    receiveId.Id = 0;

                    //計算をすると計算結果をip.shortに収めるのが面倒ですので念のため。本来なら入らないルーチンです
                }

                if (receiveId.Ide == 0)
                {
                    // The mask range starts at 0, not -1, so the cast to uint never sees a
                    // negative value; 2047 and 536870911 match the ID bounds for the same flag.
                    if (tryParse(section.Dictionary[String.Format(SettingFileLibrary.KEY_RECEPTION_MASK, number)], 0, 2047, out value_i))
                    {
                        receiveId.Mask = (uint)value_i;
                    }
                    else
                    {
                        showErrorMessage(StickAnalyzerForCanMessageResources.ReceiveIdReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                        return SettingFileResult.FileContentIllegalError;
                    }
                }
                else if (receiveId.Ide == 1)
                {
                    if (tryParse(section.Dictionary[String.Format(SettingFileLibrary.KEY_RECEPTION_MASK, number)], 0, 536870911, out value_i))
                    {
                        receiveId.Mask = (uint)value_i;
                    }
                    else
                    {
                        showErrorMessage(StickAnalyzerForCanMessageResources.ReceiveIdReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                        return SettingFileResult.FileContentIllegalError;
                    }
                }
                else
                {
                    receiveId.Id = 0;

                    //計算をすると計算結果をip.shortに収めるのが面倒ですので念のため。本来なら入らないルーチンです
                }



                // Invalidtity is read as a True/False word, not as a 0/1 number.
                if (Boolean.TryParse(section.Dictionary[String.Format(SettingFileLibrary.KEY_RECEPTION_INVALIDTITY, number)], out value_b))
                {
                    receiveId.Invalidtity = value_b;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.ReceiveIdReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                // The remote part repeats the same scheme with its own flag: RemoteIde picks the
                // RemoteId range just as Ide does for Id.
                if (tryParse(section.Dictionary[String.Format(SettingFileLibrary.KEY_RECEPTION_REMOTE_IDE, number)], 0, 1, out value_s))
                {
                    receiveId.RemoteIde = value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.ReceiveIdReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                if (receiveId.RemoteIde == 0)
                {
                    if (tryParse(section.Dictionary[String.Format(SettingFileLibrary.KEY_RECEPTION_REMOTE_ID, number)], -1, 2047, out value_i))
                    {
                        receiveId.RemoteId = value_i;
                    }
                    else
                    {
                        showErrorMessage(StickAnalyzerForCanMessageResources.ReceiveIdReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                        return SettingFileResult.FileContentIllegalError;
                    }
                }
                else if (receiveId.RemoteIde == 1)
                {
                    if (tryParse(section.Dictionary[String.Format(SettingFileLibrary.KEY_RECEPTION_REMOTE_ID, number)], -1, 536870911, out value_i))
                    {
                        receiveId.RemoteId = value_i;
                    }
                    else
                    {
                        showErrorMessage(StickAnalyzerForCanMessageResources.ReceiveIdReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                        return SettingFileResult.FileContentIllegalError;
                    }
                }
                else
                {
                    // This branch is reached only if RemoteIde were outside 0..1, which the check
                    // above already rejects.
                    receiveId.RemoteId = 0;
                }

                // A data length of 0..8 fits a byte, so the cast keeps the value unchanged.
                if (tryParse(section.Dictionary[String.Format(SettingFileLibrary.KEY_RECEPTION_REMOTE_DLC, number)], 0, 8, out value_s))
                {
                    receiveId.RemoteDlc = (byte)value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.ReceiveIdReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                if (Boolean.TryParse(section.Dictionary[String.Format(SettingFileLibrary.KEY_RECEPTION_REMOTE_INVALIDTITY, number)], out value_b))
                {
                    receiveId.RemoteInvalidtity = value_b;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.ReceiveIdReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }
                #endregion
            }
            else
            {
                SettingFileAccessor.ShowErrorMessage(result, true); //ファイル読込み失敗表示
            }

            return result;
        }

        /// <summary>
        /// Copies the option section into the given option object field by field, without creating
        /// a new object, so on an early return the fields after the failing key keep their previous
        /// values. Twelve of the entries are True/False words; only the timer number and the stop
        /// size are numeric.
        /// </summary>
        public SettingFileResult Option(string filePath, ref Option option)
        {
            SettingFileSection section = SettingFileSection.CreateOptionSection();

            SettingFileResult result = SettingFileAccessor.Read(filePath, section);

            if (result == SettingFileResult.Success)
            {
                #region 値の異常をチェック
                Boolean value_b;
                uint value_ui;
                short value_s;

                // Each Boolean key is checked in turn, and the first one that is not True or False
                // in some letter case aborts the load with the SettingFileReadError message.
                if (Boolean.TryParse(section.Dictionary[SettingFileLibrary.KEY_OPTION_MONITOR_TIME_TYPE], out value_b))
                {
                    option.MONITOR_TIME_EXPRESSION = value_b;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.SettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                if (Boolean.TryParse(section.Dictionary[SettingFileLibrary.KEY_OPTION_MONITOR_COLOR], out value_b))
                {
                    option.MONOTOR_OUT_COLOR = value_b;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.SettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                if (Boolean.TryParse(section.Dictionary[SettingFileLibrary.KEY_OPTION_CAN_SETTING_AUTO_SAVE], out value_b))
                {
                    option.CAN_SETTING_AUTO_SAVE_LOAD = value_b;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.SettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                if (Boolean.TryParse(section.Dictionary[SettingFileLibrary.KEY_OPTION_EVENT_SETTING_AUTO_SAVE], out value_b))
                {
                    option.EVENT_SETTING_AUTO_SAVE_LOAD = value_b;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.SettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                if (Boolean.TryParse(section.Dictionary[SettingFileLibrary.KEY_OPTION_START_SAVE], out value_b))
                {
                    option.MONITOR_START_LOG_SAVE = value_b;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.SettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                if (Boolean.TryParse(section.Dictionary[SettingFileLibrary.KEY_OPTION_EXIT_AUTO_SAVE], out value_b))
                {
                    option.MONITOR_EXIT_LOG_SAVE = value_b;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.SettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                if (Boolean.TryParse(section.Dictionary[SettingFileLibrary.KEY_OPTION_LOG_BAKUP], out value_b))
                {
                    option.LOGFILE_BACKUP = value_b;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.SettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                if (Boolean.TryParse(section.Dictionary[SettingFileLibrary.KEY_OPTION_SETTING_AND_RECEPTION_BACKUP], out value_b))
                {
                    option.SETTING_AND_RECEPTION_BACKUP = value_b;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.SettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                if (Boolean.TryParse(section.Dictionary[SettingFileLibrary.KEY_OPTION_EVENT_SETTING_BACKUP], out value_b))
                {
                    option.EVENT_BACKUP = value_b;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.SettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                if (Boolean.TryParse(section.Dictionary[SettingFileLibrary.KEY_OPTION_AUTO_STOP_TIMER], out value_b))
                {
                    option.AUTO_STOP_TIMER_CHECKED = value_b;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.SettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                // The timer number accepts -1 as well as 0..47 and is kept in a short.
                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_OPTION_AUTO_STOP_TIMER_NUMBER], -1, 47, out value_s))
                {
                    option.TIMER_NUMBER = value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.SettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                if (Boolean.TryParse(section.Dictionary[SettingFileLibrary.KEY_OPTION_AUTO_STOP_HARD_DISK_CAPACITY], out value_b))
                {
                    option.AUTO_STOP_HD_CAPACITY_CHECKED = value_b;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.SettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                if (Boolean.TryParse(section.Dictionary[SettingFileLibrary.KEY_OPTION_AUTO_STOP_TYPE], out value_b))
                {
                    option.CAPACITY_STOP_TYPE = value_b;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.SettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                // Because 4294967295 is UInt32.MaxValue, the upper check can never fail. This
                // check therefore rejects only 0, plus negative text and numbers too large for a
                // uint, which UInt32.TryParse itself refuses.
                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_OPTION_AUTO_STOP_HARD_DISK_CAPACITY_SIZE], 1, 4294967295, out value_ui))
                {
                    option.STOP_SIZE = value_ui;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.SettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }
                #endregion
            }
            else
            {
                SettingFileAccessor.ShowErrorMessage(result, true); //ファイル読込み失敗表示
            }

            return result;
        }

        /// <summary>
        /// Reads how many send events are stored. The count is parsed straight into the ref
        /// parameter, so on failure number holds the out-of-range value or 0 rather than the
        /// caller's earlier value; callers should rely on it only when Success is returned.
        /// </summary>
        public SettingFileResult SendEventTotal(string filePath, ref int number)
        {
            SettingFileSection section = SettingFileSection.CreateSendTotalSection();

            SettingFileResult result = SettingFileAccessor.Read(filePath, section);

            if (result == SettingFileResult.Success)
            {
                #region 値の異常をチェック
                // The lists hold up to 16 events each.
                if (!tryParse(section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_NUMBER], 0, 16, out number))
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }
                #endregion
            }
            else
            {
                SettingFileAccessor.ShowErrorMessage(result, true); //ファイル読込み失敗表示
            }

            return result;
        }

        /// <summary>
        /// Same steps as SendEventTotal for the receive event count, with the same 0..16 range and
        /// the same effect on number when parsing fails.
        /// </summary>
        public SettingFileResult ReceiveEventTotal(string filePath, ref int number)
        {
            SettingFileSection section = SettingFileSection.CreateReceiveTotalSection();

            SettingFileResult result = SettingFileAccessor.Read(filePath, section);

            if (result == SettingFileResult.Success)
            {
                #region 値の異常をチェック
                if (!tryParse(section.Dictionary[SettingFileLibrary.KEY_RECEIVE_EVENT_NUMBER], 0, 16, out number))
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }
                #endregion
            }
            else
            {
                SettingFileAccessor.ShowErrorMessage(result, true); //ファイル読込み失敗表示
            }

            return result;
        }

        /// <summary>
        /// Replaces sendEvent with a new struct and fills it from the send event section for the
        /// given number. Several bounds depend on earlier values, so the order is fixed: the
        /// interval unit sets the interval's maximum, the start time unit sets the start time's
        /// maximum, and each IDE flag sets the maximum of the ID after it. One int variable, max,
        /// carries each computed bound to the tryParse call that follows.
        /// </summary>
        public SettingFileResult SendEvent(string filePath, int number, ref SendEventStruct sendEvent)
        {
            sendEvent = new SendEventStruct();

            SettingFileSection section = SettingFileSection.CreateSendEventSection(number);

            SettingFileResult result = SettingFileAccessor.Read(filePath, section);

            if (result == SettingFileResult.Success)
            {
                int value_i;
                Boolean value_b;
                short value_s;

                #region 値の異常をチェック
                // The start trigger accepts 0, 1 or 2.
                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_START_TRIGGER], 0, 2, out value_s))
                {
                    sendEvent.EventStartTrigger = value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                // The interval unit (0..3) is parsed before the interval because the switch below
                // turns it into the interval's upper bound.
                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_INTERVAL_UNIT], 0, 3, out value_s))
                {
                    sendEvent.SendIntervalUnit = value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                int max;

                // The caps shrink by fixed factors: 28800000 / 1000 = 28800, 28800 / 60 = 480, 480
                // / 60 = 8, so every unit allows the same total span. Since the unit was limited
                // to 0..3, the default case covers exactly unit 3.
                switch ((int)sendEvent.SendIntervalUnit)
                {
                    case 0:
                        max = 28800000;
                        break;

                    case 1:
                        max = 28800;
                        break;

                    case 2:
                        max = 480;
                        break;

                    default:
                        max = 8;
                        break;
                }

                // The interval must be at least 1; with unit 2, for example, 480 passes and 481
                // fails.
                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_INTERVAL], 1, max, out value_i))
                {
                    sendEvent.SendInterval = value_i;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                // Frequency and trigger button are each read into a short, checked against 0..255
                // and then cast; the range keeps the byte cast lossless.
                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_FREQUENCY], 0, 255, out value_s))
                {
                    sendEvent.SendFrequency = (byte)value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_TRIGGER_BUTTON], 0, 255, out value_s))
                {
                    sendEvent.SendTriggerButton = (byte)value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                // The start time unit may be -1, 0, 1 or 2; -1 falls to the default case below.
                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_START_TIME_UNIT], -1, 2, out value_s))
                {
                    sendEvent.StartTimeUnit = value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                // These caps follow the same pattern: 86400 / 60 = 1440 and 1440 / 60 = 24. The
                // default case, reached only by -1, lifts the cap to int.MaxValue, so the start
                // time is then limited only by what an int holds.
                switch ((int)sendEvent.StartTimeUnit)
                {
                    case 0:
                        max = 86400;
                        break;

                    case 1:
                        max = 1440;
                        break;

                    case 2:
                        max = 24;
                        break;

                    default:
                        max = int.MaxValue;
                        break;
                }

                // The start time may be 0, unlike the interval, which starts at 1.
                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_START_TIME], 0, max, out value_i))
                {
                    sendEvent.StartTime = value_i;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                // Frame accepts only 0 or 1.
                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_FRAME], 0, 1, out value_s))
                {
                    sendEvent.Frame = value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                // The send IDE accepts -1 as well as 0 and 1.
                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_IDE], -1, 1, out value_s))
                {
                    sendEvent.Ide = value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                // Only 0 selects the 11-bit bound; both 1 and -1 get the 29-bit bound 536870911.
                if (sendEvent.Ide == 0)
                {
                    max = 2047;
                }
                else
                {
                    max = 536870911;
                }

                // The ID range starts at 0, so the uint cast keeps the value unchanged.
                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_ID], 0, max, out value_i))
                {
                    sendEvent.Id = (uint)value_i;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_DLC], 0, 8, out value_s))
                {
                    sendEvent.Dlc = (byte)value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                // The payload text is only trimmed of surrounding whitespace; its content and
                // length are not checked against Dlc here.
                sendEvent.Data = section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_DATA].Trim();

                // The fields from here on describe a selection entry and repeat the frame, IDE,
                // ID, DLC and data checks with their own keys.
                if (Boolean.TryParse(section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_SELECTION_MESSAGE], out value_b))
                {
                    sendEvent.SecetionMessage = value_b;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                // The selection frame accepts -1..2, one value beyond each end of the send frame's
                // 0..1.
                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_SELECTION_FRAME], -1, 2, out value_s))
                {
                    sendEvent.SelectionFrame = value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_SELECTION_IDE], -1, 1, out value_s))
                {
                    sendEvent.SelectionIde = value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                // As for the send ID, only 0 picks 2047; 1 and -1 both pick 536870911.
                if (sendEvent.SelectionIde == 0)
                {
                    max = 2047;
                }
                else
                {
                    max = 536870911;
                }

                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_SELECTION_ID], 0, max, out value_i))
                {
                    sendEvent.SelectionId = (uint)value_i;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_SELECTION_DLC], 0, 8, out value_s))
                {
                    sendEvent.SelectionDlc = (byte)value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                // Selection data is trimmed and stored without further checks, as the send data
                // is.
                sendEvent.SelectionData = section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_SELECTION_DATA].Trim();
                #endregion
            }
            else
            {
                SettingFileAccessor.ShowErrorMessage(result, true); //ファイル読込み失敗表示
            }

            return result;
        }

        /// <summary>
        /// Replaces receiveEvent with a new struct whose two color arrays are allocated up front,
        /// so even a read failure hands back arrays of three zero bytes. The entry's fields are
        /// then checked in order, with the IDE flag deciding the ID bound, and the two colors are
        /// parsed component by component.
        /// </summary>
        public SettingFileResult ReceiveEvent(string filePath, int number, ref ReceiveEventStruct receiveEvent)
        {
            receiveEvent = new ReceiveEventStruct();
            receiveEvent.BackColor = new byte[3];
            receiveEvent.FontColor = new byte[3];

            int value_i;
            short value_s;

            SettingFileSection section = SettingFileSection.CreateReceiveEventSection(number);

            SettingFileResult result = SettingFileAccessor.Read(filePath, section);

            if (result == SettingFileResult.Success)
            {
                #region 値の異常をチェック
                // Content accepts -1..5.
                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_RECEIVE_EVENT_CONTENT], -1, 5, out value_s))
                {
                    receiveEvent.Content = value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                // Frame accepts -1..2 and IDE accepts -1..1, the same ranges as the selection
                // fields of a send event.
                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_RECEIVE_EVENT_FRAME], -1, 2, out value_s))
                {
                    receiveEvent.Frame = value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_RECEIVE_EVENT_IDE], -1, 1, out value_s))
                {
                    receiveEvent.Ide = value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                // value_i is first used as the upper bound for the ID check: 2047 only for Ide 0,
                // and 536870911 for 1 or -1.
                if (receiveEvent.Ide == 0)
                {
                    //不整合はチェック済みなので省略
                    value_i = 2047;
                }
                else
                {
                    value_i = 536870911;
                }

                // value_i appears twice in this call. Arguments are evaluated left to right, so
                // the bound is read before the out parameter overwrites value_i with the parsed
                // ID.
                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_RECEIVE_EVENT_ID], 0, value_i, out value_i))
                {
                    receiveEvent.Id = value_i;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                // Unlike the send event, DLC here accepts -1 and stays a short instead of being
                // cast to byte.
                if (tryParse(section.Dictionary[SettingFileLibrary.KEY_RECEIVE_EVENT_DLC], -1, 8, out value_s))
                {
                    receiveEvent.Dlc = value_s;
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                // Data is trimmed and stored without checks.
                receiveEvent.Data = section.Dictionary[SettingFileLibrary.KEY_RECEIVE_EVENT_DATA].Trim();


                // The arrays are allocated again here, so a successful load never writes into the
                // arrays set up at the top.
                receiveEvent.BackColor = new byte[3];

                // Colors are stored as space-separated components. Split with a single space
                // yields empty entries for doubled spaces, and those fail to parse, as do fewer
                // than three parts.
                String[] colors = section.Dictionary[SettingFileLibrary.KEY_RECEIVE_EVENT_BACK_COLOR].Split(new char[] { ' ' });

                // Only the first three parts are read, and the i < colors.Length test keeps the
                // loop from indexing past a short array. Example: "255 128 0" yields {255, 128,
                // 0}, and "255 128 0 9" also succeeds, ignoring the fourth part.
                for (int i = 0; i < 3; i++)
                {
                    if (i < colors.Length && tryParse(colors[i], 0, 255, out value_s))
                    {
                        receiveEvent.BackColor[i] = (byte)value_s;
                    }
                    else
                    {
                        showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                        return SettingFileResult.FileContentIllegalError;
                    }
                }

                // The font color follows the same rules as the background color and gets its own
                // fresh array.
                receiveEvent.FontColor = new byte[3];

                colors = section.Dictionary[SettingFileLibrary.KEY_RECEIVE_EVENT_FONT_COLOR].Split(new char[] { ' ' });

                for (int i = 0; i < 3; i++)
                {
                    if (i < colors.Length && tryParse(colors[i], 0, 255, out value_s))
                    {
                        receiveEvent.FontColor[i] = (byte)value_s;
                    }
                    else
                    {
                        showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                        return SettingFileResult.FileContentIllegalError;
                    }
                }

                // Extra text is stored untrimmed and is accepted only up to 10 characters, the
                // empty string included.
                if (section.Dictionary[SettingFileLibrary.KEY_RECEIVE_EVENT_EXTRA].Length <= 10)
                {
                    receiveEvent.Extra = section.Dictionary[SettingFileLibrary.KEY_RECEIVE_EVENT_EXTRA];
                }
                else
                {
                    showErrorMessage(StickAnalyzerForCanMessageResources.EventSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }
                #endregion
            }
            else
            {
                SettingFileAccessor.ShowErrorMessage(result, true); //ファイル読込み失敗表示
            }

            return result;
        }

        /// <summary>
        /// Hands back the stored latest CAN setting path as text, with no format or existence
        /// check; latestPath is left untouched when the read fails.
        /// </summary>
        public SettingFileResult LatestCanPath(string filePath, ref string latestPath)
        {
            SettingFileSection section = SettingFileSection.CreateLatestCanPathSection();

            SettingFileResult result = SettingFileAccessor.Read(filePath, section);

            if (result == SettingFileResult.Success)
            {
                latestPath = section.Dictionary[SettingFileLibrary.KEY_LATEST];
            }
            else
            {
                SettingFileAccessor.ShowErrorMessage(result, true); //ファイル読込み失敗表示
            }

            return result;
        }

        /// <summary>
        /// Reads the ID selection flag before the path, so a bad flag returns before latestPath is
        /// written; both ref parameters keep their previous values on any failure.
        /// </summary>
        public SettingFileResult LatestEventPath(string filePath, ref string latestPath, ref Boolean idSelection)
        {
            SettingFileSection section = SettingFileSection.CreateLatestEventPathSection();

            SettingFileResult result = SettingFileAccessor.Read(filePath, section);

            if (result == SettingFileResult.Success)
            {
                Boolean value;

                if (Boolean.TryParse(section.Dictionary[SettingFileLibrary.KEY_OPTION_ID_SELECTION], out value))
                {
                    idSelection = value;
                }
                else
                {
                    // A bad flag here reports the CAN setting read-error message.
                    showErrorMessage(StickAnalyzerForCanMessageResources.CanSettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }

                latestPath = section.Dictionary[SettingFileLibrary.KEY_LATEST];
            }
            else
            {
                SettingFileAccessor.ShowErrorMessage(result, true); //ファイル読込み失敗表示
            }

            return result;
        }

        /// <summary>
        /// Rebuilds the layout of four MDI windows from the window state section. The array slots
        /// are filled in the fixed order trace, graph, send event list, statistics, matching the
        /// key groups below, and each slot takes a window state word, a height, a width and an x,y
        /// location.
        /// </summary>
        public SettingFileResult WindowsState(string filePath, ref MdiWindowsState[] states)
        {
            SettingFileSection section = SettingFileSection.CreateWindowStateSection();

            SettingFileResult result = SettingFileAccessor.Read(filePath, section);

            // states is replaced with a new four-slot array before the result is checked, so
            // callers get an array even on a read failure, with every slot left at its default.
            states = new MdiWindowsState[4];

            if (result == SettingFileResult.Success)
            {
                // Unlike the other methods, values here are parsed with int.Parse inside one try
                // block, so any bad size or location ends the whole load in the catch below.
                try
                {
                    String[] location = new String[2];

                    states[0] = new MdiWindowsState();

                    // The string comparison is exact and case-sensitive: only "Normal" and
                    // "Maximized" are recognized, and any other text, including an empty one,
                    // becomes Minimized.
                    if (section.Dictionary[SettingFileLibrary.KEY_WINDOW_STATE_TRACE] == "Normal")
                    {
                        states[0].WindowState = FormWindowState.Normal;
                    }
                    else if (section.Dictionary[SettingFileLibrary.KEY_WINDOW_STATE_TRACE] == "Maximized")
                    {
                        states[0].WindowState = FormWindowState.Maximized;
                    }
                    else
                    {
                        states[0].WindowState = FormWindowState.Minimized;
                    }

                    // int.Parse throws on malformed sizes or locations, and the catch below shows
                    // the error dialog for a damaged window section, as for any other bad field.
                    states[0].Height = int.Parse(section.Dictionary[SettingFileLibrary.KEY_WINDOW_STATE_TRACE_HEIGHT]);
                    states[0].Width = int.Parse(section.Dictionary[SettingFileLibrary.KEY_WINDOW_STATE_TRACE_WIDTH]);

                    // Location is stored as "x,y". Fewer than two parts throws
                    // IndexOutOfRangeException, caught below.
                    location = section.Dictionary[SettingFileLibrary.KEY_WINDOW_STATE_TRACE_LOCATION].Split(new char[] { ',' });

                    // Example: "120,45" gives Point(120, 45). int.Parse tolerates surrounding
                    // spaces, as in "120, 45", and any parts after the second are ignored.
                    states[0].Location = new Point(int.Parse(location[0]), int.Parse(location[1]));

                    // The remaining three windows repeat the same steps with their own keys.
                    states[1] = new MdiWindowsState();

                    if (section.Dictionary[SettingFileLibrary.KEY_WINDOW_STATE_GRAPH] == "Normal")
                    {
                        states[1].WindowState = FormWindowState.Normal;
                    }
                    else if (section.Dictionary[SettingFileLibrary.KEY_WINDOW_STATE_GRAPH] == "Maximized")
                    {
                        states[1].WindowState = FormWindowState.Maximized;
                    }
                    else
                    {
                        states[1].WindowState = FormWindowState.Minimized;
                    }

                    states[1].Height = int.Parse(section.Dictionary[SettingFileLibrary.KEY_WINDOW_STATE_GRAPH_HEIGHT]);
                    states[1].Width = int.Parse(section.Dictionary[SettingFileLibrary.KEY_WINDOW_STATE_GRAPH_WIDTH]);

                    location = section.Dictionary[SettingFileLibrary.KEY_WINDOW_STATE_GRAPH_LOCATION].Split(new char[] { ',' });

                    states[1].Location = new Point(int.Parse(location[0]), int.Parse(location[1]));

                    states[2] = new MdiWindowsState();

                    if (section.Dictionary[SettingFileLibrary.KEY_WINDOW_STATE_SEND_EVENT_LIST] == "Normal")
                    {
                        states[2].WindowState = FormWindowState.Normal;
                    }
                    else if (section.Dictionary[SettingFileLibrary.KEY_WINDOW_STATE_SEND_EVENT_LIST] == "Maximized")
                    {
                        states[2].WindowState = FormWindowState.Maximized;
                    }
                    else
                    {
                        states[2].WindowState = FormWindowState.Minimized;
                    }

                    states[2].Height = int.Parse(section.Dictionary[SettingFileLibrary.KEY_WINDOW_STATE_SEND_EVENT_LIST_HEIGHT]);
                    states[2].Width = int.Parse(section.Dictionary[SettingFileLibrary.KEY_WINDOW_STATE_SEND_EVENT_LIST_WIDTH]);

                    location = section.Dictionary[SettingFileLibrary.KEY_WINDOW_STATE_SEND_EVENT_LIST_LOCATION].Split(new char[] { ',' });

                    states[2].Location = new Point(int.Parse(location[0]), int.Parse(location[1]));

                    states[3] = new MdiWindowsState();

                    if (section.Dictionary[SettingFileLibrary.KEY_WINDOW_STATE_STATISTICS] == "Normal")
                    {
                        states[3].WindowState = FormWindowState.Normal;
                    }
                    else if (section.Dictionary[SettingFileLibrary.KEY_WINDOW_STATE_STATISTICS] == "Maximized")
                    {
                        states[3].WindowState = FormWindowState.Maximized;
                    }
                    else
                    {
                        states[3].WindowState = FormWindowState.Minimized;
                    }

                    states[3].Height = int.Parse(section.Dictionary[SettingFileLibrary.KEY_WINDOW_STATE_STATISTICS_HEIGHT]);
                    states[3].Width = int.Parse(section.Dictionary[SettingFileLibrary.KEY_WINDOW_STATE_STATISTICS_WIDTH]);

                    location = section.Dictionary[SettingFileLibrary.KEY_WINDOW_STATE_STATISTICS_LOCATION].Split(new char[] { ',' });

                    states[3].Location = new Point(int.Parse(location[0]), int.Parse(location[1]));
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is IndexOutOfRangeException)
                {
                    // The array is replaced again, so slots filled before the bad value are
                    // discarded and the caller never sees a half-built layout. Exceptions other
                    // than the three filtered types are not caught here and reach the caller.
                    states = new MdiWindowsState[4];
                    showErrorMessage(StickAnalyzerForCanMessageResources.SettingFileReadError, StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle);
                    return SettingFileResult.FileContentIllegalError;
                }
            }
            else
            {
                SettingFileAccessor.ShowErrorMessage(result, true); //ファイル読込み失敗表示
            }

            return result;
        }

        /// <summary>
        /// Hands back the stored temporary file path as plain text; no check is made on it, and
        /// temporaryPath keeps its value if the read fails.
        /// </summary>
        public SettingFileResult Temporary(string filePath, ref string temporaryPath)
        {
            SettingFileSection section = SettingFileSection.CreateTemporarySection();

            SettingFileResult result = SettingFileAccessor.Read(filePath, section);

            if (result == SettingFileResult.Success)
            {
                temporaryPath = section.Dictionary[SettingFileLibrary.KEY_TEMPORARY_FILE_PATH];
            }
            else
            {
                SettingFileAccessor.ShowErrorMessage(result, true); //ファイル読込み失敗表示
            }

            return result;
        }

        /// <summary>
        /// Shows a modal error box with a single OK button; the calling method resumes, and then
        /// returns its error result, only after the user closes the box.
        /// </summary>
        private void showErrorMessage(String text, String title)
        {
            MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// This short overload parses with Int16.TryParse and then rejects values outside min..max,
        /// both ends inclusive. Example: "2" with bounds 0..1 returns false but leaves result at 2.
        /// Text that does not parse, such as "abc" or "40000", returns false with result 0.
        /// </summary>
        private Boolean tryParse(String value, short min, short max, out short result)
        {
            Boolean catched = Int16.TryParse(value, out result);

            if (catched)
            {
                if (result < min || result > max)
                {
                    catched = false;
                }
            }

            return catched;
        }

        /// <summary>
        /// The int overload applies the same inclusive rule; it serves IDs, masks, intervals, start
        /// times and event counts.
        /// </summary>
        private Boolean tryParse(String value, int min, int max, out int result)
        {
            Boolean catched = Int32.TryParse(value, out result);

            if (catched)
            {
                if (result < min || result > max)
                {
                    catched = false;
                }
            }

            return catched;
        }

        /// <summary>
        /// In the uint overload, UInt32.TryParse already rejects negative text such as "-1", so min
        /// only matters when it is above 0.
        /// </summary>
        private Boolean tryParse(String value, uint min, uint max, out uint result)
        {
            Boolean catched = UInt32.TryParse(value, out result);
            if (catched)
            {
                if (result < min || result > max)
                {
                    catched = false;
                }
            }
            return catched;
        }

        /// <summary>
        /// The double overload serves the sample point. Double.TryParse reads the text in the
        /// current culture's number format, and the bounds are inclusive, so both 0 and 100 pass.
        /// </summary>
        private Boolean tryParse(String value, double min, double max, out double result)
        {
            Boolean catched = Double.TryParse(value, out result);

            if (catched)
            {
                if (result < min || result > max)
                {
                    catched = false;
                }
            }

            return catched;
        }
    }
}
