// Replacement for Accord.Video.FFMPEG.VideoFileReader: it reads a video's frames as Bitmaps from ffmpeg decoding to raw BGR24.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Accord.Video.FFMPEG
{
    public class VideoFileReader : IDisposable
    {
        Process process;
        Stream frames;
        StringBuilder errors;
        int width, height;

        public void Open(string fileName)
        {
            Close();
            ProbeSize(fileName);
            errors = new StringBuilder();
            process = FfmpegCommand.Start("ffmpeg", "-v error -nostdin -i " + FfmpegCommand.QuotePath(fileName) + " -f rawvideo -pix_fmt bgr24 -", errors);
            frames = process.StandardOutput.BaseStream;
        }

        /// <summary>The next frame, or null at the end of the video.</summary>
        public Bitmap ReadVideoFrame()
        {
            if (process == null)
                throw new IOException("Cannot read video frames since video file is not open.");
            int rowLength = width * 3;
            byte[] data = new byte[rowLength * height];
            int read = 0;
            while (read < data.Length)
            {
                int n = frames.Read(data, read, data.Length - read);
                if (n <= 0)
                    break;
                read += n;
            }
            if (read < data.Length)
            {
                if (read == 0 && errors.Length == 0)
                    return null;
                throw new VideoException("Error reading the video frame: " + errors);
            }
            var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            for (int y = 0; y < height; y++)
                Marshal.Copy(data, y * rowLength, bits.Scan0 + y * bits.Stride, rowLength);
            bitmap.UnlockBits(bits);
            return bitmap;
        }

        public void Close()
        {
            if (process == null)
                return;
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
            process.Dispose();
            process = null;
            frames = null;
        }

        public void Dispose()
        {
            Close();
        }

        void ProbeSize(string fileName)
        {
            var probeErrors = new StringBuilder();
            using (Process probe = FfmpegCommand.Start("ffprobe", "-v error -select_streams v:0 -show_entries stream=width,height -of csv=p=0 " + FfmpegCommand.QuotePath(fileName), probeErrors))
            {
                probe.StandardInput.Close();
                string output = probe.StandardOutput.ReadToEnd();
                probe.WaitForExit();
                string[] size = output.Trim().Split(',');
                if (probe.ExitCode != 0 || size.Length < 2 || !int.TryParse(size[0], out width) || !int.TryParse(size[1], out height))
                    throw new VideoException("Cannot open video file " + fileName + ": " + probeErrors);
            }
        }
    }
}
