/*
 * Offers bit timings for a rate typed in kbps. Detection pairs every data bit time count from 8 to
 * 25 with every priscara divisor from 1 to 255. It keeps the pairs where 24000000 / priscara /
 * count equals the rate in bps, and falls back to a 0.5 percent tolerance when none match. For
 * each hit it lists splits of the count into SS, PTS, PBS1 and PBS2, with the sample point and
 * SJW. AddRow and ChackAddRow read the composition, count and priscara fields that Detection sets,
 * and are called only from inside Detection. Load detects at once from the owning CanSettingForm's
 * rate, and OK sends the chosen row through DataBitTimeEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GarriNix.StickAnalyzerForCan.Setting.Can;

namespace SA_CAN
{       
    public class DataBitTime : Form
    {
        /// <summary>
        /// Target rate. Detection stores it in bps (the text × 1000), while Load holds it in kbps
        /// only until it calls Detection. OK_BUTTON_Click and the BaudRate property pass on
        /// whatever the last Detection left here.
        /// </summary>
        private float baudRate = 0.0f;
        /// <summary>
        /// Current split of dataBitTimeCount as four counts, in the order SS, PTS, PBS1, PBS2, and
        /// always summing to the count. Detection mutates it in place and AddRow or ChackAddRow
        /// read it at the moment of the call, so each row reflects the split as it was just then.
        /// </summary>
        private int[] composition;
        /// <summary>
        /// Scratch marker for ChackAddRow's walk over existing rows. It is reset to false after
        /// every candidate, so it never carries over from one row to the next.
        /// </summary>
        private bool flag = false;
        /// <summary>
        /// Divisor of 24000000, tried from 1 to 255. The list shows it unchanged, and OK sends it
        /// minus one.
        /// </summary>
        private Int16 priscara;
        /// <summary>
        /// First holds 24000000 / priscara, then that value times samplingClock, which is the
        /// candidate rate in bps that gets compared with baudRate.
        /// </summary>
        private double systemClock;
        /// <summary>
        /// Percentage computed as (SS + PTS + PBS1) / dataBitTimeCount × 100, floored to two
        /// decimals before it is shown.
        /// </summary>
        private double samplingPoint;
        /// <summary>
        /// Reciprocal of dataBitTimeCount; multiplying the divided clock by it gives the rate per
        /// bit.
        /// </summary>
        private double samplingClock;
        /// <summary>
        /// Tolerance for the fallback scan, set to 0.5 percent of baudRate; for example, 333000 bps
        /// gives 1665.
        /// </summary>
        private double errorMargin;
        /// <summary>
        /// Loop counter for counts 8 to 25. It is a double, so both 1 / dataBitTimeCount and the
        /// sample point division are done in floating point rather than integer arithmetic.
        /// </summary>
        private double dataBitTimeCount;
        /// <summary>
        /// Scratch row, replaced by a new ListViewItem before every Items.Add, so no added row is
        /// ever modified afterwards.
        /// </summary>
        private ListViewItem listViewItem;
        /// <summary>
        /// Filled from the selected row when OK is pressed, then handed to DataBitTimeNotification.
        /// </summary>
        private BaudrateStruct baud_rate_struct;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox BAUD_RATE_INPUT_TEXT_BOX;
        private System.Windows.Forms.Label BAUD_RATE_LABEL;
        private System.Windows.Forms.Label KBPS_LABEL;
        private System.Windows.Forms.Button DETECTION_BUTTON;
        private System.Windows.Forms.Button OK_BUTTON;
        private System.Windows.Forms.Button CANCEL_BUTTON;
        /// <summary>
        /// Its columns are count, SS, PTS, PBS1, PBS2, sample point and SJW. Each row also carries
        /// priscara as an eighth sub-item with no column header of its own; OK reads it back at
        /// index 7.
        /// </summary>
        private System.Windows.Forms.ListView DATA_BIT_TIME_COMPOSITION_LIST_VIEW;
        /// <summary>
        /// Shows the localized disclaimer text assigned in the constructor.
        /// </summary>
        private System.Windows.Forms.Label label1;
        //*********************************************
        public DataBitTime()
        {
            // Must come first, because it creates the controls that the following lines localize,
            // configure and wire up.
            InitializeComponent();

            //ローカライズさせるやつら
            this.Text = LocalizeLibrary.GetLocalizeValue("DetailsSettingText");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.BAUD_RATE_LABEL.Text = LocalizeLibrary.GetLocalizeValue("BaudRate");
            // Caps typed input at five characters, for example '125.5' or '1000'. Together with
            // the one-decimal trim in TextChanged, this bounds what Detection can parse.
            this.BAUD_RATE_INPUT_TEXT_BOX.MaxLength = 5;
            this.KBPS_LABEL.Text = LocalizeLibrary.GetLocalizeValue("Kbps");
            this.DETECTION_BUTTON.Text = LocalizeLibrary.GetLocalizeValue("DetectionButton");
            this.DETECTION_BUTTON.Text = LocalizeLibrary.GetLocalizeValue("CandidateListText");

            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            label1.Text = LocalizeLibrary.GetLocalizeValue("DataBitTimeDisclaimerLabel");
            
            //*******ilstViewの表示設定*******
            this.Controls.Add(DATA_BIT_TIME_COMPOSITION_LIST_VIEW);
            // Full-row, single selection matches OK_BUTTON_Click, which reads only
            // SelectedItems[0].
            this.DATA_BIT_TIME_COMPOSITION_LIST_VIEW.FullRowSelect = true;
            this.DATA_BIT_TIME_COMPOSITION_LIST_VIEW.View = System.Windows.Forms.View.Details;
            this.DATA_BIT_TIME_COMPOSITION_LIST_VIEW.GridLines = false;
            this.DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Scrollable = true;
            this.DATA_BIT_TIME_COMPOSITION_LIST_VIEW.MultiSelect = false;

            // Column order must match the sub-item order built in Detection, AddRow and
            // ChackAddRow, and the indexes OK parses: 0 is the count, 1 to 4 the composition, 5
            // the sample point and 6 the SJW.
            DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Columns.Add(LocalizeLibrary.GetLocalizeValue("DBTLabel"), 50);
            this.DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Columns.Add("SS", 50, HorizontalAlignment.Center);
            this.DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Columns.Add("PTS", 50, HorizontalAlignment.Center);
            this.DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Columns.Add("PBS1", 50, HorizontalAlignment.Center);
            this.DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Columns.Add("PBS2", 50, HorizontalAlignment.Center);
            this.DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Columns.Add(LocalizeLibrary.GetLocalizeValue("SamplePointLabel"), 100, HorizontalAlignment.Left);
            this.DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Columns.Add(LocalizeLibrary.GetLocalizeValue("SJW"), 50, HorizontalAlignment.Center);
            //****************************

            this.OK_BUTTON.Click += new System.EventHandler(this.OK_BUTTON_Click);
            this.CANCEL_BUTTON.Click += new System.EventHandler(this.CANCEL_BUTTON_Click);
            this.DETECTION_BUTTON.Click += new System.EventHandler(this.DETECTION_BUTTON_Click);
            // Load runs Detection with the owner's rate, so when that rate is non-zero the list is
            // already filled the first time the dialog is shown.
            this.Load += new EventHandler(this.DataBitTime_Load);
            this.BAUD_RATE_INPUT_TEXT_BOX.KeyPress += new KeyPressEventHandler(this.BAUD_RATE_INPUT_TEXT_BOX_KeyPress);
            this.BAUD_RATE_INPUT_TEXT_BOX.TextChanged += new EventHandler(this.BAUD_RATE_INPUT_TEXT_BOX_TextChanged);

            //DLL上の為(サイズ変更)*******************
            this.BAUD_RATE_INPUT_TEXT_BOX.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.BAUD_RATE_LABEL.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.KBPS_LABEL.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.OK_BUTTON.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.CANCEL_BUTTON.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.DETECTION_BUTTON.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.BAUD_RATE_INPUT_TEXT_BOX.Multiline = false;
            //****************************************
        }

        // add row実施用関数
        private void AddRow()
        {
            // Adds one row per SJW value for the current composition. k runs while k < PBS2 and k
            // < 4, so SJW goes from 1 to min(PBS2, 4). For example, [1,1,3,3] at count 8 adds
            // three rows with SJW 1, 2 and 3, all showing 62.5%.
            for (int k = 0; k < composition[3] && k < 4; k++)
            {
                listViewItem = new ListViewItem();
                // The row text is the count, followed by SS, PTS, PBS1 and PBS2 in column order.
                listViewItem.Text = dataBitTimeCount.ToString();
                listViewItem.SubItems.Add((composition[0]).ToString());
                listViewItem.SubItems.Add((composition[1]).ToString());
                listViewItem.SubItems.Add((composition[2]).ToString());
                listViewItem.SubItems.Add((composition[3]).ToString());
                // The int sum is divided by the double count, so the result is floating: [1,1,4,2]
                // at count 8 gives 6 / 8 × 100 = 75.
                samplingPoint = ((composition[1] + composition[0] + composition[2])) / dataBitTimeCount * 100;
                // Floors to two decimals instead of rounding: [1,1,5,2] at count 9 gives 77.77...,
                // which is shown as 77.77.
                samplingPoint = Math.Floor(samplingPoint * 100) / 100;
                // OK_BUTTON_Click strips this trailing '%' again before it calls Double.Parse.
                listViewItem.SubItems.Add(samplingPoint.ToString() + "%");
                listViewItem.SubItems.Add(String.Format("{0}", k + 1));
                // Eighth sub-item, with no column header of its own; OK reads it at index 7 and
                // subtracts one.
                listViewItem.SubItems.Add(priscara.ToString());
                DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Items.Add(listViewItem);
            }
        }

       // ChackAddRow実施用関数
        private void ChackAddRow()
        {
            // Builds the same rows as AddRow and is used by the tolerance scan. Each candidate row
            // is added only when the walk over existing items does not set flag.
            for (int k = 0; k < composition[3] && k < 4; k++)
            {
                listViewItem = new ListViewItem();
                listViewItem.Text = dataBitTimeCount.ToString();
                listViewItem.SubItems.Add((composition[0]).ToString());
                listViewItem.SubItems.Add((composition[1]).ToString());
                listViewItem.SubItems.Add((composition[2]).ToString());
                listViewItem.SubItems.Add((composition[3]).ToString());
                samplingPoint = ((composition[1] + composition[0] + composition[2])) / dataBitTimeCount * 100;
                samplingPoint = Math.Floor(samplingPoint * 100) / 100;
                listViewItem.SubItems.Add(samplingPoint.ToString() + "%");
                listViewItem.SubItems.Add(String.Format("{0}", k + 1));   //SJW Log欄
                listViewItem.SubItems.Add(priscara.ToString());
                // Compares the candidate with every current item using ==. The first hit sets flag
                // and ends the walk early.
                for (int p = 0; p < DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Items.Count; p++)
                { //val各行の成分比較用 
                    if (listViewItem == DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Items[p])
                    {
                        flag = true;
                        break;
                    }
                }
                // With no hit, the candidate is appended as its own row.
                if (!flag)
                {
                    DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Items.Add(listViewItem);
                }
                // Cleared after each candidate, so the next SJW value starts unflagged.
                flag = false;
            }
        }

        //DataBitTime検出実施用関数
        private void Detection()
        {
            // An empty box stops here with a warning, before this method clears the list or
            // touches baudRate.
            if (BAUD_RATE_INPUT_TEXT_BOX.Text == string.Empty)
            {
                MessageBox.Show(LocalizeLibrary.GetLocalizeValue("BaudRateNoInputError"), LocalizeLibrary.GetLocalizeValue("BaudRateInputError"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //選択したボーレートの検出発見用処理
            baudRate = System.Single.Parse(BAUD_RATE_INPUT_TEXT_BOX.Text);
            // The text is in kbps, so '500' becomes 500000 bps. The field keeps this bps value for
            // OK and for the BaudRate property.
            baudRate *= 1000; //数値補正

            // Upper bound of 1000000 bps, which is 1000 kbps. The detection button checks the same
            // bound, but the Load path relies on this check alone, and nothing on that path
            // enforces a lower bound.
            if (baudRate > 1000000)
            {
                MessageBox.Show(LocalizeLibrary.GetLocalizeValue("InputBaudRateOverFlowError"), LocalizeLibrary.GetLocalizeValue("BaudRateInputError"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Old results are cleared, so Items.Count below tells whether this pass found anything
            // at all.
            DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Items.Clear();  //ListView欄を一度リセットさせる

            dataBitTimeCount = 8;   //dataBitTimeの初期値8

            // The outer loop covers counts 8 to 25 and the inner loop priscara 1 to 255, so 4590
            // pairs are tested independently. One rate can hit several times: 500 kbps matches
            // count 8 with priscara 6 and count 16 with priscara 3.
            while (dataBitTimeCount < 26)
            {//dataBitTimeのサンプリング数値↑↓の範囲

                // Reset for every count, so each count sees the full divisor range.
                priscara = 1;       //priscaraの初期値
                while (priscara < 256)  //priscaraの上限数
                {
                    // Both operands are integral, so this is integer division before the result is
                    // widened to double: priscara 7 gives 3428571, not 3428571.43.
                    systemClock = 24000000 / priscara;    //24M/分割比
                    // Floating-point division, because dataBitTimeCount is a double; for count 8
                    // it gives 0.125.
                    samplingClock = 1 / dataBitTimeCount;
                    // This is now the candidate rate in bps: priscara 6 at count 8 gives 4000000 ×
                    // 0.125 = 500000.
                    systemClock *= samplingClock;

                    // Exact equality between the float rate, widened to double, and the computed
                    // rate. Near misses are left to the tolerance scan further down.
                    if (baudRate == systemClock)  //基準に設定した条件式で合っていたら
                    {
                        listViewItem = new ListViewItem();
                        // The first row of a hit holds the default split computed below, with SJW
                        // 1.
                        listViewItem.Text = dataBitTimeCount.ToString();
                        int i = (int)dataBitTimeCount;
                        int h = 1;
                        int n = 1;
                        int m = 1;
                        composition = new int[4];
                        // Four quanta go to the minimum of one each for SS, PTS, PBS1 and PBS2.
                        // The loop hands out the rest to PBS1 until it reaches 8, then to PBS2
                        // until it reaches 8, then to PTS.
                        i -= 4;
                        // For example, count 16 leaves 12: PBS1 takes 7 and reaches 8, PBS2 takes
                        // 5 and reaches 6, giving [1,1,8,6]. Count 25 ends at [1,8,8,8], and count
                        // 8 at [1,1,5,1].
                        while (i > 0)
                        {
                            if (n < 8)
                            {
                                n++;
                            }
                            else if (m < 8)
                            {
                                m++;
                            }
                            else
                            {
                                h++;
                            }
                            i--;
                        }
                        // SS is 1 in every composition built here and in the sweeps below; only
                        // PTS, PBS1 and PBS2 change.
                        composition[0] = 1;
                        composition[1] = h;
                        composition[2] = n;
                        composition[3] = m;
                        listViewItem.SubItems.Add((composition[0]).ToString());
                        listViewItem.SubItems.Add((composition[1]).ToString());
                        listViewItem.SubItems.Add((composition[2]).ToString());
                        listViewItem.SubItems.Add((composition[3]).ToString());
                        // For [1,1,8,6] at count 16 this gives 10 / 16 × 100 = 62.5.
                        samplingPoint = ((composition[1] + composition[0] + composition[2])) / dataBitTimeCount * 100;
                        samplingPoint = Math.Floor(samplingPoint * 100) / 100;
                        listViewItem.SubItems.Add(samplingPoint.ToString() + "%");
                        listViewItem.SubItems.Add("1");  //SJW Log欄
                        // Stored as the divisor actually used; OK subtracts one when it sends the
                        // value.
                        listViewItem.SubItems.Add(priscara.ToString());
                        DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Items.Add(listViewItem);
                        // Extra SJW rows for the default split start at 2 and stop below PBS2 and
                        // below 4. [1,1,8,6] gets SJW 2 and 3, and [1,1,8,3] gets only 2. A PBS2
                        // of 1 or 2 leaves just the SJW 1 row.
                        for (int k = 2; k < composition[3] && k < 4; k++)
                        {
                            listViewItem = new ListViewItem();
                            listViewItem.Text = dataBitTimeCount.ToString();
                            listViewItem.SubItems.Add((composition[0]).ToString());
                            listViewItem.SubItems.Add((composition[1]).ToString());
                            listViewItem.SubItems.Add((composition[2]).ToString());
                            listViewItem.SubItems.Add((composition[3]).ToString());
                            samplingPoint = ((composition[1] + composition[0] + composition[2])) / dataBitTimeCount * 100;
                            samplingPoint = Math.Floor(samplingPoint * 100) / 100;
                            listViewItem.SubItems.Add(samplingPoint.ToString() + "%");
                            listViewItem.SubItems.Add(k.ToString());  //SJW Log欄
                            listViewItem.SubItems.Add(priscara.ToString());
                            DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Items.Add(listViewItem);
                        }
                        //DataBitTime欄のデータの成分比較
                        i = (int)dataBitTimeCount;
                        // Each case runs the same sweep and differs only in its stop composition.
                        // That stop is the last split the sweep reaches for that count, and it has
                        // PTS at min(8, count − 3).
                        switch (i)
                        {

                            // Count 8 starts from [1,1,5,1] and lists [1,1,4,2], [1,1,3,3],
                            // [1,2,4,1], [1,2,3,2], [1,3,3,1], [1,3,2,2], [1,4,2,1] and finally
                            // [1,5,1,1]. Counting the default row, one hit such as priscara 6 at
                            // 500 kbps yields 14 rows.
                            case 8:
                                i = 8;
                                // The loop test is the stop composition. The split that meets it
                                // is listed first by AddRow, and then this test ends the loop.
                                while (!(composition[1] == 5 && composition[2] == 1 && composition[3] == 1))
                                {
                                    // While PBS1 leads PBS2 by at least 2, one quantum moves from
                                    // PBS1 to PBS2. This keeps PTS and the total unchanged and
                                    // lowers the sample point, for example from 87.5% to 75% to
                                    // 62.5% at PTS 1.
                                    if (composition[2] - 1 >= composition[3] + 1)
                                    {
                                        composition[2] -= 1;    //composition[2] = PBS1
                                        composition[3] += 1;    //composition[3] = PBS2
                                        // AddRow reads composition right after the shift, so the
                                        // rows show the new split.
                                        AddRow();
                                    }
                                    else
                                    {
                                        // When no shift is possible, PTS grows by one and the
                                        // split is rebuilt around it.
                                        composition[1]++;       //composition[1] = PTS
                                        // Both phases drop back to 1 before the refill, so the sum
                                        // cannot exceed the count now that PTS has grown.
                                        composition[2] = 1;
                                        composition[3] = 1;
                                        // Refills PBS1 first, up to 8, then PBS2 until SS + PTS +
                                        // PBS1 + PBS2 equals the count. For count 8 at PTS 2, PBS1
                                        // goes from 1 to 4, giving [1,2,4,1].
                                        while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                        {
                                            if (composition[2] < 8)
                                            {
                                                composition[2]++;
                                            }
                                            else if (composition[3] < 8)
                                            {
                                                composition[3]++;
                                            }
                                        }
                                        // The rebuilt split is listed as well before the outer
                                        // test runs again.
                                        AddRow();
                                    }
                                }
                                break;

                            // Count 9 starts from [1,1,6,1]. The first shift gives [1,1,5,2] at
                            // 77.77%, the rebuild at PTS 2 gives [1,2,5,1] at 88.88%, and the
                            // sweep ends with [1,6,1,1].
                            case 9:
                                i = 9;
                                while (!(composition[1] == 6 && composition[2] == 1 && composition[3] == 1))
                                {
                                    // For [1,1,4,3] the test is 3 >= 4, which fails, so the next
                                    // step is the PTS rebuild rather than a shift.
                                    if (composition[2] - 1 >= composition[3] + 1)
                                    {
                                        composition[2] -= 1;
                                        composition[3] += 1;
                                        AddRow();
                                    }
                                    else
                                    {
                                        composition[1]++;       //composition[1] = PTS
                                        composition[2] = 1;
                                        composition[3] = 1;
                                        while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                        {
                                            if ((composition[2]) < 8)
                                            {
                                                composition[2]++;
                                            }
                                            else if (composition[3] < 8)
                                            {
                                                composition[3]++;
                                            }
                                        }
                                        AddRow();
                                    }
                                }
                                break;

                            // Count 10 starts from [1,1,7,1] and shifts through [1,1,6,2] and
                            // [1,1,5,3] to [1,1,4,4] at 60%. The rebuild at PTS 2 then gives
                            // [1,2,6,1], and the sweep stops at [1,7,1,1].
                            case 10:
                                i = 10;
                                while (!(composition[1] == 7 && composition[2] == 1 && composition[3] == 1))
                                {
                                    if (composition[2] - 1 >= composition[3] + 1)
                                    {
                                        composition[2] -= 1;
                                        composition[3] += 1;
                                        AddRow();
                                    }
                                    else
                                    {
                                        composition[1]++;       //composition[1] = PTS
                                        composition[2] = 1;
                                        composition[3] = 1;
                                        while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                        {
                                            if (composition[2] < 8)
                                            {
                                                composition[2]++;
                                            }
                                            else if (composition[3] < 8)
                                            {
                                                composition[3]++;
                                            }
                                        }
                                        AddRow();
                                    }
                                }
                                break;

                            // Count 11 starts at [1,1,8,1]. After [1,1,5,4] the test 4 >= 5 fails,
                            // so PTS 2 rebuilds the split as [1,2,7,1]. PTS then rises step by
                            // step to 8, ending at [1,8,1,1].
                            case 11:
                                i = 11;
                                while (!(composition[1] == 8 && composition[2] == 1 && composition[3] == 1))
                                {
                                    if (composition[2] - 1 >= composition[3] + 1)
                                    {
                                        composition[2] -= 1;
                                        composition[3] += 1;
                                        AddRow();
                                    }
                                    else
                                    {
                                        composition[1]++;       //composition[1] = PTS
                                        composition[2] = 1;
                                        composition[3] = 1;
                                        while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                        {
                                            if (composition[2] < 8)
                                            {
                                                composition[2]++;
                                            }
                                            else if (composition[3] < 8)
                                            {
                                                composition[3]++;
                                            }
                                        }
                                        AddRow();
                                    }
                                }
                                break;

                            // Count 12 starts at [1,1,8,2] and stops at [1,8,2,1]. From PTS 2
                            // onward the refill tops PBS1 up to 8 first, for example [1,2,8,1].
                            case 12:
                                i = 12;
                                while (!(composition[1] == 8 && composition[2] == 2 && composition[3] == 1))
                                {
                                    if (composition[2] - 1 >= composition[3] + 1)
                                    {
                                        composition[2] -= 1;
                                        composition[3] += 1;
                                        AddRow();
                                    }
                                    else
                                    {
                                        composition[1]++;       //composition[1] = PTS
                                        composition[2] = 1;
                                        composition[3] = 1;
                                        // At PTS 2 the refill stops with PBS1 at 8 and PBS2 at 1,
                                        // because 1 + 2 + 8 + 1 already equals 12.
                                        while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                        {
                                            if (composition[2] < 8)
                                            {
                                                composition[2]++;
                                            }
                                            else if (composition[3] < 8)
                                            {
                                                composition[3]++;
                                            }
                                        }
                                        AddRow();
                                    }
                                }
                                break;

                            // Count 13 shifts from [1,1,8,3] to [1,1,6,5], then rebuilds to
                            // [1,2,8,2]. At PTS 8 the rebuild gives [1,8,3,1], and one shift
                            // reaches the stop [1,8,2,2].
                            case 13:
                                i = 13;
                                while (!(composition[1] == 8 && composition[2] == 2 && composition[3] == 2))
                                {
                                    if (composition[2] - 1 >= composition[3] + 1)
                                    {
                                        composition[2] -= 1;
                                        composition[3] += 1;
                                        AddRow();
                                    }
                                    else
                                    {
                                        composition[1]++;       //PTS
                                        composition[2] = 1;     
                                        composition[3] = 1;
                                        while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                        {
                                            if (composition[2] < 8)
                                            {
                                                composition[2] += 1;
                                            }
                                            else if (composition[3] < 8)
                                            {
                                                composition[3] += 1;
                                            }
                                        }
                                        AddRow();
                                    }
                                }
                                break;

                            // Count 14 shifts [1,1,8,4] to [1,1,7,5] and [1,1,6,6], where 8 / 14
                            // gives 57.14%. The rebuild then gives [1,2,8,3], and the sweep stops
                            // at [1,8,3,2].
                            case 14:
                                i = 14;
                                while (!(composition[1] == 8 && composition[2] == 3 && composition[3] == 2))
                                {
                                    if (composition[2] - 1 >= composition[3] + 1)
                                    {
                                        composition[2] -= 1;
                                        composition[3] += 1;
                                        AddRow();
                                    }
                                    else
                                    {
                                        composition[1]++;       //composition[1] = PTS
                                        composition[2] = 1;
                                        composition[3] = 1;
                                        while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                        {
                                            if (composition[2] < 8)
                                            {
                                                composition[2] += 1;
                                            }
                                            else if (composition[3] < 8)
                                            {
                                                composition[3]++;
                                            }
                                        }
                                        AddRow();
                                    }
                                }
                                break;

                            // Count 15 goes from [1,1,8,5] to [1,1,7,6]. There 6 >= 7 fails, so
                            // [1,2,8,4] follows, and the sweep stops at [1,8,3,3].
                            case 15:
                                i = 15;
                                while (!(composition[1] == 8 && composition[2] == 3 && composition[3] == 3))
                                {
                                    if (composition[2] - 1 >= composition[3] + 1)
                                    {
                                        composition[2] -= 1;
                                        composition[3] += 1;
                                        AddRow();
                                    }
                                    else
                                    {
                                        composition[1]++;       //composition[1] = PTS
                                        composition[2] = 1;
                                        composition[3] = 1;
                                        while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                        {
                                            if (composition[2] < 8)
                                            {
                                                composition[2] += 1;
                                            }
                                            else if (composition[3] < 8)
                                            {
                                                composition[3] += 1;
                                            }
                                        }
                                        AddRow();
                                    }
                                }
                                break;

                            // Count 16 goes from [1,1,8,6] to [1,1,7,7], which is 9 / 16 = 56.25%
                            // with SJW 1 to 4. The rebuild then gives [1,2,8,5], and the sweep
                            // stops at [1,8,4,3].
                            case 16:
                                i = 16;
                                while (!(composition[1] == 8 && composition[2] == 4 && composition[3] == 3))
                                {
                                    if (composition[2] - 1 >= composition[3] + 1)
                                    {
                                        composition[2] -= 1;
                                        composition[3] += 1;
                                        AddRow();
                                    }
                                    else
                                    {
                                        composition[1]++;       //composition[1] = PTS
                                        composition[2] = 1;
                                        composition[3] = 1;
                                        while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                        {
                                            if (composition[2] < 8)
                                            {
                                                composition[2] += 1;
                                            }
                                            else if (composition[3] < 8)
                                            {
                                                composition[3] += 1;
                                            }
                                        }
                                        AddRow();
                                    }
                                }
                                break;

                            // Count 17's default [1,1,8,7] cannot shift, because 7 >= 8 fails. The
                            // first listed step is therefore [1,2,8,6], then [1,2,7,7], and the
                            // sweep stops at [1,8,4,4].
                            case 17:
                                i = 17;
                                while (!(composition[1] == 8 && composition[2] == 4 && composition[3] == 4))
                                {
                                    if (composition[2] - 1 >= composition[3] + 1)
                                    {
                                        composition[2] -= 1;
                                        composition[3] += 1;
                                        AddRow();
                                    }
                                    else
                                    {
                                        composition[1]++;       //composition[1] = PTS
                                        composition[2] = 1;
                                        composition[3] = 1;
                                        while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                        {
                                            if (composition[2] < 8)
                                            {
                                                composition[2] += 1;
                                            }
                                            else if (composition[3] < 8)
                                            {
                                                composition[3] += 1;
                                            }
                                        }
                                        AddRow();
                                    }
                                }
                                break;

                            // Count 18's default [1,1,8,8] goes straight to [1,2,8,7], then to
                            // [1,3,8,6] and [1,3,7,7]. The sweep stops at [1,8,5,4].
                            case 18:
                                i = 18;
                                while (!(composition[1] == 8 && composition[2] == 5 && composition[3] == 4))
                                {
                                    if (composition[2] - 1 >= composition[3] + 1)
                                    {
                                        composition[2] -= 1;
                                        composition[3] += 1;
                                        AddRow();
                                    }
                                    else
                                    {
                                        composition[1]++;       //composition[1] = PTS
                                        composition[2] = 1;
                                        composition[3] = 1;
                                        while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                        {
                                            if (composition[2] < 8)
                                            {
                                                composition[2] += 1;
                                            }
                                            else if (composition[3] < 8)
                                            {
                                                composition[3] += 1;
                                            }
                                        }
                                        AddRow();
                                    }
                                }
                                break;

                            // Count 19 starts with PTS already at 2, as [1,2,8,8]. The steps run
                            // [1,3,8,7], [1,4,8,6], [1,4,7,7], and the sweep ends at [1,8,5,5].
                            case 19:
                                i = 19;
                                while (!(composition[1] == 8 && composition[2] == 5 && composition[3] == 5))
                                {
                                    if (composition[2] - 1 >= composition[3] + 1)
                                    {
                                        composition[2] -= 1;
                                        composition[3] += 1;
                                        AddRow();
                                    }
                                    else
                                    {
                                        composition[1]++;       //composition[1] = PTS
                                        composition[2] = 1;
                                        composition[3] = 1;
                                        while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                        {
                                            if (composition[2] < 8)
                                            {
                                                composition[2] += 1;
                                            }
                                            else if (composition[3] < 8)
                                            {
                                                composition[3] += 1;
                                            }
                                        }
                                        AddRow();
                                    }
                                }
                                break;

                            // Count 20 starts at [1,3,8,8]. At PTS 8 the rebuild gives [1,8,8,3],
                            // followed by [1,8,7,4] and the stop [1,8,6,5].
                            case 20:
                                i = 20;
                                while (!(composition[1] == 8 && composition[2] == 6 && composition[3] == 5))
                                {
                                    if (composition[2] - 1 >= composition[3] + 1)
                                    {
                                        composition[2] -= 1;
                                        composition[3] += 1;
                                        AddRow();
                                    }
                                    else
                                    {
                                        composition[1]++;       //composition[1] = PTS
                                        composition[2] = 1;
                                        composition[3] = 1;
                                        while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                        {
                                            if (composition[2] < 8)
                                            {
                                                composition[2] += 1;
                                            }
                                            else if (composition[3] < 8)
                                            {
                                                composition[3] += 1;
                                            }
                                        }
                                        AddRow();
                                    }
                                }
                                break;

                            // Count 21 starts at [1,4,8,8]. At PTS 8 the rebuild gives [1,8,8,4],
                            // followed by [1,8,7,5] and the stop [1,8,6,6].
                            case 21:
                                i = 21;
                                while (!(composition[1] == 8 && composition[2] == 6 && composition[3] == 6))
                                {
                                    if (composition[2] - 1 >= composition[3] + 1)
                                    {
                                        composition[2] -= 1;
                                        composition[3] += 1;
                                        AddRow();
                                    }
                                    else
                                    {
                                        composition[1]++;       //composition[1] = PTS
                                        composition[2] = 1;
                                        composition[3] = 1;
                                        while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                        {
                                            if (composition[2] < 8)
                                            {
                                                composition[2] += 1;
                                            }
                                            else if (composition[3] < 8)
                                            {
                                                composition[3] += 1;
                                            }
                                        }
                                        AddRow();
                                    }
                                }
                                break;

                            // Count 22 runs [1,5,8,8], [1,6,8,7], [1,7,8,6], [1,7,7,7], [1,8,8,5]
                            // and stops at [1,8,7,6].
                            case 22:
                                i = 22;
                                while (!(composition[1] == 8 && composition[2] == 7 && composition[3] == 6))
                                {
                                    if ((composition[2]) - 1 >= composition[3] + 1)
                                    {
                                        composition[2] -= 1;
                                        composition[3] += 1;
                                        AddRow();
                                    }
                                    else
                                    {
                                        composition[1]++;       //composition[1] = PTS
                                        composition[2] = 1;
                                        composition[3] = 1;
                                        while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                        {
                                            if (composition[2] < 8)
                                            {
                                                composition[2] += 1;
                                            }
                                            else if (composition[3] < 8)
                                            {
                                                composition[3] += 1;
                                            }
                                        }
                                        AddRow();
                                    }
                                }
                                break;

                            // Count 23 runs [1,6,8,8], then [1,7,8,7], [1,8,8,6] and the stop
                            // [1,8,7,7].
                            case 23:
                                i = 23;
                                while (!(composition[1] == 8 && composition[2] == 7 && composition[3] == 7))
                                {
                                    if (composition[2] - 1 >= composition[3] + 1)
                                    {
                                        composition[2] -= 1;
                                        composition[3] += 1;
                                        AddRow();
                                    }
                                    else
                                    {
                                        composition[1]++;       //composition[1] = PTS
                                        composition[2] = 1;
                                        composition[3] = 1;
                                        while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                        {
                                            if (composition[2] < 8)
                                            {
                                                composition[2] += 1;
                                            }
                                            else if (composition[3] < 8)
                                            {
                                                composition[3] += 1;
                                            }
                                        }
                                        AddRow();
                                    }
                                }
                                break;

                            // Count 24's default [1,7,8,8] cannot shift, so the only step is the
                            // rebuild at PTS 8, [1,8,8,7]. That is already the stop: 17 / 24 gives
                            // 70.83%, with SJW 1 to 4.
                            case 24:
                                i = 24;
                                while (!(composition[1] == 8 && composition[2] == 8 && composition[3] == 7))
                                {
                                    if (composition[2] - 1 >= composition[3] + 1)
                                    {
                                        composition[2] -= 1;
                                        composition[3] += 1;
                                        AddRow();
                                    }
                                    else
                                    {
                                        composition[1]++;       //PTS
                                        composition[2] = 1;
                                        composition[3] = 1;
                                        while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                        {
                                            if (composition[2] < 8)
                                            {
                                                composition[2] += 1;
                                            }
                                            else if (composition[3] < 8)
                                            {
                                                composition[3] += 1;
                                            }
                                        }
                                        AddRow();
                                    }
                                }
                                break;

                            // For count 25 the default [1,8,8,8] already equals the stop
                            // composition. The loop body never runs, so only the default rows
                            // added above are listed.
                            case 25:
                                i = 25;
                                while (!(composition[1] == 8 && composition[2] == 8 && composition[3] == 8))
                                {
                                    if (composition[2] - 1 >= composition[3] + 1)
                                    {
                                        composition[2] -= 1;
                                        composition[3] += 1;
                                        AddRow();
                                    }
                                    else
                                    {
                                        composition[1]++;       //composition[1] = PTS
                                        composition[2] = 1;
                                        composition[3] = 1;
                                        while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                        {
                                            if (composition[2] < 8)
                                            {
                                                composition[2] += 1;
                                            }
                                            else if (composition[3] < 8)
                                            {
                                                composition[3] += 1;
                                            }
                                        }
                                        AddRow();
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    // priscara advances only after the switch, so every row of this hit shows the
                    // divisor that matched.
                    priscara++;
                }
                // Moves to the next count; priscara restarts at 1 on the next outer pass.
                dataBitTimeCount++;
            }

            // The tolerance pass runs only when the exact scan listed nothing.
            if (DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Items.Count == 0)
            {//一致しない場合は誤差を許容して再検出
                errorMargin = 0;
                // Holds the rate of the most recent hit in scan order. Only that one decides which
                // warning is shown afterwards.
                double matchedClock = 0;
                dataBitTimeCount = 8;
                while (dataBitTimeCount < 26)
                {
                    // Scans the same count and priscara grid as the exact pass.
                    for (priscara = 1; priscara < 256; priscara++)
                    {
                        systemClock = 24000000 / priscara;    //24M/分割比
                        // Recomputed on every pass, but baudRate does not change inside the loop,
                        // so it stays at 0.5 percent of the rate in bps.
                        errorMargin = baudRate * 0.005;
                        samplingClock = 1 / dataBitTimeCount;
                        systemClock *= samplingClock;

                        // Accepts candidates within ±errorMargin, bounds included. For 333000 bps,
                        // priscara 9 at count 8 gives 2666666 × 0.125 = 333333.25, which lies
                        // inside 331335 to 334665.
                        if (systemClock - errorMargin <= baudRate && systemClock + errorMargin >= baudRate)
                        {
                            // Overwritten by every later hit, so the warning reflects the last hit
                            // in count-then-priscara order.
                            matchedClock = systemClock;
                            // The default split and its extra SJW rows are built exactly as in the
                            // exact scan.
                            listViewItem = new ListViewItem();
                            listViewItem.Text = dataBitTimeCount.ToString();
                            int i = (int)dataBitTimeCount;
                            int h = 1;
                            int n = 1;
                            int m = 1;
                            composition = new int[4];
                            i -= 4;
                            while (i > 0)
                            {
                                if (n < 8)
                                {
                                    n++;
                                }
                                else if (m < 8)
                                {
                                    m++;
                                }
                                else
                                {
                                    h++;
                                }
                                i--;
                            }
                            composition[0] = 1;
                            composition[1] = h;
                            composition[2] = n;
                            composition[3] = m;
                            listViewItem.SubItems.Add((composition[0]).ToString());
                            listViewItem.SubItems.Add((composition[1]).ToString());
                            listViewItem.SubItems.Add((composition[2]).ToString());
                            listViewItem.SubItems.Add((composition[3]).ToString());
                            samplingPoint = ((composition[1] + composition[0] + composition[2])) / dataBitTimeCount * 100;
                            samplingPoint = Math.Floor(samplingPoint * 100) / 100;
                            listViewItem.SubItems.Add(samplingPoint.ToString() + "%");
                            listViewItem.SubItems.Add("1");  //SJW Log欄
                            listViewItem.SubItems.Add(priscara.ToString());
                            DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Items.Add(listViewItem);
                            for (int k = 2; k < composition[3] && k < 4; k++)
                            {
                                listViewItem = new ListViewItem();
                                listViewItem.Text = dataBitTimeCount.ToString();
                                listViewItem.SubItems.Add((composition[0]).ToString());
                                listViewItem.SubItems.Add((composition[1]).ToString());
                                listViewItem.SubItems.Add((composition[2]).ToString());
                                listViewItem.SubItems.Add((composition[3]).ToString());
                                samplingPoint = ((composition[1] + composition[0] + composition[2])) / dataBitTimeCount * 100;
                                samplingPoint = Math.Floor(samplingPoint * 100) / 100;
                                listViewItem.SubItems.Add(samplingPoint.ToString() + "%");
                                listViewItem.SubItems.Add(k.ToString());  //SJW Log欄
                                listViewItem.SubItems.Add(priscara.ToString());
                                DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Items.Add(listViewItem);
                            }
                            //DataBitTime欄のデータの成分比較
                            i = (int)dataBitTimeCount;
                            // Uses the same sweeps and stop compositions as the exact-match
                            // switch, but the rows go through ChackAddRow.
                            switch (i)
                            {
                                // Count 8 walks from [1,1,5,1] to the stop [1,5,1,1], the same
                                // splits the exact scan lists, with rows added through
                                // ChackAddRow.
                                case 8:
                                    i = 8;
                                    while (!(composition[1] == 5 && composition[2] == 1 && composition[3] == 1))
                                    {
                                        // Shift step: while PBS1 leads PBS2 by at least 2, PBS1
                                        // gives one quantum to PBS2.
                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;    //composition[2] = PBS1
                                            composition[3] += 1;    //composition[3] = PBS2
                                            ChackAddRow();
                                        }
                                        else
                                        {
                                            // Rebuild step: PTS grows by one, both phases reset to
                                            // 1, and the loop below refills them to the count.
                                            composition[1]++;       //composition[1] = PTS
                                            composition[2] = 1;
                                            composition[3] = 1;
                                            // The refill raises PBS1 up to 8, then PBS2 up to 8,
                                            // until the sum equals the count.
                                            while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                            }
                                            ChackAddRow();
                                        }
                                    }
                                    break;

                                // Count 9 runs from [1,1,6,1] to [1,6,1,1]. A 333 kbps target hits
                                // here with priscara 8, because 3000000 / 9 is about 333333.33,
                                // within the 1665 margin.
                                case 9:
                                    i = 9;
                                    while (!(composition[1] == 6 && composition[2] == 1 && composition[3] == 1))
                                    {
                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            ChackAddRow();
                                        }
                                        else
                                        {
                                            composition[1]++;       //composition[1] = PTS
                                            composition[2] = 1;
                                            composition[3] = 1;
                                            while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                            }
                                            ChackAddRow();
                                        }
                                    }
                                    break;

                                // Count 10 runs from [1,1,7,1] to [1,7,1,1], passing [1,1,4,4] at
                                // 60%.
                                case 10:
                                    i = 10;
                                    while (!(composition[1] == 7 && composition[2] == 1 && composition[3] == 1))
                                    {
                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            ChackAddRow();
                                        }
                                        else
                                        {
                                            composition[1]++;       //composition[1] = PTS
                                            composition[2] = 1;
                                            composition[3] = 1;
                                            while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                            }
                                            ChackAddRow();
                                        }
                                    }
                                    break;

                                // Count 11 runs from [1,1,8,1] to [1,8,1,1]; the first rebuild
                                // gives [1,2,7,1].
                                case 11:
                                    i = 11;
                                    while (!(composition[1] == 8 && composition[2] == 1 && composition[3] == 1))
                                    {
                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            ChackAddRow();
                                        }
                                        else
                                        {
                                            composition[1]++;       //composition[1] = PTS
                                            composition[2] = 1;
                                            composition[3] = 1;
                                            while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                            }
                                            ChackAddRow();
                                        }
                                    }
                                    break;

                                // Count 12 runs from [1,1,8,2] to [1,8,2,1]; the first rebuild
                                // gives [1,2,8,1].
                                case 12:
                                    i = 12;
                                    while (!(composition[1] == 8 && composition[2] == 2 && composition[3] == 1))
                                    {
                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            ChackAddRow();
                                        }
                                        else
                                        {
                                            composition[1]++;       //composition[1] = PTS
                                            composition[2] = 1;
                                            composition[3] = 1;
                                            while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                            }
                                            ChackAddRow();
                                        }
                                    }
                                    break;

                                // Count 13 runs from [1,1,8,3] to [1,8,2,2].
                                case 13:
                                    i = 13;
                                    while (!(composition[1] == 8 && composition[2] == 2 && composition[3] == 2))
                                    {
                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            ChackAddRow();
                                        }
                                        else
                                        {
                                            composition[1]++;       //composition[1] = PTS
                                            composition[2] = 1;
                                            composition[3] = 1;
                                            while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                            }
                                            ChackAddRow();
                                        }
                                    }
                                    break;

                                // Count 14 runs from [1,1,8,4] to [1,8,3,2].
                                case 14:
                                    i = 14;
                                    while (!(composition[1] == 8 && composition[2] == 3 && composition[3] == 2))
                                    {
                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            ChackAddRow();
                                        }
                                        else
                                        {
                                            composition[1]++;       //composition[1] = PTS
                                            composition[2] = 1;
                                            composition[3] = 1;
                                            while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                            }
                                            ChackAddRow();
                                        }
                                    }
                                    break;

                                // Count 15 runs from [1,1,8,5] to [1,8,3,3].
                                case 15:
                                    i = 15;
                                    while (!(composition[1] == 8 && composition[2] == 3 && composition[3] == 3))
                                    {
                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            ChackAddRow();
                                        }
                                        else
                                        {
                                            composition[1]++;       //composition[1] = PTS
                                            composition[2] = 1;
                                            composition[3] = 1;
                                            while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                            }
                                            ChackAddRow();
                                        }
                                    }
                                    break;

                                // Count 16 runs from [1,1,8,6] to [1,8,4,3], passing [1,1,7,7] at
                                // 56.25%.
                                case 16:
                                    i = 16;
                                    while (!(composition[1] == 8 && composition[2] == 4 && composition[3] == 3))
                                    {
                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            ChackAddRow();
                                        }
                                        else
                                        {
                                            composition[1]++;       //composition[1] = PTS
                                            composition[2] = 1;
                                            composition[3] = 1;
                                            while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                            }
                                            ChackAddRow();
                                        }
                                    }
                                    break;

                                // Count 17 runs from [1,1,8,7], which cannot shift, to [1,8,4,4].
                                case 17:
                                    i = 17;
                                    while (!(composition[1] == 8 && composition[2] == 4 && composition[3] == 4))
                                    {
                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            ChackAddRow();
                                        }
                                        else
                                        {
                                            composition[1]++;       //composition[1] = PTS
                                            composition[2] = 1;
                                            composition[3] = 1;
                                            while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                            }
                                            ChackAddRow();
                                        }
                                    }
                                    break;

                                // Count 18 runs from [1,1,8,8], which cannot shift, to [1,8,5,4].
                                case 18:
                                    i = 18;
                                    while (!(composition[1] == 8 && composition[2] == 5 && composition[3] == 4))
                                    {
                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            ChackAddRow();
                                        }
                                        else
                                        {
                                            composition[1]++;       //composition[1] = PTS
                                            composition[2] = 1;
                                            composition[3] = 1;
                                            while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                            }
                                            ChackAddRow();
                                        }
                                    }
                                    break;

                                // Count 19 runs from [1,2,8,8] to [1,8,5,5].
                                case 19:
                                    i = 19;
                                    while (!(composition[1] == 8 && composition[2] == 5 && composition[3] == 5))
                                    {
                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            ChackAddRow();
                                        }
                                        else
                                        {
                                            composition[1]++;       //composition[1] = PTS
                                            composition[2] = 1;
                                            composition[3] = 1;
                                            while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                            }
                                            ChackAddRow();
                                        }
                                    }
                                    break;

                                // Count 20 runs from [1,3,8,8] to [1,8,6,5].
                                case 20:
                                    i = 20;
                                    while (!(composition[1] == 8 && composition[2] == 6 && composition[3] == 5))
                                    {
                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            ChackAddRow();
                                        }
                                        else
                                        {
                                            composition[1]++;       //composition[1] = PTS
                                            composition[2] = 1;
                                            composition[3] = 1;
                                            while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                            }
                                            ChackAddRow();
                                        }
                                    }
                                    break;

                                // Count 21 runs from [1,4,8,8] to [1,8,6,6].
                                case 21:
                                    i = 21;
                                    while (!(composition[1] == 8 && composition[2] == 6 && composition[3] == 6))
                                    {
                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            ChackAddRow();
                                        }
                                        else
                                        {
                                            composition[1]++;       //composition[1] = PTS
                                            composition[2] = 1;
                                            composition[3] = 1;
                                            while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                            }
                                            ChackAddRow();
                                        }
                                    }
                                    break;

                                // Count 22 runs from [1,5,8,8] to [1,8,7,6].
                                case 22:
                                    i = 22;
                                    while (!(composition[1] == 8 && composition[2] == 7 && composition[3] == 6))
                                    {
                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            ChackAddRow();
                                        }
                                        else
                                        {
                                            composition[1]++;       //composition[1] = PTS
                                            composition[2] = 1;
                                            composition[3] = 1;
                                            while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                            }
                                            ChackAddRow();
                                        }
                                    }
                                    break;

                                // Count 23 runs from [1,6,8,8] to [1,8,7,7].
                                case 23:
                                    i = 23;
                                    while (!(composition[1] == 8 && composition[2] == 7 && composition[3] == 7))
                                    {
                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            ChackAddRow();
                                        }
                                        else
                                        {
                                            composition[1]++;       //composition[1] = PTS
                                            composition[2] = 1;
                                            composition[3] = 1;
                                            while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                            }
                                            ChackAddRow();
                                        }
                                    }
                                    break;

                                // Count 24 goes from [1,7,8,8] through a single rebuild to the
                                // stop [1,8,8,7].
                                case 24:
                                    i = 24;
                                    while (!(composition[1] == 8 && composition[2] == 8 && composition[3] == 7))
                                    {
                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            ChackAddRow();
                                        }
                                        else
                                        {
                                            composition[1]++;       //composition[1] = PTS
                                            composition[2] = 1;
                                            composition[3] = 1;
                                            while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                            }
                                            ChackAddRow();
                                        }
                                    }
                                    break;

                                // For count 25, [1,8,8,8] is already the stop, so nothing is added
                                // beyond the default rows.
                                case 25:
                                    i = 25;
                                    while (!(composition[1] == 8 && composition[2] == 8 && composition[3] == 8))
                                    {
                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            ChackAddRow();
                                        }
                                        else
                                        {
                                            composition[1]++;       //composition[1] = PTS
                                            composition[2] = 1;
                                            composition[3] = 1;
                                            while (i > (composition[0] + composition[1] + composition[2] + composition[3]))
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                            }
                                            ChackAddRow();
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    dataBitTimeCount++;
                }
                // A warning naming the side of the target appears only when the tolerance pass
                // listed something.
                if (DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Items.Count > 0)
                {
                    // The last hit lies below the target, so the minus-side warning is shown; a
                    // last hit above the target shows the plus-side warning. With 333000 bps and a
                    // last hit of 333333.33, the plus side applies.
                    if (matchedClock < baudRate)
                    {
                        MessageBox.Show(LocalizeLibrary.GetLocalizeValue("BaudRateSettingErrorMargiｎMinusErrorText"), LocalizeLibrary.GetLocalizeValue("BaudRateSettingErrorMarginError"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (matchedClock > baudRate)
                    {
                        MessageBox.Show(LocalizeLibrary.GetLocalizeValue("BaudRateSettingErrorMarginPlusErrorText"), LocalizeLibrary.GetLocalizeValue("BaudRateSettingErrorMarginError"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            // Still empty after both passes: no pair of count 8 to 25 and priscara 1 to 255 comes
            // within 0.5 percent of the rate.
            if (DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Items.Count == 0)
            {
                MessageBox.Show(LocalizeLibrary.GetLocalizeValue("InputBaudRateSettingError"), LocalizeLibrary.GetLocalizeValue("BaudRateInputError"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        //値渡し用関数
        private void DataBitTime_Load(object sender, System.EventArgs e)    
        {
            // Owner must be a CanSettingForm. Its BaudRateString is treated as bps: a value of
            // '500000' becomes 500 in the kbps box. Single.Parse throws if the string is not a
            // number.
            baudRate = System.Single.Parse(((CanSettingForm)Owner).BaudRateString);
            DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Items.Clear();
            // A zero rate leaves the box blank and the list empty, so nothing can be selected
            // until the user detects.
            if (baudRate != 0.0f)
            {
                baudRate /= 1000;
                // Assigning Text raises TextChanged, which keeps one decimal; for example, 125.25
                // is shown as '125.2'.
                BAUD_RATE_INPUT_TEXT_BOX.Text = baudRate.ToString();
                // Detection reads the box again and multiplies by 1000, which puts baudRate back
                // in bps.
                Detection();
            }

        }

        /// <summary>
        /// Filters typed characters so the box holds digits and at most one '.'. Once a dot is
        /// present, only digits and backspace pass; before that, a dot is allowed too. Setting
        /// Handled to true discards the key.
        /// </summary>
        private void BAUD_RATE_INPUT_TEXT_BOX_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.BAUD_RATE_INPUT_TEXT_BOX.Text.Contains("."))
            {
                if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
                return;
            }
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs after every change to the text, whether it was typed, pasted or set in code, and
        /// normalizes it as described below.
        /// </summary>
        private void BAUD_RATE_INPUT_TEXT_BOX_TextChanged(object sender, EventArgs e)
        {
            // A leading '.' is removed, so '.5' becomes '5'. Assigning Text here raises this
            // handler again with the shortened text.
            if (this.BAUD_RATE_INPUT_TEXT_BOX.Text != string.Empty && (this.BAUD_RATE_INPUT_TEXT_BOX.Text)[0] == '.')
            {
                this.BAUD_RATE_INPUT_TEXT_BOX.Text = this.BAUD_RATE_INPUT_TEXT_BOX.Text.Remove(0, 1);
            }
            // Splits at every dot. Only the part before the first dot and one digit after it are
            // kept: '125.75' becomes '125.7', and '1.23.4' becomes '1.2'.
            string[] array = this.BAUD_RATE_INPUT_TEXT_BOX.Text.Split(new char[]
            {
                '.'
            });
            if (array.Length > 1)
            {
                if (array[1].Length > 0)
                {
                    this.BAUD_RATE_INPUT_TEXT_BOX.Text = array[0] + '.' + array[1].Substring(0, 1);
                }
                else
                {
                    // A trailing dot is kept so the user can keep typing, for example '12.'.
                    this.BAUD_RATE_INPUT_TEXT_BOX.Text = array[0] + '.';
                }
                // Puts the caret back at the end after Text has been replaced.
                this.BAUD_RATE_INPUT_TEXT_BOX.Select(this.BAUD_RATE_INPUT_TEXT_BOX.Text.Length, this.BAUD_RATE_INPUT_TEXT_BOX.Text.Length);
            }
        }

        //OK_BUTTONを押された時に実行する内容
        private void OK_BUTTON_Click(object sender, EventArgs e)
        {
            // A row must be selected; without one, a warning is shown and the dialog stays open.
            if (DATA_BIT_TIME_COMPOSITION_LIST_VIEW.SelectedItems.Count != 0)
            {
                baud_rate_struct = new BaudrateStruct();
                // Sub-items are parsed by position, in the order the rows were built: 0 is the
                // count and 1 to 4 are SS, PTS, PBS1 and PBS2.
                baud_rate_struct.DataBitTime = Int16.Parse(DATA_BIT_TIME_COMPOSITION_LIST_VIEW.SelectedItems[0].SubItems[0].Text);
                baud_rate_struct.DataBitTimeCompostion = new Int16[4];
                baud_rate_struct.DataBitTimeCompostion[0] = Int16.Parse(DATA_BIT_TIME_COMPOSITION_LIST_VIEW.SelectedItems[0].SubItems[1].Text);
                baud_rate_struct.DataBitTimeCompostion[1] = Int16.Parse(DATA_BIT_TIME_COMPOSITION_LIST_VIEW.SelectedItems[0].SubItems[2].Text);
                baud_rate_struct.DataBitTimeCompostion[2] = Int16.Parse(DATA_BIT_TIME_COMPOSITION_LIST_VIEW.SelectedItems[0].SubItems[3].Text);
                baud_rate_struct.DataBitTimeCompostion[3] = Int16.Parse(DATA_BIT_TIME_COMPOSITION_LIST_VIEW.SelectedItems[0].SubItems[4].Text);
                // Drops the trailing '%' from a value such as '62.5%' before Double.Parse. Both
                // the formatting and the parsing use the current culture.
                string temp = DATA_BIT_TIME_COMPOSITION_LIST_VIEW.SelectedItems[0].SubItems[5].Text.Substring(0, DATA_BIT_TIME_COMPOSITION_LIST_VIEW.SelectedItems[0].SubItems[5].Text.Length - 1);
                baud_rate_struct.SamplePoint = Double.Parse(temp);
                // SJW fits in a Byte because the rows only ever carry values 1 to 4.
                baud_rate_struct.SynchronizJampWidth = Byte.Parse(DATA_BIT_TIME_COMPOSITION_LIST_VIEW.SelectedItems[0].SubItems[6].Text);
                // Sent one below the divisor shown: a row with priscara 6 becomes 5.
                baud_rate_struct.Priscara = (Int16)(Int16.Parse(DATA_BIT_TIME_COMPOSITION_LIST_VIEW.SelectedItems[0].SubItems[7].Text) - 1);
                // baudRate here is the bps value from the last Detection pass, not a fresh reading
                // of the text box.
                DataBitTimeNotification(baud_rate_struct, baudRate);
                // The event handlers run synchronously inside the call above, so the form closes
                // only after they return.
                Close();
                return;
            }
            MessageBox.Show(LocalizeLibrary.GetLocalizeValue("NotSelectedItemErrorText"), LocalizeLibrary.GetLocalizeValue("NotSelectedItemError"),
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        //CANCEL_BUTTONを押つと時表示内容をリセットしフォームを閉じる
        private void CANCEL_BUTTON_Click(object sender, EventArgs e)
        {
            // Clears the box and the list, then closes without raising DataBitTimeEvent, so the
            // owner receives no timing.
            BAUD_RATE_INPUT_TEXT_BOX.Text = string.Empty;
            DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Items.Clear();
            Close();
        }

        //DETECTION_BUTTONを押した時の動作関数
        private void DETECTION_BUTTON_Click(object sender, EventArgs e)
        {
            float flNum = 0;
            // The list is cleared first, so a rejected input also leaves it empty.
            DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Items.Clear();
            // TryParse guards the Parse calls that follow. Text it rejects leads to a warning only
            // when the box is empty; otherwise the list is simply left empty.
            if (Single.TryParse(BAUD_RATE_INPUT_TEXT_BOX.Text, out flNum))
            {
                flNum = System.Single.Parse(BAUD_RATE_INPUT_TEXT_BOX.Text);
                flNum *= 1000;
                // Accepts 5 to 1000 kbps: '4.9' (4900 bps) is refused, while '5' and '1000' pass.
                if (flNum < 5000 || flNum > 1000000)    //欄で入力した数値のup & down制限
                {
                    MessageBox.Show(LocalizeLibrary.GetLocalizeValue("DetailedSettingInputErrorText"), LocalizeLibrary.GetLocalizeValue("DetailedSettingInputError"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                baudRate = System.Single.Parse(BAUD_RATE_INPUT_TEXT_BOX.Text);
                Detection();
                return;
            }
            if (BAUD_RATE_INPUT_TEXT_BOX.Text == string.Empty)
            {
                MessageBox.Show(LocalizeLibrary.GetLocalizeValue("DetailedSettingInputErrorText"), LocalizeLibrary.GetLocalizeValue("DetailedSettingInputError"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Raised by DataBitTimeNotification with the chosen timing and the rate in bps.
        /// </summary>
        public event DataBitTimeCall DataBitTimeEvent;

        /// <summary>
        /// Wraps both values in DataBitTimeEventArgs and raises DataBitTimeEvent synchronously,
        /// with this form as sender. A handler must be attached before OK is pressed.
        /// </summary>
        public void DataBitTimeNotification(BaudrateStruct baud_rate_struct, float baudRate)
        {
            var e = new DataBitTimeEventArgs(baud_rate_struct, baudRate);
            this.DataBitTimeEvent(this, e);
        }
        /// <summary>
        /// Read-only view of baudRate, which holds bps once a Detection pass has stored it.
        /// </summary>
        public float BaudRate
        {
            get
            {
                return this.baudRate;
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: positions, sizes and default texts. The constructor replaces the form
        /// title and the labels' and detection button's texts with localized strings, while OK and
        /// Cancel keep their texts from here.
        /// </summary>
        private void InitializeComponent()
        {
            this.BAUD_RATE_INPUT_TEXT_BOX = new System.Windows.Forms.TextBox();
            this.BAUD_RATE_LABEL = new System.Windows.Forms.Label();
            this.KBPS_LABEL = new System.Windows.Forms.Label();
            this.DETECTION_BUTTON = new System.Windows.Forms.Button();
            this.OK_BUTTON = new System.Windows.Forms.Button();
            this.CANCEL_BUTTON = new System.Windows.Forms.Button();
            this.DATA_BIT_TIME_COMPOSITION_LIST_VIEW = new System.Windows.Forms.ListView();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BAUD_RATE_INPUT_TEXT_BOX
            // 
            this.BAUD_RATE_INPUT_TEXT_BOX.Location = new System.Drawing.Point(240, 15);
            this.BAUD_RATE_INPUT_TEXT_BOX.Name = "BAUD_RATE_INPUT_TEXT_BOX";
            this.BAUD_RATE_INPUT_TEXT_BOX.Size = new System.Drawing.Size(93, 19);
            this.BAUD_RATE_INPUT_TEXT_BOX.TabIndex = 0;
            // 
            // BAUD_RATE_LABEL
            // 
            this.BAUD_RATE_LABEL.AutoSize = true;
            this.BAUD_RATE_LABEL.Location = new System.Drawing.Point(177, 18);
            this.BAUD_RATE_LABEL.Name = "BAUD_RATE_LABEL";
            this.BAUD_RATE_LABEL.Size = new System.Drawing.Size(57, 12);
            this.BAUD_RATE_LABEL.TabIndex = 2;
            this.BAUD_RATE_LABEL.Text = "BaudRate:";
            // 
            // KBPS_LABEL
            // 
            this.KBPS_LABEL.AutoSize = true;
            this.KBPS_LABEL.Location = new System.Drawing.Point(339, 18);
            this.KBPS_LABEL.Name = "KBPS_LABEL";
            this.KBPS_LABEL.Size = new System.Drawing.Size(23, 12);
            this.KBPS_LABEL.TabIndex = 3;
            this.KBPS_LABEL.Text = "bps";
            // 
            // DETECTION_BUTTON
            // 
            this.DETECTION_BUTTON.Location = new System.Drawing.Point(377, 13);
            this.DETECTION_BUTTON.Name = "DETECTION_BUTTON";
            this.DETECTION_BUTTON.Size = new System.Drawing.Size(65, 22);
            this.DETECTION_BUTTON.TabIndex = 4;
            this.DETECTION_BUTTON.Text = "検出";
            this.DETECTION_BUTTON.UseVisualStyleBackColor = true;
            // 
            // OK_BUTTON
            // 
            this.OK_BUTTON.Location = new System.Drawing.Point(306, 312);
            this.OK_BUTTON.Name = "OK_BUTTON";
            this.OK_BUTTON.Size = new System.Drawing.Size(65, 22);
            this.OK_BUTTON.TabIndex = 5;
            this.OK_BUTTON.Text = "OK";
            this.OK_BUTTON.UseVisualStyleBackColor = true;
            // 
            // CANCEL_BUTTON
            // 
            this.CANCEL_BUTTON.Location = new System.Drawing.Point(377, 312);
            this.CANCEL_BUTTON.Name = "CANCEL_BUTTON";
            this.CANCEL_BUTTON.Size = new System.Drawing.Size(65, 22);
            this.CANCEL_BUTTON.TabIndex = 6;
            this.CANCEL_BUTTON.Text = "Cancel";
            this.CANCEL_BUTTON.UseVisualStyleBackColor = true;
            // 
            // DATA_BIT_TIME_COMPOSITION_LIST_VIEW
            // 
            this.DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Location = new System.Drawing.Point(12, 41);
            this.DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Name = "DATA_BIT_TIME_COMPOSITION_LIST_VIEW";
            this.DATA_BIT_TIME_COMPOSITION_LIST_VIEW.Size = new System.Drawing.Size(430, 250);
            this.DATA_BIT_TIME_COMPOSITION_LIST_VIEW.TabIndex = 7;
            this.DATA_BIT_TIME_COMPOSITION_LIST_VIEW.UseCompatibleStateImageBehavior = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 297);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "label1";
            // 
            // DataBitTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 340);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DATA_BIT_TIME_COMPOSITION_LIST_VIEW);
            this.Controls.Add(this.CANCEL_BUTTON);
            this.Controls.Add(this.OK_BUTTON);
            this.Controls.Add(this.DETECTION_BUTTON);
            this.Controls.Add(this.KBPS_LABEL);
            this.Controls.Add(this.BAUD_RATE_LABEL);
            this.Controls.Add(this.BAUD_RATE_INPUT_TEXT_BOX);
            this.Name = "DataBitTime";
            this.Text = "DataBitTime";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
