using System;
using System.Windows.Forms;
using SA_CAN;
using C1.Win.C1Chart;
using GarriNix.StickAnalyzerForCan.Event;
using System.Collections;
using System.Collections.Generic;

using GarriNix.StickAnalyzerForCan.Device;

namespace GarriNix.StickAnalyzerForCan.Mdi
{
    /// <summary>
    /// Graph Window Form
    /// </summary>
    public class GraphWindow : Form
    {
        #region Private Field

        /// <summary>
        /// Y Axis Max Value.
        /// </summary>
        private const int AXIS_Y_MEMORY = 100;

        /// <summary>
        /// One Minutes Time.
        /// </summary>
        private const int ONE_MINUTES_TIME = 60;
        private const int SPACE_COUNT = 6;
        private const long CAL_HOUR = 3600000000;
        private const long CAL_MINITES = 1000000 * 60;
        private const long CAL_SECOND = 1000000;

        /// <summary>
        /// BusLoad Collect List
        /// </summary>
        private ArrayList busSharaStructArray;
        /// <summary>
        /// BusLoad Array.
        /// </summary>
        private BUS_LOAD_STRUCT[] busLoadArray = new BUS_LOAD_STRUCT[1];
        /// <summary>
        /// BusLoad DataSeries.
        /// </summary>
        private C1.Win.C1Chart.ChartDataSeries busLoadSeries;
        /// <summary>
        /// Monitor Status
        /// </summary>
        public static MonitorStatus monitorStatus;
        private List<string> axisXList;
        private List<float> outDataList;
        private string extension = string.Empty;

        private int secondCounter;
        private int minutesCounter;
        private int hourCounter;
        private int minSecondCounter;
        private int minMinutesCounter;
        private int minHourCounter;

        private System.ComponentModel.IContainer components = null;
        private C1.Win.C1Chart.C1Chart c1Chart1;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public GraphWindow()
        {

            InitializeComponent();

            this.busSharaStructArray = new ArrayList();

            this.c1Chart1.Dock = DockStyle.Fill;

            // Clear Series.
            this.c1Chart1.ChartGroups.Group0.ChartData.SeriesList.RemoveAll();
            this.c1Chart1.ChartArea.AxisY.Text = LocalizeLibrary.GetLocalizeValue("BusLoad");
            this.c1Chart1.ChartArea.AxisX.Text = string.Empty;

            this.axisXList = new List<string>();

            // New Series.
            this.busLoadSeries = this.c1Chart1.ChartGroups.Group0.ChartData.SeriesList.AddNewSeries();
            this.busLoadSeries.SymbolStyle.Shape = SymbolShapeEnum.None;
            this.busLoadSeries.LineStyle.Color = System.Drawing.Color.Green;
            this.busLoadSeries.LineStyle.Thickness = 2;

            // axis y major grid
            this.c1Chart1.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.None;

            // axis y max value.
            this.c1Chart1.ChartArea.AxisY.Max = AXIS_Y_MEMORY + 5;
            this.c1Chart1.ChartArea.AxisY.Min = 0;

            for ( int i = 0; i < ONE_MINUTES_TIME; i++ )
            {
                if ( i % 15 == 0)
                {
                    this.axisXList.Add(string.Format("0:00:{0:00}", i));                    
                }
                else
                {
                    this.axisXList.Add(string.Empty);
                }
            }

            // space create
            for ( int i = 0; i < SPACE_COUNT; i++ )
            {
                this.axisXList.Add(string.Empty);   
            }

            this.busLoadSeries.X.CopyDataIn( this.axisXList.ToArray() );

            // axis x major grid
            this.c1Chart1.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.None;
            this.c1Chart1.ChartArea.AxisX.TickMinor = TickMarksEnum.None;

            // margin setting
            this.c1Chart1.ChartArea.Margins.Right = 0;

            // Out Data List
            this.outDataList = new List<float>();

            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GraphWindow_FormClosing);
        }

        #endregion

        #region Method

        /// <summary>
        /// BusLoad Collect List Initialize.
        /// </summary>
        public void InitArray()
        {
            this.busSharaStructArray.Clear();
        }
 
