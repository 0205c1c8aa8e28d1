/*
 * Drives one axis of a motion controller through the static UC100 API from a WinForms window. On
 * load, Init lists the controllers in the combo box, and picking one opens it through
 * SelectDevice, which sets myUC and StatEnable. The button handlers then configure axis 0, home
 * it, queue absolute or relative moves, stop, or override limits, and log the returned codes to
 * tbStat through ResultStr. A timer calls ShowStatus, which polls the controller, recolors an
 * indicator only when its flag changes and, when homing ends, writes the home offset through
 * SetCoordinate. Device numbers passed to UC100 are one-based, while combo box indexes are
 * zero-based.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MoveUC100
{
    public partial class Form1 : Form
    {
        #region private data

        /// <summary>
        /// One-based number of the opened controller, or -1 while none is open; the checks of myUC
        /// &gt; 0 decide whether positions are read and whether the controller is closed.
        /// </summary>
        private int myUC = -1;
        /// <summary>
        /// Set only after Open returns 0; while false, ShowStatus uses EmptyStat instead of polling
        /// the controller.
        /// </summary>
        private bool StatEnable = false;
        UC100.Stat EmptyStat = new UC100.Stat();
        /// <summary>
        /// Holds the flags last painted, so ShowStatus repaints an indicator only when its flag
        /// differs from this copy.
        /// </summary>
        UC100.Stat LastStat = new UC100.Stat();
        /// <summary>
        /// Post-incremented for each absolute move, so the first move is tagged 0, the next 1, and
        /// so on.
        /// </summary>
        private int MoveID = 0;
        /// <summary>
        /// Axis whose homing was started, or -1; read when the Home flag drops to pick which
        /// coordinate gets overwritten.
        /// </summary>
        private int HomingAxis = -1;

        /// <summary>
        /// Copied from cbHomePos when homing starts; ShowStatus reads this stored value when homing
        /// ends.
        /// </summary>
        private bool WriteHomeOffset = true;
        private double HomeOffset = 0;
        private double MoveX = 10;
        private double MoveXRelative = 10;
        private bool MoveXRelativeRev = false;
        /// <summary>
        /// Last UC100 return code, shared by all methods and logged through ResultStr.
        /// </summary>
        int result;

        #endregion

        #region Methods

        public Form1()
        {
            InitializeComponent();
        }

        #endregion

        #region Form events

        private void Form1_Load(object sender, EventArgs e)
        {
            Init();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes only when a controller was opened; SelectDevice resets myUC to -1 on any
            // failure.
            if (myUC > 0)
                UC100.Close();
        }
        #endregion

        #region Controls events

        private void cmbDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectDevice(cmbDevices.SelectedIndex);
            // Locks the list after a successful open so the selection cannot switch controllers;
            // after a failure it stays enabled for another try.
            if (myUC > 0)
                cmbDevices.Enabled = false;
        }

        private void btnSetXAxis_Click(object sender, EventArgs e)
        {
            SetXAxis();
        }

        private void btnHomeXAxis_Click(object sender, EventArgs e)
        {
            HomeXAxis();
        }

        private void btnMoveXAxis_Click(object sender, EventArgs e)
        {
            MoveXAxis();
        }

        private void btnMoveXAxisRelative_Click(object sender, EventArgs e)
        {
            MoveXAxisRelative();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            Stop();
        }        
        private void btnLimitOverride_Click(object sender, EventArgs e)
        {
            OverrideLimits();
        }

        private void tmrStat_Tick(object sender, EventArgs e)
        {
            // The designer sets no Interval, so the WinForms Timer default of 100 ms applies.
            ShowStatus();
        }
        #endregion

        #region Methods

        private void Init()
        {
            InfoLn("Init");
            StatEnable = false;
            // The timer starts before any device is open, so ShowStatus first shows the empty
            // status and "---".
            tmrStat.Start();
            cmbDevices.Items.Clear();
            tbHomePos.Text = HomeOffset.ToString();
            cbHomePos.Checked = WriteHomeOffset;
            tbMoveX.Text = MoveX.ToString();
            tbMoveXRelative.Text = MoveXRelative.ToString();
            cbMoveXRelativeRev.Checked = MoveXRelativeRev;

            int deviceCnt = 0;
            // ListDevices reports the count through deviceCnt; devices are then addressed as 1 to
            // deviceCnt, hence the loop bounds.
            result = UC100.ListDevices(ref deviceCnt);
            InfoLn("  ListDevices (" + ResultStr(result) + "): " + deviceCnt.ToString() + " device(s) found");
            if (deviceCnt > 0)
            {
                int UC_type = 0, UC_serial = 0;
                for (int i = 1; i <= deviceCnt; i++)
                {
                    result = UC100.DeviceInfo(i, ref UC_type, ref UC_serial);
                    UC100.DeviceType tp = (UC100.DeviceType)UC_type;
                    InfoLn("  DeviceInfo (" + ResultStr(result) +  "): serial " + UC_serial.ToString("X6") + ", device " + tp.ToString());
                    // Entries are added in device order, so combo index i maps to device i + 1,
                    // which SelectDevice relies on.
                    cmbDevices.Items.Add(tp.ToString()+" ("+UC_serial.ToString("X6")+")");
                }
                if (deviceCnt == 1)
                {
                    InfoLn("  1 controller found -> auto select");
                    // Setting SelectedIndex raises SelectedIndexChanged, so a lone controller is
                    // opened at once through SelectDevice.
                    cmbDevices.SelectedIndex = 0;
                }
            }            
        }

        private void SelectDevice(int index)
        {
            InfoLn("Select device");
            StatEnable = false;
            // Index -1 (no selection) leaves myUC as it was; otherwise the zero-based index
            // becomes the device number, e.g. index 1 opens device 2.
            if (index >= 0) myUC = index + 1;
            if (myUC > 0)
            {
                int UC_type = 0, UC_serial = 0;
                result = UC100.DeviceInfo(myUC, ref UC_type, ref UC_serial);
                // A nonzero DeviceInfo result skips Open and marks no device as open.
                if (result == 0)
                {
                    UC100.DeviceType dt = (UC100.DeviceType)UC_type;
                    InfoLn("  DeviceInfo (" + ResultStr(result) + "): serial " + UC_serial.ToString("X6") + ", device " + dt.ToString());
                    result = UC100.Open(myUC);
                    InfoLn("  Open (" + ResultStr(result) + ")");
                    if (result == 0)
                        StatEnable = true;
                    else
                        myUC = -1;
                }
                else
                {
                    InfoLn("  DeviceInfo (" + ResultStr(result)+ ")");
                    myUC = -1;
                }
            }
        }

        private void SetXAxis()
        {
            InfoLn("SetXAxis");
            // All axis values are fixed in code; the form has no inputs for them, and they take
            // effect only when this button is pressed.
            UC100.AxisSetting xaxis = new UC100.AxisSetting();
            // *** X *** Axis ***
            xaxis.Axis = 0;     // Axis X
            xaxis.Enable = true;
            xaxis.StepPin = 2;
            xaxis.DirPin = 3;
            xaxis.StepNeg = false;
            xaxis.DirNeg = true;
            xaxis.MaxAccel = 150;    // mm/s^2
            xaxis.MaxVel = 800;        // mm/s
            xaxis.StepPer = 320;      // steps/mm correspond to 2 micro-steps
            // Home, limits
            xaxis.HomePin = 13;
            xaxis.HomeNeg = true;
            xaxis.LimitPPin = 0;
            xaxis.LimitPNeg = false;
            // Same pin and polarity as HomePin, so one switch serves as both home and negative
            // limit, matching homePosSwitch in HomeXAxis.
            xaxis.LimitNPin = 13;
            xaxis.LimitNNeg = true;
            xaxis.SoftLimitP = 0.0;
            xaxis.SoftLimitN = 0.0;
            xaxis.SlaveAxis = 0;
            xaxis.BacklashOn = false;    // use backlash compensation movements
            xaxis.BacklashDist = 0.0; // distance for backlash compensation movement
            // With MaxAccel 150 this gives 150 × 1.2 = 180.
            xaxis.CompAccel = xaxis.MaxAccel * 1.2; //  acceleration for backlash compensation movement
            // Enable pin settings
            xaxis.EnablePin = 0;      // no enable pin, -1 = not used
            xaxis.EnablePinNeg = false;
            xaxis.EnableDelay = 0;    // settling time (ms) from disable axis until next enable is allowed
            // Current High/Low pin settings
            xaxis.CurrentHiLowPin = 0;      // not used
            xaxis.CurrentHiLowPinNeg = false;
            // Others
            xaxis.HomeBackOff = 5;    // manual backoff after homing
            xaxis.RotaryAxis = false;
            xaxis.RotaryRollover = false;

            result = UC100.SetAxisSetting(ref xaxis);
            InfoLn("  SetAxisSetting (" + ResultStr(result) + ")");
        }

        private void HomeXAxis()
        {
            InfoLn("HomeXAxis");
            WriteHomeOffset = cbHomePos.Checked;
            // With the checkbox set, unparsable text cancels homing; TryParse still sets
            // HomeOffset to 0.
            if (WriteHomeOffset)
                if (!double.TryParse(tbHomePos.Text, out HomeOffset)) return;

            double HomeVelocity = 500;     // mm/s
            double BackOffVelocity = 20;   // mm/s
            bool homePosSwitch = false;  // if axis has only 2 end switches, home pos sw and limit neg sw are the same
            // Both velocities are divided by 60 before the call, so 500 becomes about 8.33 and 20
            // about 0.33; the last argument is true because homePosSwitch is false.
            result = UC100.HomeOn(/*X*/0, HomeVelocity / 60.0, BackOffVelocity / 60.0, !homePosSwitch);
            InfoLn("  HomeOn (" + ResultStr(result) + ")");
            // HomingAxis is recorded only on success, so ShowStatus writes the offset only after
            // homing actually started.
            if (result == 0)
                HomingAxis = 0;
        }

        private void MoveXAxis()
        {
            InfoLn("MoveXAxis");
            // On a parse failure nothing is sent, though TryParse leaves MoveX at 0.
            if (!double.TryParse(tbMoveX.Text, out MoveX)) return;
            // Only the X target is given and the other five positions are null; MoveID++ passes
            // the current ID and then increments it.
            result = UC100.AddLinearMoveP(this.MoveX, null, null, null, null, null, 100.0, MoveID++);
            InfoLn("  AddLinearMoveP (" + ResultStr(result) + ")");
        }

        private void MoveXAxisRelative()
        {
            InfoLn("MoveXAxisRelative");
            if (!double.TryParse(tbMoveXRelative.Text, out MoveXRelative)) return;
            // Negative distances are refused; direction comes only from the Reverse checkbox
            // passed as the last argument.
            if (MoveXRelative < 0) return;
            result = UC100.AddLinearMoveRel(/*X*/0, MoveXRelative, /*v%*/1, 100.0, cbMoveXRelativeRev.Checked);
            InfoLn("  AddLinearMoveRel (" + ResultStr(result) + ")");
        }
        
        private void Stop()
        {
            InfoLn("Stop");
            result = UC100.Stop();
            InfoLn("  Stop (" + ResultStr(result) + ")");
        }

        private void OverrideLimits()
        {
            InfoLn("OverrideLimits");
            result = UC100.LimitOverRide();
            InfoLn("  LimitOverRide (" + ResultStr(result) + ")");
        }

        private void ShowStatus()
        {
            UC100.Stat Stat = new UC100.Stat();
            // Without an open controller the fixed EmptyStat is used, so the indicators fall back
            // to their idle colors.
            if (StatEnable)
            {
                UC100.GetStatus(ref Stat);
            }
            else
            {
                Stat = EmptyStat;
            }
            // EStop
            if (Stat.Estop != LastStat.Estop)
            {
                tbEStop.BackColor = Stat.Estop?Color.Red:SystemColors.Control;
                LastStat.Estop = Stat.Estop;
            }
            // Idle
            if (Stat.Idle != LastStat.Idle || Stat.Puffer != LastStat.Puffer)
            {
                // Run is green whenever the controller is not idle or Puffer is nonzero; e.g. Idle
                // true with Puffer 2 still shows green.
                tbStatRun.BackColor = (Stat.Idle && (Stat.Puffer == 0)) ? SystemColors.Control : Color.LightGreen;
                LastStat.Idle = Stat.Idle;
                LastStat.Puffer = Stat.Puffer;
            }
            // Homing
            if (Stat.Home != LastStat.Home)
            {
                tbStatHoming.BackColor = (Stat.Home) ? Color.LightGreen : SystemColors.Control;
                LastStat.Home = Stat.Home;
                // On the falling edge of Home, with offset writing on, HomeOffset goes to
                // HomingAxis and the axis is cleared; if HomingAxis is -1, SetCoordinate matches
                // no case and writes the read positions back unchanged.
                if (!Stat.Home && WriteHomeOffset)
                {
                    SetCoordinate(HomingAxis, HomeOffset);
                    HomingAxis = -1;
                }
            }
            if (myUC > 0)
            {
                double mm1 = 0.0, mm2 = 0.0, mm3 = 0.0, mm4 = 0.0, mm5 = 0.0, mm6 = 0.0;
                // Only the first of the six positions is shown, with four decimals, e.g. 12.5 as
                // 12.5000.
                result = UC100.GetAxisPosition(ref mm1, ref mm2, ref mm3, ref mm4, ref mm5, ref mm6);
                tbCoordX.Text = mm1.ToString("F4");
            }
            else
                tbCoordX.Text = "---";
        }

        private void SetCoordinate(int axis, double coord)
        {
            InfoLn("SetCoordinate");
            double[] coordinates = new double[6];
            // All six positions are read first because SetAxisPosition takes all six at once; only
            // the chosen one is replaced.
            result = UC100.GetAxisPosition(ref coordinates[0], ref coordinates[1], ref coordinates[2], ref coordinates[3], ref coordinates[4], ref coordinates[5]);
            InfoLn("  GetAxisPosition (" + ResultStr(result) + ")");
            // A failed read returns early, so an unread array is never written back.
            if (result != 0)
                return;
            switch (axis)
            {
                case 0:
                    coordinates[0] = coord;
                    break;
                case 1:
                    coordinates[1] = coord;
                    break;
                case 2:
                    coordinates[2] = coord;
                    break;
                case 3:
                    coordinates[3] = coord;
                    break;
                case 4:
                    coordinates[4] = coord;
                    break;
                case 5:
                    coordinates[5] = coord;
                    break;
            }
            result = UC100.SetAxisPosition(coordinates[0], coordinates[1], coordinates[2], coordinates[3], coordinates[4], coordinates[5]);
            InfoLn("  SetAxisPosition (" + ResultStr(result) + ")");
        }

        private void Info(string str)
        {
            tbStat.AppendText(str);
        }

        private void InfoLn(string str)
        {
            tbStat.AppendText(str + Environment.NewLine);
        }

        private string ResultStr(int returnval)
        {
            // Casts the code to UC100.ReturnVal to log its name; a value with no defined name
            // prints as its number.
            return ((UC100.ReturnVal)returnval).ToString();
        }
        #endregion
    }
}
