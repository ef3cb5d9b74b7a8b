// Stand-in for the ST4030 / ST4030A impulse winding tester, a device that can't be had here.
// This file holds the instrument state and the command table: every reply is made from that state
// (only *IDN? and :TRANsmit:TERMinator? are fixed). The commands are those that src/Command sends.
//
// Judgment queries (the program's JudgmentCommand sends each one, then *ESR?):
//   :FETCh:STATus?           -> 0..7 measurement status (0 normal, 1 unmeasured = no valid run)
//   :FETCh:JUDGment?         -> PASS | FAIL | NONE (NONE before any run)
//   :FETCh:AREA?             -> <value %, F2>,<IN|OUT|NONE>      e.g. 1.23,IN
//   :FETCh:DIFF?             -> <value %, F2>,<IN|OUT|NONE>
//   :FETCh:FLUTter?          -> <count, integer>,<IN|OUT|NONE>   e.g. 12,IN
//   :FETCh:LAPLacian?        -> <coefficient, integer>,<IN|OUT|NONE>
//   :FETCh:LCRC?             -> <Lc>,<Rc>[/<Lc>,<Rc>...] one pair per applied pulse (E3 format)
//   :FETCh:LCRC:JUDGment?    -> IN | OUT | NONE
//   :FETCh:DISCharge?        -> <value, F2 (% for FIXED, sigma for AUTO)>,<IN|OUT|NONE>;
//                               licence OFF -> command error (0x20), no reply
//   :FETCh:PULSe:JUDGment?   -> per applied pulse, '/'-separated:
//                               <PASS|FAIL|NONE>,<area>,<diff>,<flutter>,<laplacian>,<lcrc>,<discharge>
//                               (the last six IN|OUT|NONE)
// A run is "valid" while its pulse count and record length equal the held conditions; otherwise
// (or before any run) the fetches answer as unmeasured: status 1, NONE, zero values/waveforms.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace StandIn
{
    /// <summary>An error that sets a bit of the standard event status register.</summary>
    public sealed class ScpiException : Exception
    {
        public const int Execution = 0x10, Command = 0x20;
        public readonly int Bit;
        public ScpiException(int bit, string message) : base(message) { Bit = bit; }
    }

    /// <summary>One of the four waveform judgments (area, diff, flutter, laplacian).</summary>
    public sealed class JudgeSetting
    {
        public bool On = true, LimitEnable = true, AutoScope;
        public double Limit;
        public int Begin = 1, End = 1001;
    }

    public sealed partial class Instrument
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public static readonly int[] SamplingIntervalNs = { 100, 50, 20, 10, 5 };
        public static readonly int[] RecordLengths = { 1001, 2001, 3001, 4001, 5001, 6001, 7001, 8001 };

        /// <summary>Lock held while a command runs; take it when reading state from another thread.</summary>
        public readonly object Sync = new object();

        // Identity and interface state
        public readonly string Model;
        public readonly bool License;
        public string Serial = "SN0001234", Version = "1.02.00";
        public int Esr;

        // Measurement conditions (set by the constructor in Defaults())
        public double Voltage, Period, TriggerDelay;
        public int AppliedPulses, DegaussPulses, Range, RecordLength;
        public bool SampleAuto;
        public JudgeSetting Area, Diff, Flutter, Laplacian;
        public bool LcrcOn, LcrcEnable;
        public double[] LcrcArea;
        public string Discharge;          // OFF | FIXED | AUTO
        public bool DischargeEnable;
        public int DischargeFixedLimit, DischargeAutoLimit, DischargeDataLength;

        // Tables 1..255 (index 0 unused)
        public int TableSelected = 1;
        public readonly bool[] TableSaved = new bool[256];
        public readonly string[] TableNames = new string[256];

        // Operations: *OPC? waits until BusyUntil
        public int RunMilliseconds = 200, CalibrationMilliseconds = 300;
        public DateTime BusyUntil = DateTime.MinValue;
        public int NextCalibrationError;  // code the next calibration ends with (tests may set it)
        public int CalibrationError;
        public bool CalibrationValid = true;
        public string CalibrationType = "";

        /// <summary>Command lines received, in order; the last 10000 or more (lock Sync to read).</summary>
        public readonly List<string> Received = new List<string>();

        readonly List<Cmd> commands = new List<Cmd>();

        sealed class Cmd
        {
            public string[] Nodes;
            public Func<string[], object> Query;
            public Action<string[]> Set;
        }

        public Instrument(bool license = true, string model = "ST4030")
        {
            License = license;
            Model = model;
            foreach (var n in new[] { 1, 2, 5, 10 })
            {
                TableSaved[n] = true;
                TableNames[n] = "TABLE-" + n.ToString("00", Inv);
            }
            Defaults();
            Register();
        }

        public double MaximumVoltage { get { return Model == "ST4030" ? 3300.0 : 4200.0; } }

        /// <summary>Power-on conditions: inside the dialog ranges; a run with them passes.</summary>
        public void Defaults()
        {
            Voltage = 1000; AppliedPulses = 3; DegaussPulses = 0; Period = 0.1; Range = 3;
            RecordLength = 1001; SampleAuto = false; TriggerDelay = 0;
            Area = new JudgeSetting { Limit = 10.0 };
            Diff = new JudgeSetting { Limit = 10.0 };
            Flutter = new JudgeSetting { Limit = 100 };
            Laplacian = new JudgeSetting { Limit = 1000 };
            LcrcOn = true; LcrcEnable = true;
            LcrcArea = new[] { -0.5, -0.5, 0.5, -0.5, 0.5, 0.5, -0.5, 0.5 };
            Discharge = "FIXED"; DischargeEnable = true;
            DischargeFixedLimit = 10; DischargeAutoLimit = 10; DischargeDataLength = 1001;
        }

        // ------------------------------------------------------------------ dispatch

        /// <summary>
        /// Runs one command line. Returns null (no reply), a string (text reply, no terminator) or a
        /// byte[] (binary block, no terminator). Errors set *ESR? bits and give no reply.
        /// </summary>
        public object Execute(string line)
        {
            line = line.Trim();
            if (line.Length == 0) return null;
            int sp = line.IndexOfAny(new[] { ' ', '\t' });
            string header = sp < 0 ? line : line.Substring(0, sp);
            string argText = sp < 0 ? "" : line.Substring(sp + 1).Trim();
            string[] args = argText.Length == 0 ? new string[0] : argText.Split(',').Select(a => a.Trim()).ToArray();
            bool query = header.EndsWith("?");
            if (query) header = header.Substring(0, header.Length - 1);

            if (query && header.Equals("*OPC", StringComparison.OrdinalIgnoreCase))
            {
                DateTime until;
                lock (Sync) { Log(line); until = BusyUntil; }
                var wait = until - DateTime.UtcNow;
                if (wait > TimeSpan.Zero) Thread.Sleep(wait);
                lock (Sync) return "1";
            }
            lock (Sync)
            {
                Log(line);
                try
                {
                    if (header.StartsWith("*"))
                        return Common(header.ToUpperInvariant(), query, args);
                    var cmd = Find(header);
                    if (cmd == null || (query ? cmd.Query == null : cmd.Set == null))
                        throw new ScpiException(ScpiException.Command, "undefined header " + header);
                    if (!query) { cmd.Set(args); return null; }
                    return cmd.Query(args);
                }
                catch (ScpiException e)
                {
                    Esr |= e.Bit;
                    return null;
                }
            }
        }

        void Log(string line)
        {
            if (Received.Count >= 20000) Received.RemoveRange(0, 10000);   // keep a long-running server small
            Received.Add(line);
        }

        object Common(string h, bool query, string[] a)
        {
            if (query && h == "*IDN") return "BRILAVEL," + Model + "," + Serial + "," + Version;
            if (query && h == "*ESR") { int v = Esr; Esr = 0; return v.ToString(Inv); }
            if (!query && h == "*TRG") { NoArgs(a); Run(); return null; }
            // Only *IDN?, *ESR?, *OPC? and *TRG are answered; *CLS, *RST and the other common
            // commands that IEEE 488.2 requires every device to accept set the command-error bit
            // here instead.
            throw new ScpiException(ScpiException.Command, "undefined common command " + h);
        }

        Cmd Find(string header)
        {
            if (!header.StartsWith(":")) header = ":" + header;
            var nodes = header.Substring(1).Split(':');
            foreach (var c in commands)
            {
                if (c.Nodes.Length != nodes.Length) continue;
                bool ok = true;
                for (int i = 0; i < nodes.Length && ok; i++) ok = Matches(nodes[i], c.Nodes[i]);
                if (ok) return c;
            }
            return null;
        }

        /// <summary>A word matches a mnemonic like "LEVel" in its long ("LEVEL") or short ("LEV") form.</summary>
        static bool Matches(string word, string mnemonic)
        {
            return word.Equals(mnemonic, StringComparison.OrdinalIgnoreCase)
                || word.Equals(Short(mnemonic), StringComparison.OrdinalIgnoreCase);
        }

        static string Short(string mnemonic)
        {
            return new string(mnemonic.Where(ch => char.IsUpper(ch) || char.IsDigit(ch)).ToArray());
        }

        // ------------------------------------------------------------------ argument helpers

        static ScpiException Malformed(string what) { return new ScpiException(ScpiException.Command, what); }
        static ScpiException OutOfRange(string what) { return new ScpiException(ScpiException.Execution, what + " out of range"); }

        static void NoArgs(string[] a) { if (a.Length != 0) throw Malformed("unexpected argument"); }
        static void Count(string[] a, int n) { if (a.Length != n) throw Malformed("expected " + n + " argument(s)"); }

        static double Dbl(string s, double lo, double hi)
        {
            double v;
            if (!double.TryParse(s, NumberStyles.Float, Inv, out v) || double.IsNaN(v) || double.IsInfinity(v))
                throw Malformed("not a number: " + s);
            if (v < lo - 1e-9 || v > hi + 1e-9) throw OutOfRange(s);
            return v;
        }

        static int Int(string s, int lo, int hi)
        {
            int v;
            double d;
            if (!int.TryParse(s, NumberStyles.Integer, Inv, out v))
            {
                if (!double.TryParse(s, NumberStyles.Float, Inv, out d) || d != Math.Floor(d) || Math.Abs(d) > int.MaxValue)
                    throw Malformed("not an integer: " + s);
                v = (int)d;
            }
            if (v < lo || v > hi) throw OutOfRange(s);
            return v;
        }

        /// <summary>Matches an enumerated argument; returns the canonical mnemonic.</summary>
        static string Enum(string s, params string[] mnemonics)
        {
            foreach (var m in mnemonics) if (Matches(s, m)) return m;
            throw Malformed("bad argument " + s);
        }

        static bool Bool(string s)
        {
            if (s == "1") return true;
            if (s == "0") return false;
            return Enum(s, "OFF", "ON") == "ON";
        }

        static string OnOff(bool b) { return b ? "ON" : "OFF"; }
        static string D(double v, string fmt) { return v.ToString(fmt, Inv); }
        static string I(int v) { return v.ToString(Inv); }

        void RequireLicense() { if (!License) throw Malformed("discharge option not licensed"); }

        // ------------------------------------------------------------------ command table

        void Add(string canon, Func<string[], object> query, Action<string[]> set)
        {
            commands.Add(new Cmd { Nodes = canon.Substring(1).Split(':'), Query = query, Set = set });
        }

        void AddQ(string canon, Func<object> query) { Add(canon, a => { NoArgs(a); return query(); }, null); }

        void AddSwitch(string canon, Func<bool> get, Action<bool> put, bool licensed = false)
        {
            Add(canon,
                a => { if (licensed) RequireLicense(); NoArgs(a); return OnOff(get()); },
                a => { if (licensed) RequireLicense(); Count(a, 1); put(Bool(a[0])); });
        }

        void AddInt(string canon, int lo, int hi, Func<int> get, Action<int> put, bool licensed = false)
        {
            Add(canon,
                a => { if (licensed) RequireLicense(); NoArgs(a); return I(get()); },
                a => { if (licensed) RequireLicense(); Count(a, 1); put(Int(a[0], lo, hi)); });
        }

        void AddDbl(string canon, double lo, Func<double> hi, string fmt, Func<double> get, Action<double> put)
        {
            Add(canon,
                a => { NoArgs(a); return D(get(), fmt); },
                a => { Count(a, 1); put(Dbl(a[0], lo, hi())); });
        }

        void AddLength(string canon, Func<int> get, Action<int> put, bool licensed = false)
        {
            AddInt(canon, RecordLengths[0], RecordLengths[RecordLengths.Length - 1], get, v =>
            {
                if (Array.IndexOf(RecordLengths, v) < 0) throw OutOfRange(I(v));
                put(v);
            }, licensed);
        }

        void AddJudge(string name, Func<JudgeSetting> j, double hi, string fmt)
        {
            AddSwitch(":" + name, () => j().On, v => j().On = v);
            AddSwitch(":" + name + ":LIMit:ENABle", () => j().LimitEnable, v => j().LimitEnable = v);
            AddDbl(":" + name + ":LIMit", 0, () => hi, fmt, () => j().Limit, v =>
            {
                if (fmt == "0" && v != Math.Floor(v)) throw Malformed("not an integer");
                j().Limit = v;
            });
            AddSwitch(":SCOPe:AUTO:" + name, () => j().AutoScope, v => j().AutoScope = v);
            Add(":" + name + ":SCOPe",
                a => { NoArgs(a); return I(j().Begin) + "," + I(j().End); },
                a =>
                {
                    Count(a, 2);
                    int b = Int(a[0], 1, 8001), e = Int(a[1], 1, 8001);
                    if (b > e) throw OutOfRange("scope begin > end");
                    j().Begin = b; j().End = e;
                });
        }

        void Register()
        {
            // The program only sets these (headers off, short form), which change no reply here.
            Add(":HEADer", null, a => { Count(a, 1); Bool(a[0]); });
            Add(":FORMat:LONG", null, a => { Count(a, 1); Bool(a[0]); });
            AddQ(":TRANsmit:TERMinator", () => "0");   // code 0: replies end in CR LF (LAN) or LF (GPIB)
            Add(":MODE", null, a => { Count(a, 1); Enum(a[0], "SETTing", "GENeral"); });
            Add(":SYSTem:LICense", a => { Count(a, 1); Enum(a[0], "ST9000"); return OnOff(License); }, null);

            Add(":TABLe:SELect", a => { NoArgs(a); return I(TableSelected); },
                a => { Count(a, 1); TableSelected = Int(a[0], 1, 255); });
            Add(":TABLe:SAVE", a => { Count(a, 1); return TableSaved[Int(a[0], 1, 255)] ? "1" : "0"; }, null);
            Add(":TABLe:NAME", a => { Count(a, 1); int n = Int(a[0], 1, 255); return TableSaved[n] ? (TableNames[n] ?? "") : ""; }, null);

            AddDbl(":LEVel:VOLTage", 100, () => MaximumVoltage, "0.###", () => Voltage, v => Voltage = v);
            Add(":LEVel:PULSe", a => { NoArgs(a); return I(AppliedPulses) + "," + I(DegaussPulses); },
                a => { Count(a, 2); int p = Int(a[0], 1, 32), d = Int(a[1], 0, 10); AppliedPulses = p; DegaussPulses = d; });
            AddDbl(":LEVel:PULSe:PERiod", 0.05, () => 1.0, "0.000", () => Period, v => Period = v);
            AddInt(":RANGe", 1, 5, () => Range, v => Range = v);
            AddLength(":RECord:LENGth", () => RecordLength, v => RecordLength = v);
            AddSwitch(":SAMPle:AUTO", () => SampleAuto, v => SampleAuto = v);
            AddDbl(":TRIGger:DELay", 0, () => 9.999, "0.000", () => TriggerDelay, v => TriggerDelay = v);

            AddJudge("AREA", () => Area, 99.99, "0.00");
            AddJudge("DIFF", () => Diff, 99.99, "0.00");
            AddJudge("FLUTter", () => Flutter, 999999, "0");
            AddJudge("LAPLacian", () => Laplacian, 999999, "0");

            AddSwitch(":LCRC", () => LcrcOn, v => LcrcOn = v);
            AddSwitch(":LCRC:ENABle", () => LcrcEnable, v => LcrcEnable = v);
            Add(":LCRC:AREA", a => { NoArgs(a); return string.Join(",", LcrcArea.Select(v => D(v, "E3"))); },
                a => { Count(a, 8); LcrcArea = a.Select(s => Dbl(s, -1.0, 1.0)).ToArray(); });

            Add(":DISCharge", a => { RequireLicense(); NoArgs(a); return Discharge; },
                a => { RequireLicense(); Count(a, 1); Discharge = Enum(a[0], "OFF", "FIXed", "AUTO").ToUpperInvariant(); });
            AddSwitch(":DISCharge:ENABle", () => DischargeEnable, v => DischargeEnable = v, true);
            AddInt(":DISCharge:FIXed:LIMit", 0, 999, () => DischargeFixedLimit, v => DischargeFixedLimit = v, true);
            AddInt(":DISCharge:AUTO:LIMit", 3, 100, () => DischargeAutoLimit, v => DischargeAutoLimit = v, true);
            AddLength(":DISCharge:DATA:LENGth", () => DischargeDataLength, v => DischargeDataLength = v, true);

            // waveforms and display ranges (no *ESR? from the program)
            Add(":REFerence:VALid", a => { Count(a, 1); Enum(a[0], "VOLTage"); return ReferenceValid ? "1" : "0"; }, null);
            Add(":REFerence:DATA", a => { Count(a, 1); Enum(a[0], "VOLTage"); return WaveText(ReferenceValid ? Reference : new double[RecordLength]); }, null);
            Add(":FETCh:WAVeform", a =>
            {
                Count(a, 2);
                bool discharge = Enum(a[0], "VOLTage", "DISCharge") == "DISCharge";
                Enum(a[1], "ALL");
                if (discharge) RequireLicense();
                return FetchWaveforms(discharge);
            }, null);
            AddQ(":DISPlay:RANGe:LC", () => DisplayRange(0));
            AddQ(":DISPlay:RANGe:RC", () => DisplayRange(1));

            // judgments (see the comment block at the top)
            AddQ(":FETCh:STATus", () => I(Valid ? Last.Status : 1));
            AddQ(":FETCh:JUDGment", () => Valid ? Last.Overall : "NONE");
            AddQ(":FETCh:AREA", () => Valid ? D(Last.Area, "0.00") + "," + Last.AreaResult : "0.00,NONE");
            AddQ(":FETCh:DIFF", () => Valid ? D(Last.Diff, "0.00") + "," + Last.DiffResult : "0.00,NONE");
            AddQ(":FETCh:FLUTter", () => Valid ? I(Last.Flutter) + "," + Last.FlutterResult : "0,NONE");
            AddQ(":FETCh:LAPLacian", () => Valid ? I(Last.Laplacian) + "," + Last.LaplacianResult : "0,NONE");
            AddQ(":FETCh:LCRC", () => string.Join("/", Enumerable.Range(0, AppliedPulses).Select(k =>
                Valid ? D(Last.Pulses[k].Lc, "E3") + "," + D(Last.Pulses[k].Rc, "E3") : D(0.0, "E3") + "," + D(0.0, "E3"))));
            AddQ(":FETCh:LCRC:JUDGment", () => Valid ? Last.LcrcResult : "NONE");
            AddQ(":FETCh:DISCharge", () => { RequireLicense(); return Valid ? D(Last.Discharge, "0.00") + "," + Last.DischargeResult : "0.00,NONE"; });
            AddQ(":FETCh:PULSe:JUDGment", () => string.Join("/", Enumerable.Range(0, AppliedPulses).Select(k =>
                Valid ? Last.Pulses[k].Row() : "NONE,NONE,NONE,NONE,NONE,NONE,NONE")));

            // calibration
            Add(":CALibration:VOLTage", null, a =>
            {
                Count(a, 1);
                CalibrationType = Enum(a[0], "TYPE1", "TYPE2");
                CalibrationError = NextCalibrationError;
                CalibrationValid = CalibrationError == 0 || CalibrationError >= 101;
                BusyUntil = DateTime.UtcNow.AddMilliseconds(CalibrationMilliseconds);
            });
            AddQ(":CALibration:VOLTage:ERRor", () => I(CalibrationError));

            // screen capture: IEEE 488.2 definite-length block
            Add(":HCOPy:DATA", a =>
            {
                Count(a, 1);
                byte[] bmp = Screen.Bitmap(this, Enum(a[0], "COLor", "MONochrome") == "COLor");
                string len = I(bmp.Length);
                var block = new byte[2 + len.Length + bmp.Length];
                block[0] = (byte)'#';
                block[1] = (byte)('0' + len.Length);
                for (int i = 0; i < len.Length; i++) block[2 + i] = (byte)len[i];
                Buffer.BlockCopy(bmp, 0, block, 2 + len.Length, bmp.Length);
                return block;
            }, null);
        }
    }
}
