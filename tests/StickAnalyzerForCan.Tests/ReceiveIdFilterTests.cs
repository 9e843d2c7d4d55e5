/*
 * Sets up receive ID filter slots in the Effect form and checks which frames
 * EventManager.DataChenge then turns into display rows. One test opens the form as the Settings
 * menu does, filling and confirming it from a Shown handler. The others build a fresh Effect and
 * call its private handlers by reflection. Filter state lives in the SettingManager and
 * EventManager singletons, so tests that change IdSelection or ReceptionIdStruct put them back in
 * finally.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarriNix.StickAnalyzerForCan;
using GarriNix.StickAnalyzerForCan.Event;
using GarriNix.StickAnalyzerForCan.Setting;
using Xunit;

namespace StickAnalyzerForCan.Tests
{
    /// <summary>受信IDフィルタとリモートフレーム枠(Effect ダイアログ → EventManager.DataChenge)</summary>
    public class ReceiveIdFilterTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void SelectiveModeWithSlot123FromTheDialogPasses123AndDrops456()
        {
            Main main = TestProgram.Start();
            // The Effect instance that SettingManager shows, read from its private field so the
            // Shown handler is attached to the form the menu opens.
            Effect effect = (Effect)typeof(SettingManager).GetField("effect", Private).GetValue(SettingManager.Instance);
            ReceiveId[] before = SettingManager.Instance.ReceiveIds;
            bool selectionBefore = SettingManager.Instance.IdSelection;
            EventHandler fill = null;
            fill = (s, e) =>
            {
                // Detaches itself first so the shared form is filled only this once.
                effect.Shown -= fill;
                Find<RadioButton>(effect, "selectReceiveModeTab1RadioButton").PerformClick();
                Find<Control>(effect, "ID_TEXT_BOX1").Text = "123";
                // Mask 000 leaves every ID bit compared, so only 0x123 passes.
                Find<Control>(effect, "ID_MASK_TEXT_BOX1").Text = "000";
                Find<Button>(effect, "okButton").PerformClick();
            };
            effect.Shown += fill;
            try
            {
                // Settings > Receive ID
                typeof(Main).GetMethod("ShowReceiveIdSetting", Private).Invoke(main, null);

                Assert.Equal(DialogResult.OK, effect.DialogResult);
                Assert.True(SettingManager.Instance.IdSelection);
                // 0x456 is dropped, and 0x123 is shown as "0123".
                Assert.Equal(new[] { "0123" }, Rows(Frame(0x123), Frame(0x456)));
            }
            finally
            {
                // Restores the slots, the receive mode and EventManager's copy of the slots for
                // later tests.
                SettingManager.Instance.ReceiveIds = before;
                effect.SetReceiveMode(selectionBefore);
                EventManager.Instance.ReceptionIdStruct = before;
            }
        }

        /// <summary>比較欄の x はマスクの1、0/1 はマスクの0 になる(IDの1ビットはマスクにならない)</summary>
        [Theory]
        [InlineData("123", "0010010xxxx", "00F")]
        [InlineData("123", "00100100011", "000")]
        public void ComparePatternGivesMaskFromItsXBits(string id, string pattern, string mask)
        {
            using (Effect effect = new Effect())
            {
                Control compare = Find<Control>(effect, "ID_COMPARISON_TEXT_BOX1");
                Find<Control>(effect, "ID_TEXT_BOX1").Text = id;
                // Worked case: "0010010xxxx" has x in its low four bits, giving mask bits 1111,
                // shown as "00F"; an all-digit pattern gives "000".
                compare.Text = pattern;
                // The key-up handler is what recomputes the mask from the comparison text.
                typeof(Effect).GetMethod("idComparisonTextBoxKeyUp", Private).Invoke(effect, new object[] { compare, new KeyEventArgs(Keys.X) });
                Assert.Equal(mask, Find<Control>(effect, "ID_MASK_TEXT_BOX1").Text);
            }
        }

        /// <summary>無効チェックの枠は OK で Invalidtity になり、選択受信ではその ID を通さない</summary>
        [Fact]
        public void DisabledSlotIsStoredAndLetsNoFrameThrough()
        {
            ReceiveId[] ids;
            using (Effect effect = new Effect())
            {
                Find<Control>(effect, "ID_TEXT_BOX1").Text = "123";
                Find<CheckBox>(effect, "INAVLIDITY_CHECK_BOX1").Checked = true;
                // Calls the OK handler without showing the form; afterwards ReceiveIds holds the
                // entered slots.
                typeof(Effect).GetMethod("okButtonClick", Private).Invoke(effect, new object[] { effect, EventArgs.Empty });
                ids = effect.ReceiveIds;
            }
            // All 16 slots come back, with slot 1 holding 0x123 marked invalid.
            Assert.Equal(16, ids.Length);
            Assert.Equal(0x123, ids[0].Id);
            Assert.True(ids[0].Invalidtity);

            bool selectionBefore = SettingManager.Instance.IdSelection;
            try
            {
                SettingManager.Instance.IdSelection = true;
                EventManager.Instance.ReceptionIdStruct = ids;
                // With selective receive on and the only 0x123 slot disabled, no row is produced.
                Assert.Empty(Rows(Frame(0x123)));
            }
            finally
            {
                SettingManager.Instance.IdSelection = selectionBefore;
                // Resets EventManager to the slots SettingManager still holds.
                EventManager.Instance.ReceptionIdStruct = SettingManager.Instance.ReceiveIds;
            }
        }

        /// <summary>拡張のリモートIDは8桁まで入力でき、OK でそのまま残る</summary>
        [Fact]
        public void ExtendedRemoteIdTakesEightHexDigits()
        {
            using (Effect effect = new Effect())
            {
                Find<RadioButton>(effect, "REMOTE_EX_BUTTON1").Checked = true;
                Control remote = Find<Control>(effect, "REMOTE_ID_TEXT_BOX1");
                // Selecting the extended button for slot 1 gives the box a limit of 8 characters.
                Assert.Equal(8, ((TextBoxBase)remote).MaxLength);
                remote.Text = "1ABCDEF0";
                typeof(Effect).GetMethod("remoteIdTextBoxKeyUp", Private).Invoke(effect, new object[] { remote, new KeyEventArgs(Keys.D0) });
                typeof(Effect).GetMethod("okButtonClick", Private).Invoke(effect, new object[] { effect, EventArgs.Empty });
                ReceiveId slot = effect.ReceiveIds[0];
                Assert.Equal(0x1ABCDEF0, slot.RemoteId);
                // RemoteIde 1 goes with the extended choice made above.
                Assert.Equal(1, slot.RemoteIde);
            }
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private static REAL_DATA Frame(uint id)
        {
            return new REAL_DATA { R_RX = 1, R_FRAME = 0, R_IDE = 0, R_ID = id, R_DLC = 1, Data = new byte[] { 0x11 }, R_DATA = "11", R_TIME_STAMP = 1000 };
        }

        /// <summary>DataChenge が表示行にした ID</summary>
        private static string[] Rows(params REAL_DATA[] frames)
        {
            // DataChenge is expected to return 0; the rows are then read from ProcessingData.
            Assert.Equal(0, EventManager.Instance.DataChenge(frames));
            return EventManager.Instance.ProcessingData.Cast<PROCESSING_DATA>().Select(row => row.P_RECEPTION_ID).ToArray();
        }
    }
}
