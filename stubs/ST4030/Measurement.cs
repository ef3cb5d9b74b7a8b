// Stand-in for the ST4030 / ST4030A impulse winding tester, a device that can't be had here.
// This file makes the waveforms of a test run (*TRG) and derives the judgment values from them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace StandIn
{
    /// <summary>Judgment values and results of one applied pulse.</summary>
    public sealed class PulseResult
    {
        public double Area, Diff, Lc, Rc, Discharge;
        public int Flutter, Laplacian;
        public string Overall = "NONE", AreaResult = "NONE", DiffResult = "NONE", FlutterResult = "NONE",
            LaplacianResult = "NONE", LcrcResult = "NONE", DischargeResult = "NONE";

        public string Row()
        {
            return string.Join(",", Overall, AreaResult, DiffResult, FlutterResult, LaplacianResult, LcrcResult, DischargeResult);
        }
    }

    /// <summary>The result of one run: the largest value over the pulses and the combined result.</summary>
    public sealed class RunResult
    {
        public int Run, Status, PulseCount, RecordLength;
        public PulseResult[] Pulses;
        public double Area, Diff, Discharge;
        public int Flutter, Laplacian;
        public string Overall, AreaResult, DiffResult, FlutterResult, LaplacianResult, LcrcResult, DischargeResult;
    }

    public sealed partial class Instrument
    {
        public int RunCount;
        /// <summary>Status the next runs report (0 normal, 2 open ...); 4 (uncalibrated) while calibration is invalid.</summary>
        public int NextRunStatus;
        public double[] Reference;
        public double[][] Waveforms, DischargeTraces;
        public RunResult Last;

        /// <summary>The last run still fits the held pulse count and record length.</summary>
        public bool Valid { get { return Last != null && Last.PulseCount == AppliedPulses && Last.RecordLength == RecordLength; } }
        public bool ReferenceValid { get { return Reference != null && Reference.Length == RecordLength; } }

        /// <summary>*TRG: one reference and one waveform per applied pulse, then the judgments.</summary>
        public void Run()
        {
            RunCount++;
            int p = AppliedPulses, n = RecordLength;
            // Each run's pulse deviations and noise here come from a generator seeded with the run
            // count, so run N always yields the same waveforms and judgments, even after a
            // restart. A real tester's readings come from the coil under test and do not follow
            // the run number.
            var rnd = new Random(RunCount);
            double dt = SamplingIntervalNs[Range - 1] * 1e-9;
            double f0 = 200e3 + 25e3 * ((TableSelected - 1) % 5), tau = 2.0 / f0;   // coil of the table
            Reference = Damped(n, dt, Voltage, f0, tau, new Random(TableSelected));   // same for the same conditions
            Waveforms = new double[p][];
            bool discharge = License && Discharge != "OFF";
            DischargeTraces = discharge ? new double[p][] : null;
            for (int k = 0; k < p; k++)
            {
                // one direction for amplitude, decay time and frequency, so their effects on the
                // area/diff values add up instead of cancelling (every value stays above ~0.1 %)
                int sign = Sign(rnd);
                double da = sign * (0.001 + 0.002 * rnd.NextDouble());
                double dt2 = sign * (0.003 + 0.012 * rnd.NextDouble());
                double df = sign * (0.002 + 0.008 * rnd.NextDouble());
                Waveforms[k] = Damped(n, dt, Voltage * (1 + da), f0 * (1 + df), tau * (1 + dt2), rnd);
                if (discharge) DischargeTraces[k] = Trace(n, rnd);
            }
            Last = Judge();
            BusyUntil = DateTime.UtcNow.AddMilliseconds(RunMilliseconds);
        }

        static int Sign(Random r) { return r.Next(2) == 0 ? -1 : 1; }

        /// <summary>Impulse response: flat pre-trigger part, then a damped oscillation starting at v; plus a little noise.</summary>
        double[] Damped(int n, double dt, double v, double f, double tau, Random noise)
        {
            var y = new double[n];
            int pre = n / 20;
            for (int i = 0; i < n; i++)
            {
                double t = (i - pre) * dt + TriggerDelay * 1e-6;
                y[i] = t < 0 ? 0 : v * Math.Exp(-t / tau) * Math.Cos(2 * Math.PI * f * t);
                y[i] += 0.0001 * Voltage * (2 * noise.NextDouble() - 1);
            }
            return y;
        }

        /// <summary>Discharge trace: small noise with one partial-discharge-like blip.</summary>
        double[] Trace(int n, Random rnd)
        {
            var y = new double[n];
            double sigma = 0.002 * Voltage;
            int at = n / 10 + rnd.Next(n / 2);
            for (int i = 0; i < n; i++)
            {
                double g = rnd.NextDouble() + rnd.NextDouble() + rnd.NextDouble() - 1.5;   // sigma 0.5
                y[i] = 2 * g * sigma + 6 * sigma * Math.Exp(-Math.Pow((i - at) / 3.0, 2));
            }
            return y;
        }

        RunResult Judge()
        {
            int n = RecordLength;
            var r = new RunResult
            {
                Run = RunCount, PulseCount = AppliedPulses, RecordLength = n,
                Status = CalibrationValid ? NextRunStatus : 4,
                Pulses = new PulseResult[AppliedPulses]
            };
            bool normal = r.Status == 0;
            int from = Array.FindIndex(Reference, v => Math.Abs(v) > 0.05 * Voltage);
            int to = Array.FindLastIndex(Reference, v => Math.Abs(v) > 0.05 * Voltage);
            double refPeriod, refDecay;
            Oscillation(Reference, from, to, out refPeriod, out refDecay);
            bool discharge = License && Discharge != "OFF";
            for (int k = 0; k < AppliedPulses; k++)
            {
                double[] w = Waveforms[k];
                var d = w.Select((v, i) => v - Reference[i]).ToArray();
                var q = new PulseResult();
                int b, e;
                Scope(Area, out b, out e);
                q.Area = Relative(Sum(w, b, e, false), Sum(Reference, b, e, false));
                Scope(Diff, out b, out e);
                q.Diff = Relative(Sum(w, b, e, true), Sum(Reference, b, e, true));
                Scope(Flutter, out b, out e);
                q.Flutter = SignChanges(d, b, e, 0.002 * Voltage);
                Scope(Laplacian, out b, out e);
                double lap = 0;
                for (int i = Math.Max(b, 1); i < Math.Min(e, n - 1); i++) lap = Math.Max(lap, Math.Abs(d[i + 1] - 2 * d[i] + d[i - 1]));
                q.Laplacian = (int)Math.Round(1e4 * lap / Voltage);
                double period, decay;
                Oscillation(w, from, to, out period, out decay);
                q.Lc = refPeriod > 0 && period > 0 ? Math.Pow(period / refPeriod, 2) - 1 : 0;
                q.Rc = refDecay > 0 && decay > 0 ? decay / refDecay - 1 : 0;
                if (discharge)
                {
                    var t = DischargeTraces[k].Take(Math.Min(DischargeDataLength, n)).ToArray();
                    double max = t.Max(v => Math.Abs(v)), mean = t.Average();
                    double sigma = Math.Sqrt(t.Average(v => (v - mean) * (v - mean)));
                    q.Discharge = Discharge == "FIXED" ? 100 * max / Voltage : (sigma > 0 ? max / sigma : 0);
                }
                if (normal)
                {
                    q.AreaResult = Result(Area.On && Area.LimitEnable, q.Area > Area.Limit);
                    q.DiffResult = Result(Diff.On && Diff.LimitEnable, q.Diff > Diff.Limit);
                    q.FlutterResult = Result(Flutter.On && Flutter.LimitEnable, q.Flutter > Flutter.Limit);
                    q.LaplacianResult = Result(Laplacian.On && Laplacian.LimitEnable, q.Laplacian > Laplacian.Limit);
                    q.LcrcResult = Result(LcrcOn && LcrcEnable, !Inside(q.Lc, q.Rc));
                    q.DischargeResult = Result(discharge && DischargeEnable,
                        q.Discharge > (Discharge == "FIXED" ? DischargeFixedLimit : DischargeAutoLimit));
                    q.Overall = q.Row().Contains("OUT") ? "FAIL" : "PASS";
                }
                r.Pulses[k] = q;
            }
            var ps = r.Pulses;
            r.Area = ps.Max(x => x.Area); r.Diff = ps.Max(x => x.Diff); r.Discharge = ps.Max(x => x.Discharge);
            r.Flutter = ps.Max(x => x.Flutter); r.Laplacian = ps.Max(x => x.Laplacian);
            r.AreaResult = Combine(ps.Select(x => x.AreaResult));
            r.DiffResult = Combine(ps.Select(x => x.DiffResult));
            r.FlutterResult = Combine(ps.Select(x => x.FlutterResult));
            r.LaplacianResult = Combine(ps.Select(x => x.LaplacianResult));
            r.LcrcResult = Combine(ps.Select(x => x.LcrcResult));
            r.DischargeResult = Combine(ps.Select(x => x.DischargeResult));
            r.Overall = normal && !ps.Any(x => x.Overall == "FAIL") ? "PASS" : "FAIL";
            return r;
        }

        static string Result(bool judged, bool outside) { return !judged ? "NONE" : outside ? "OUT" : "IN"; }

        static string Combine(IEnumerable<string> results)
        {
            var list = results.ToList();
            return list.Contains("OUT") ? "OUT" : list.Contains("IN") ? "IN" : "NONE";
        }

        /// <summary>Zero-based first and last index of a judgment's scope (auto: whole record).</summary>
        void Scope(JudgeSetting j, out int b, out int e)
        {
            int n = RecordLength;
            b = j.AutoScope ? 0 : Math.Min(j.Begin, n) - 1;
            e = j.AutoScope ? n - 1 : Math.Min(j.End, n) - 1;
        }

        static double Sum(double[] v, int b, int e, bool difference)
        {
            double s = 0;
            for (int i = b; i <= e; i++)
                s += difference ? (i < e ? Math.Abs(v[i + 1] - v[i]) : 0) : Math.Abs(v[i]);
            return s;
        }

        static double Relative(double value, double reference)
        {
            return reference > 0 ? Math.Abs(value - reference) / reference * 100 : 0;
        }

        static int SignChanges(double[] d, int b, int e, double deadband)
        {
            int count = 0, last = 0;
            for (int i = b; i <= e; i++)
            {
                if (Math.Abs(d[i]) <= deadband) continue;
                int s = Math.Sign(d[i]);
                if (last != 0 && s != last) count++;
                last = s;
            }
            return count;
        }

        /// <summary>Period (samples, from zero crossings) and decay rate (per sample, from half-cycle peaks).</summary>
        static void Oscillation(double[] v, int from, int to, out double period, out double decay)
        {
            period = 0; decay = 0;
            if (from < 0 || to <= from) return;
            var xs = new List<double>();
            for (int i = from; i < to; i++)
                if ((v[i] > 0 && v[i + 1] <= 0) || (v[i] < 0 && v[i + 1] >= 0)) xs.Add(i + v[i] / (v[i] - v[i + 1]));
            if (xs.Count >= 2) period = 2 * (xs[xs.Count - 1] - xs[0]) / (xs.Count - 1);
            // peaks of |v| in [from, x0], [x0, x1], ...; fit ln(peak) = a + slope * position
            var bounds = new List<int> { from };
            bounds.AddRange(xs.Select(x => (int)Math.Ceiling(x)));
            var px = new List<double>();
            var py = new List<double>();
            for (int s = 0; s + 1 < bounds.Count; s++)
            {
                int at = bounds[s];
                for (int i = bounds[s]; i < bounds[s + 1]; i++) if (Math.Abs(v[i]) > Math.Abs(v[at])) at = i;
                if (v[at] != 0) { px.Add(at); py.Add(Math.Log(Math.Abs(v[at]))); }
            }
            if (px.Count < 2) return;
            double mx = px.Average(), my = py.Average();
            double sxy = px.Select((x, i) => (x - mx) * (py[i] - my)).Sum(), sxx = px.Sum(x => (x - mx) * (x - mx));
            decay = sxx > 0 ? -sxy / sxx : 0;
        }

        /// <summary>Whether (lc, rc) lies inside the quadrilateral of the four :LCRC:AREA points.</summary>
        bool Inside(double lc, double rc)
        {
            bool inside = false;
            for (int i = 0, j = 3; i < 4; j = i++)
            {
                double xi = LcrcArea[2 * i], yi = LcrcArea[2 * i + 1], xj = LcrcArea[2 * j], yj = LcrcArea[2 * j + 1];
                if ((yi > rc) != (yj > rc) && lc < (xj - xi) * (rc - yi) / (yj - yi) + xi) inside = !inside;
            }
            return inside;
        }

        /// <summary>:DISPlay:RANGe:LC? (axis 0) / RC? (axis 1): around the area points and the measured points.</summary>
        string DisplayRange(int axis)
        {
            var values = Enumerable.Range(0, 4).Select(i => LcrcArea[2 * i + axis]).ToList();
            if (Valid) values.AddRange(Last.Pulses.Select(x => axis == 0 ? x.Lc : x.Rc));
            double lo = values.Min(), hi = values.Max(), pad = hi > lo ? (hi - lo) / 10 : 0.1;
            return D(lo - pad, "E3") + "," + D(hi + pad, "E3");
        }

        static string WaveText(double[] v)
        {
            var sb = new StringBuilder(v.Length * 12);
            for (int i = 0; i < v.Length; i++)
            {
                if (i > 0) sb.Append(',');
                sb.Append(v[i].ToString("0.0000E+00", Inv));
            }
            return sb.ToString();
        }

        string FetchWaveforms(bool discharge)
        {
            double[][] data = discharge ? DischargeTraces : Waveforms;
            bool ok = Valid && data != null && data.Length == AppliedPulses;
            return string.Join("/", Enumerable.Range(0, AppliedPulses).Select(k => WaveText(ok ? data[k] : new double[RecordLength])));
        }
    }
}
