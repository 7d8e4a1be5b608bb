// Stand-in for the thermal camera SDK (UVCManage): one 256x192 device that sends the fixed synthetic scene README.md describes.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Thermalanalyzer
{
    public static class UVCManage
    {
        public struct M_POINT
        {
            public int X;
            public int Y;
        }

        /// <summary>Called once per frame with a pointer to <paramref name="length"/> 16-bit raw values.</summary>
        public delegate void DisplayCallback(IntPtr frame, int length);

        const string DeviceName = "Thermal Camera (stand-in)";
        const int TrailerLength = 16;
        const int FrameIntervalMs = 40;

        // Correction parameters the device holds: emissivity, reflected temp (°C), air temp (°C),
        // humidity, distance (m), offset (°C).
        static float emissivity = 0.95f, reflectedTemp = 25f, airTemp = 25f, humidity = 0.5f, distance = 1f, fix = 0f;

        static readonly object sync = new object();
        static DisplayCallback callback;
        static Thread frameThread; // the running frame thread; null when closed

        public static List<string> GetDevList()
        {
            return new List<string> { DeviceName };
        }

        public static int OpenDev(string dev, out int width, out int height)
        {
            width = global::UVCManage.StandInScene.Width;
            height = global::UVCManage.StandInScene.Height;
            return dev == DeviceName ? 0 : -1;
        }

        public static void set_display_callback(DisplayCallback cb)
        {
            lock (sync)
            {
                callback = cb;
                if (frameThread != null)
                    return;
                frameThread = new Thread(FrameLoop) { IsBackground = true, Name = "UVCManage frames" };
                frameThread.Start();
            }
        }

        /// <summary>Stops the frames. The frame thread ends after its current callback and frees its buffer.</summary>
        public static void CloseDev()
        {
            lock (sync)
            {
                callback = null;
                frameThread = null;
            }
        }

        public static void DevGetFixParam(out float emiss, out float refltmp, out float airtmp, out float humi, out float distance, out float fix)
        {
            emiss = emissivity;
            refltmp = reflectedTemp;
            airtmp = airTemp;
            humi = humidity;
            distance = UVCManage.distance;
            fix = UVCManage.fix;
        }

        public static void DevGetTempTable(int raw, out float temp)
        {
            temp = raw / 20f - 273.15f;
        }

        /// <summary>rawLow = raw(temp), rawHigh = raw(temp + span).</summary>
        public static void DevGetTempToRaw(float temp, out int rawLow, out int rawHigh, float span)
        {
            rawLow = global::UVCManage.StandInScene.ToRaw(temp);
            rawHigh = global::UVCManage.StandInScene.ToRaw(temp + span);
        }

        /// <summary>Writes the version as ASCII into the caller's buffer of <paramref name="len"/> bytes, zero padded.</summary>
        public static void GetIrVersion(ref IntPtr buf, int len)
        {
            byte[] bytes = new byte[len];
            byte[] version = Encoding.ASCII.GetBytes("STANDIN-IR-1.0.0");
            Array.Copy(version, bytes, Math.Min(len, version.Length));
            Marshal.Copy(bytes, 0, buf, len);
        }

        static void FrameLoop()
        {
            Thread self = Thread.CurrentThread;
            short[] frame = global::UVCManage.StandInScene.BuildFrame(TrailerLength);
            IntPtr buffer = Marshal.AllocHGlobal(frame.Length * sizeof(short));
            try
            {
                while (true)
                {
                    DisplayCallback cb;
                    lock (sync)
                    {
                        if (frameThread != self)
                            break;
                        cb = callback;
                    }
                    // The caller may change the buffer, so it is refilled for every frame.
                    Marshal.Copy(frame, 0, buffer, frame.Length);
                    cb?.Invoke(buffer, frame.Length);
                    Thread.Sleep(FrameIntervalMs);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }
    }
}

namespace UVCManage
{
    /// <summary>The fixed synthetic scene of the stand-in camera (README.md describes it).</summary>
    public static class StandInScene
    {
        public const int Width = 256;
        public const int Height = 192;

        public static int ToRaw(float temp)
        {
            return (int)Math.Round((temp + 273.15) * 20);
        }

        /// <summary>Scene temperature in °C at sensor pixel (x, y).</summary>
        public static float TempAt(int x, int y)
        {
            if (x == 180 && y == 120) return 85f;
            if (x == 205 && y == 25) return 10f;
            if ((x - 180) * (x - 180) + (y - 120) * (y - 120) <= 8 * 8) return 70f;
            if (x >= 40 && x <= 59 && y >= 30 && y <= 49) return 60f;
            if (x >= 100 && x <= 129 && y >= 140 && y <= 159) return 45f;
            if (x >= 200 && x <= 209 && y >= 20 && y <= 29) return 15f;
            return 25f;
        }

        /// <summary>One raw frame: Width*Height values, then the trailer with raw max at +4 and raw min at +7.</summary>
        public static short[] BuildFrame(int trailerLength)
        {
            int n = Width * Height;
            short[] frame = new short[n + trailerLength];
            int max = int.MinValue, min = int.MaxValue;
            for (int y = 0; y < Height; y++)
            {
                for (int x = 0; x < Width; x++)
                {
                    int raw = ToRaw(TempAt(x, y));
                    frame[y * Width + x] = (short)raw;
                    max = Math.Max(max, raw);
                    min = Math.Min(min, raw);
                }
            }
            frame[n + 4] = (short)max;
            frame[n + 7] = (short)min;
            return frame;
        }
    }
}