        /// <summary>
        /// Graph Drawing
        /// </summary>
        private void GraphDrawing()
        {
            try
            {
                if ( !this.IsDisposed )
                {
                    this.c1Chart1.Refresh();                
                }
            }
            catch ( Exception ex )
            {
                MessageBox.Show("Msg:\n" + ex.Message + "\nSource:\n" + ex.Source + "\nStack:\n" + ex.StackTrace, "Graph Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Drawing Menthod.
        /// </summary>
        /// <param name="bus_load_struct"></param>
        public void Drawing( BUS_LOAD_STRUCT bus_load_struct )
        {
            int secondCounter = 0;
            int minutesCounter = 0;
            int hourCounter = 0;

            // Store Bus Load Structure.
            this.busSharaStructArray.Add(bus_load_struct);
            this.outDataList.Add(bus_load_struct.busLoad);

            // count up.
            this.secondCounter++;
            if (this.secondCounter >= ONE_MINUTES_TIME)
            {
                this.secondCounter = 0;
                this.minutesCounter++;
                if (this.minutesCounter >= ONE_MINUTES_TIME)
                {
                    this.minutesCounter = 0;
                    this.hourCounter++;
                }
            }

            // Out Debug Datas
            if (this.outDataList.Count > ONE_MINUTES_TIME)
            {
                this.outDataList.RemoveAt(0);

                this.minSecondCounter++;
                if (this.minSecondCounter >= ONE_MINUTES_TIME)
                {
                    this.minSecondCounter = 0;
                    this.minMinutesCounter++;
                    if (this.minMinutesCounter >= ONE_MINUTES_TIME)
                    {
                        this.minMinutesCounter = 0;
                        this.minHourCounter++;
                    }
                }

                secondCounter = this.minSecondCounter;
                minutesCounter = this.minMinutesCounter;
                hourCounter = this.minHourCounter;

                this.axisXList.Clear();
                for (int i = 0; i < ONE_MINUTES_TIME; i++)
                {
                    if (secondCounter % 15 == 0)
                    {
                        this.axisXList.Add(String.Format("{0}:{1:00}:{2:00}", hourCounter, minutesCounter, secondCounter));
                    }
                    else
                    {
                        this.axisXList.Add(string.Empty);
                    }
                    
                    secondCounter++;
                    if (secondCounter >= ONE_MINUTES_TIME)
                    {
                        secondCounter = 0;
                        minutesCounter++;
                        if (minutesCounter >= ONE_MINUTES_TIME)
                        {
                            minutesCounter = 0;
                            hourCounter++;
                        }
                    }

                }

                for (int i = 0; i < SPACE_COUNT; i++)
                {
                    this.axisXList.Add(string.Empty);
                }
            }

            // chart start drawing.
            this.c1Chart1.BeginUpdate();

            this.busLoadSeries.X.CopyDataIn(this.axisXList.ToArray());
            this.busLoadSeries.Y.CopyDataIn(this.outDataList.ToArray());

            // chart end drawing.
            this.c1Chart1.EndUpdate();
        }

        /// <summary>
        /// GraphWindow Initialize
        /// </summary>
        public void GraphWindowInitialize()
        {
            this.secondCounter = 0;
            this.minutesCounter = 0;
            this.hourCounter = 0;
            this.minSecondCounter = 0;
            this.minMinutesCounter = 0;
            this.minHourCounter = 0;

            this.outDataList.Clear();

#if true
            this.busLoadSeries.Y.Clear();
#endif

            this.GraphDrawing();
        }


        /// <summary>
        /// Time Table Creater
        /// </summary>
        /// <param name="type">true : Maintenance  false : New</param>
        public void TimeTableCreate(bool type)
        {

            BUS_LOAD_STRUCT createBusLoadStructTemp = new BUS_LOAD_STRUCT();
            this.busLoadArray = new BUS_LOAD_STRUCT[1];
            this.busLoadArray[0].busLoad = 0f;
            this.busLoadArray[0].timeElement = 0;

            if (0 != this.busSharaStructArray.Count)
            {
                switch (type)
                {
                    // New
                    // Time Table Create.
                    case false:
                        createBusLoadStructTemp = (BUS_LOAD_STRUCT)this.busSharaStructArray[this.busSharaStructArray.Count - 1];
                        this.busLoadArray = new BUS_LOAD_STRUCT[createBusLoadStructTemp.timeElement + 1];

                        int listPoint = 0;

                        if (0 != this.busLoadArray.Length)
                        {
                            for (int i = 0; this.busLoadArray.Length > i; i++)
                            {
                                createBusLoadStructTemp = (BUS_LOAD_STRUCT)this.busSharaStructArray[listPoint];

                                try
                                {
                                    if (createBusLoadStructTemp.timeElement == i)
                                    {
                                        this.busLoadArray[i] = createBusLoadStructTemp;
                                        listPoint++;
                                    }
                                    else
                                    {
                                        this.busLoadArray[i].timeElement = i;
                                        this.busLoadArray[i].busLoad = 0f;
                                    }
                                }
                                catch
                                {
                                    this.busLoadArray[i].timeElement = i;
                                    this.busLoadArray[i].busLoad = 0f;
                                }
                            }
                        }
                        else
                        {
                            this.busLoadArray = new BUS_LOAD_STRUCT[1];
                            this.busLoadArray[0].busLoad = 0f;
                            this.busLoadArray[0].timeElement = 0;
                        }
                        
                        this.busSharaStructArray.Clear();

                        break;

                    case true:

                        this.busLoadArray = new BUS_LOAD_STRUCT[this.busSharaStructArray.Count];

                        // Bus Load Array Create.
                        for ( int i = 0; i < this.busSharaStructArray.Count; i++ )
                        {
                            this.busLoadArray[i] = (BUS_LOAD_STRUCT)this.busSharaStructArray[i];
                        }

                        // Clear.
                        this.busSharaStructArray.Clear();

                        break;
                }
            }
        }


        /// <summary>
        /// Graph Arrangement Time Stamp
        /// </summary>
        /// <param name="timeStamp">Time Stamp</param>
        public void LoadTimeStampGraph(long timeStamp)
        {
            try
            {
                long hh = 0;
                long mm = 0;
                long ss = 0;

                if (this.IsDisposed)
                {
                    return;
                }

                long temp = timeStamp;
                hh = temp / CAL_HOUR;
                temp -= (CAL_HOUR * hh);

                mm = temp / CAL_MINITES;
                temp -= (CAL_MINITES * mm);

                ss = (temp / CAL_SECOND);
                temp = ss + (mm * 60) + (hh * 3600);

                this.axisXList.Clear();

                for (int i = 0; i < ONE_MINUTES_TIME; i++)
                {
                    if (ss % 15 == 0)
                    {
                        this.axisXList.Add(String.Format("{0}:{1:00}:{2:00}", hh, mm, ss));
                    }
                    else
                    {
                        this.axisXList.Add(string.Empty);
                    }

                    ss++;
                    if (ss >= 60)
                    {
                        ss = 0;
                        mm++;
                        if (mm >= 60)
                        {
                            mm = 0;
                            hh++;
                        }
                    }
                }

                for (int i = 0; i < SPACE_COUNT; i++)
                {
                    this.axisXList.Add(string.Empty);
                }

                this.c1Chart1.BeginUpdate();

                this.busLoadSeries.X.CopyDataIn(this.axisXList.ToArray());
                this.busLoadSeries.Y.Clear();
                for (int i = 0; i < ONE_MINUTES_TIME; i++, temp++)
                {
                    if (temp < this.busLoadArray.Length)
                    {
                        try
                        {
                            this.busLoadSeries.Y.Add(this.busLoadArray[temp].busLoad);
                        }
                        catch
                        {
                            this.busLoadSeries.Y.Add(this.c1Chart1.ChartGroups.Group0.ChartData.Hole);
                        }
                        
                    }
                    else
                    {
                        this.busLoadSeries.Y.Add(this.c1Chart1.ChartGroups.Group0.ChartData.Hole);
                    }
                }

                this.c1Chart1.EndUpdate();
            }
            catch
            {
            }
        }


        private void GraphWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ウィンドウを閉じられた時にグラフウィンドウだけ閉じないようにする
            switch (e.CloseReason)
            {
                case CloseReason.UserClosing:
                    e.Cancel = true;  // キャンセル
                    this.Visible = false;  // 非表示にするだけ
                    break;
            }
        }

        #endregion

        public string Extension
        {
            set
            {
                this.extension = value;

                switch (this.extension)
                {
                    case ".txt":

                        break;

                        case ".csv":


                        break;
                }
            }

        }

        #region Accessor

        /// <summary>
        /// Accessor for Bus Load Array.
        /// </summary>
        public BUS_LOAD_STRUCT[] BusLoadArray
        {
            get { return this.busLoadArray; }
            set { this.busLoadArray = value; }
        }

        /// <summary>
        /// Accessor for Bus Load Collect List.
        /// </summary>
        public ArrayList BusSharaStructArray
        {
            set { this.busSharaStructArray = value; }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Release resources.
        /// </summary>
        /// <param name="disposing">true : release managed resources</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphWindow));
            this.c1Chart1 = new C1.Win.C1Chart.C1Chart();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // c1Chart1
            // 
            this.c1Chart1.AccessibleDescription = null;
            this.c1Chart1.AccessibleName = null;
            resources.ApplyResources(this.c1Chart1, "c1Chart1");
            this.c1Chart1.BackgroundImage = null;
            this.c1Chart1.Font = null;
            this.c1Chart1.Name = "c1Chart1";
            this.c1Chart1.PropBag = resources.GetString("c1Chart1.PropBag");
            // 
            // GraphWindow
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.c1Chart1);
            this.Font = null;
            this.Name = "GraphWindow";
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
