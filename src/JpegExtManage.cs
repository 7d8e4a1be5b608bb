using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Thermalanalyzer
{
    /// <summary>
    /// The IR data block that SaveRallefenJPEG builds (header structs followed by the raw frame)
    /// and D_seveData, which stores that block inside the saved JPEG. The structs are packed,
    /// chars one byte each, array sizes as the writer fills them.
    /// </summary>
    public static class JpegExtManage
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct D_FILE_HEAD
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public char[] rallefenName;
            public ushort version;
            public ushort offset;           // header size = start of the raw data
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct D_IR_DATA_PAR
        {
            public ushort ir_w;
            public ushort ir_h;
            public ushort raw_max;
            public ushort raw_min;
            public ushort pointSize;
            public ushort typeAndSize;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct D_CAMERA_INFO
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public char[] devName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] devSN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public char[] devFirmware;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct D_SENSOR_INFO
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] sensorName;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct D_LENS_INFO
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] lensName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] lensPn;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] lensSn;
            public float HFoV;
            public float VFov;
            public float Transm;
            public ushort FocalLength;
            public ushort length;
            public float Aperture;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct D_CAMERA_PAR
        {
            public byte emissivity;         // hundredths
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] distance;         // whole metres, hundredths
            public float ambientTemp;
            public float reflexTemp;
            public byte humidity;           // hundredths
            public float fix;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct D_IMAGE_INFO
        {
            public float maxTemp;
            public float minTemp;
            public ushort maxX;
            public ushort maxY;
            public ushort minX;
            public ushort minY;
            public byte tempUnit;
            public byte lutCode;
        }

        // Fusion and GPS parts carry no data here; they keep their place in the layout.
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct D_FUSE_INFO
        {
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct D_GPS_INFO
        {
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct D_SHAPE_INFO
        {
            public ushort pointSize;
            public ushort lineSize;
            public ushort recSize;
            public ushort ellipseSize;
            public ushort polygonSize;
        }

        /// <summary>
        /// Stores length bytes at block in the JPEG at filePath as APP9 segments (at most 65533
        /// data bytes each), placed after SOI and any leading APP0/APP1 (JFIF/Exif) segment, so
        /// the file still opens as a JPEG.
        /// </summary>
        public static void D_seveData(string filePath, ref IntPtr block, int length)
        {
            byte[] data = new byte[length];
            Marshal.Copy(block, data, 0, length);
            byte[] jpeg = File.ReadAllBytes(filePath);
            int pos = 2;
            while (pos + 4 <= jpeg.Length && jpeg[pos] == 0xFF && (jpeg[pos + 1] == 0xE0 || jpeg[pos + 1] == 0xE1))
            {
                pos += 2 + ((jpeg[pos + 2] << 8) | jpeg[pos + 3]);
            }
            pos = Math.Min(pos, jpeg.Length);
            using (FileStream fs = File.Create(filePath))
            {
                fs.Write(jpeg, 0, pos);
                for (int off = 0; off < length; off += 65533)
                {
                    int n = Math.Min(65533, length - off);
                    fs.WriteByte(0xFF);
                    fs.WriteByte(0xE9);
                    fs.WriteByte((byte)((n + 2) >> 8));
                    fs.WriteByte((byte)(n + 2));
                    fs.Write(data, off, n);
                }
                fs.Write(jpeg, pos, jpeg.Length - pos);
            }
        }
    }
}
