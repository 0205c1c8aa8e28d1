// Stand-in for the UC100 motion controller and its driver, which can't be had here: a plain
// simulated controller with the members that Form1 calls. The axes move in real time at
// constant velocity; nothing is read from or sent to any hardware.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace MoveUC100
{
    public static class UC100
    {
        public enum DeviceType { None = 0, UC100 = 1 }

        public enum ReturnVal { Success = 0, NoSuchDevice = 1, NotOpen = 2, InvalidAxis = 3, AxisNotSet = 4 }

        public struct Stat
        {
            public bool Estop;
            public bool Idle;
            public bool Home;
            /// <summary>Moves in the buffer behind the one that runs.</summary>
            public int Puffer;
        }

        public struct AxisSetting
        {
            public int Axis;
            public bool Enable;
            public int StepPin, DirPin;
            public bool StepNeg, DirNeg;
            public double MaxAccel, MaxVel, StepPer;
            public int HomePin;
            public bool HomeNeg;
            public int LimitPPin;
            public bool LimitPNeg;
            public int LimitNPin;
            public bool LimitNNeg;
            public double SoftLimitP, SoftLimitN;
            public int SlaveAxis;
            public bool BacklashOn;
            public double BacklashDist, CompAccel;
            public int EnablePin;
            public bool EnablePinNeg;
            public int EnableDelay;
            public int CurrentHiLowPin;
            public bool CurrentHiLowPinNeg;
            public double HomeBackOff;
            public bool RotaryAxis, RotaryRollover;
        }

        /// <summary>
        /// Each simulated axis's home switch sits at machine position 0 and releases this far
        /// (mm) on the positive side of it; the point where it releases becomes position 0.
        /// </summary>
        private const double SwitchRelease = 0.1;

        private class Move
        {
            /// <summary>Machine target per axis; null stays where it is when the move starts.</summary>
            public double?[] Target = new double?[6];
            /// <summary>Distance per axis, added to where the axis is when the move starts.</summary>
            public double[] Shift = new double[6];
            public double Velocity;
            /// <summary>The homed axis, for both parts of a homing run; -1 for other moves.</summary>
            public int HomeAxis = -1;
            /// <summary>The part that follows this one in the same buffer entry (the back-off).</summary>
            public Move Then;
            public double Start, Duration;
            public double[] From, To;
        }

        private static int opened = 0;
        private static AxisSetting?[] settings = new AxisSetting?[6];
        private static double[] machine = new double[6];
        private static double[] origin = new double[6];
        private static List<Move> buffer = new List<Move>();
        private static Stopwatch clock = Stopwatch.StartNew();
        /// <summary>Seconds on the clock up to which the axes have been moved.</summary>
        private static double simulated;

        /// <summary>One simulated controller, or as many as the UC100_DEVICES environment variable says.</summary>
        public static int ListDevices(ref int count)
        {
            count = DeviceCount();
            return (int)ReturnVal.Success;
        }

        public static int DeviceInfo(int device, ref int type, ref int serial)
        {
            if (device < 1 || device > DeviceCount())
                return (int)ReturnVal.NoSuchDevice;
            type = (int)DeviceType.UC100;
            serial = 0x100000 + device;
            return (int)ReturnVal.Success;
        }

        /// <summary>Opens a device as if just powered on: nothing set, all axes at 0.</summary>
        public static int Open(int device)
        {
            if (device < 1 || device > DeviceCount())
                return (int)ReturnVal.NoSuchDevice;
            opened = device;
            settings = new AxisSetting?[6];
            machine = new double[6];
            origin = new double[6];
            buffer.Clear();
            return (int)ReturnVal.Success;
        }

        public static int Close()
        {
            if (opened == 0)
                return (int)ReturnVal.NotOpen;
            opened = 0;
            return (int)ReturnVal.Success;
        }

        public static int SetAxisSetting(ref AxisSetting setting)
        {
            if (opened == 0)
                return (int)ReturnVal.NotOpen;
            if (setting.Axis < 0 || setting.Axis > 5)
                return (int)ReturnVal.InvalidAxis;
            settings[setting.Axis] = setting;
            return (int)ReturnVal.Success;
        }

        /// <summary>
        /// Runs the axis to its home switch at homeVelocity and backs off it at backOffVelocity
        /// (mm/s); the axis's position is then 0. In this simulation the home switch and the
        /// negative limit switch are one, so homeOnLimitSwitch changes nothing.
        /// </summary>
        public static int HomeOn(int axis, double homeVelocity, double backOffVelocity, bool homeOnLimitSwitch)
        {
            int refused = Refused(axis);
            if (refused != 0)
                return refused;
            Move run = new Move { HomeAxis = axis, Velocity = Capped(homeVelocity, axis) };
            run.Target[axis] = 0;
            run.Then = new Move { HomeAxis = axis, Velocity = Capped(backOffVelocity, axis) };
            run.Then.Target[axis] = SwitchRelease;
            return Queue(run);
        }

        /// <summary>Queues a straight move to the given positions at velocity (mm/s); a null axis stays.</summary>
        public static int AddLinearMoveP(double x, double? y, double? z, double? a, double? b, double? c, double velocity, int id)
        {
            double?[] target = { x, y, z, a, b, c };
            Move move = new Move { Velocity = velocity };
            for (int axis = 0; axis < 6; axis++)
            {
                if (target[axis] == null)
                    continue;
                int refused = Refused(axis);
                if (refused != 0)
                    return refused;
                move.Target[axis] = target[axis] + origin[axis];
                move.Velocity = Capped(move.Velocity, axis);
            }
            return Queue(move);
        }

        /// <summary>
        /// Queues a move of one axis by distance, backwards when reverse is set, at
        /// velocityPercent percent of velocity (mm/s).
        /// </summary>
        public static int AddLinearMoveRel(int axis, double distance, int velocityPercent, double velocity, bool reverse)
        {
            int refused = Refused(axis);
            if (refused != 0)
                return refused;
            Move move = new Move { Velocity = Capped(velocity * velocityPercent / 100.0, axis) };
            move.Shift[axis] = reverse ? -distance : distance;
            return Queue(move);
        }

        /// <summary>Empties the buffer and halts the axes where they are.</summary>
        public static int Stop()
        {
            if (opened == 0)
                return (int)ReturnVal.NotOpen;
            Advance();
            buffer.Clear();
            return (int)ReturnVal.Success;
        }

        /// <summary>No limit switches are simulated, so there is nothing to override.</summary>
        public static int LimitOverRide()
        {
            return opened == 0 ? (int)ReturnVal.NotOpen : (int)ReturnVal.Success;
        }

        /// <summary>No E-stop input is simulated, so Estop stays false.</summary>
        public static int GetStatus(ref Stat stat)
        {
            if (opened == 0)
                return (int)ReturnVal.NotOpen;
            Advance();
            stat.Estop = false;
            stat.Idle = buffer.Count == 0;
            stat.Home = buffer.Count > 0 && buffer[0].HomeAxis >= 0;
            stat.Puffer = Math.Max(0, buffer.Count - 1);
            return (int)ReturnVal.Success;
        }

        public static int GetAxisPosition(ref double x, ref double y, ref double z, ref double a, ref double b, ref double c)
        {
            if (opened == 0)
                return (int)ReturnVal.NotOpen;
            Advance();
            x = machine[0] - origin[0];
            y = machine[1] - origin[1];
            z = machine[2] - origin[2];
            a = machine[3] - origin[3];
            b = machine[4] - origin[4];
            c = machine[5] - origin[5];
            return (int)ReturnVal.Success;
        }

        /// <summary>Gives the axes new positions where they stand, without moving them.</summary>
        public static int SetAxisPosition(double x, double y, double z, double a, double b, double c)
        {
            if (opened == 0)
                return (int)ReturnVal.NotOpen;
            Advance();
            double[] position = { x, y, z, a, b, c };
            for (int axis = 0; axis < 6; axis++)
                origin[axis] = machine[axis] - position[axis];
            return (int)ReturnVal.Success;
        }

        private static int DeviceCount()
        {
            int count;
            return int.TryParse(Environment.GetEnvironmentVariable("UC100_DEVICES"), out count) ? count : 1;
        }

        /// <summary>The code that refuses a move of this axis, or 0.</summary>
        private static int Refused(int axis)
        {
            if (opened == 0)
                return (int)ReturnVal.NotOpen;
            if (axis < 0 || axis > 5)
                return (int)ReturnVal.InvalidAxis;
            if (settings[axis] == null)
                return (int)ReturnVal.AxisNotSet;
            return (int)ReturnVal.Success;
        }

        private static double Capped(double velocity, int axis)
        {
            return Math.Min(velocity, settings[axis].Value.MaxVel);
        }

        private static int Queue(Move move)
        {
            Advance();
            buffer.Add(move);
            return (int)ReturnVal.Success;
        }

        /// <summary>Moves the axes along the buffer up to now, taking each move at its velocity.</summary>
        private static void Advance()
        {
            double now = clock.Elapsed.TotalSeconds;
            while (buffer.Count > 0)
            {
                Move move = buffer[0];
                if (move.From == null)
                {
                    move.Start = simulated;
                    move.From = (double[])machine.Clone();
                    move.To = new double[6];
                    double length = 0;
                    for (int axis = 0; axis < 6; axis++)
                    {
                        move.To[axis] = (move.Target[axis] ?? move.From[axis]) + move.Shift[axis];
                        length += Math.Pow(move.To[axis] - move.From[axis], 2);
                    }
                    move.Duration = Math.Sqrt(length) / move.Velocity;
                }
                double done = move.Duration > 0 ? Math.Min(1, (now - move.Start) / move.Duration) : 1;
                for (int axis = 0; axis < 6; axis++)
                    machine[axis] = move.From[axis] + (move.To[axis] - move.From[axis]) * done;
                if (done < 1)
                    break;
                simulated = move.Start + move.Duration;
                if (move.Then != null)
                    buffer[0] = move.Then;
                else
                {
                    buffer.RemoveAt(0);
                    if (move.HomeAxis >= 0)
                        origin[move.HomeAxis] = machine[move.HomeAxis];
                }
            }
            simulated = now;
        }
    }
}
