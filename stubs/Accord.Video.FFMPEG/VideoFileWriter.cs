// Replacement for Accord.Video.FFMPEG.VideoFileWriter: it pipes each Bitmap as raw BGR24 into ffmpeg, which encodes it as MPEG-4 part 2.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Accord.Video.FFMPEG
{
    public class VideoFileWriter : IDisposable
    {
        Process process;
        Stream input;
        StringBuilder errors;
        int width, height, frameRate;
        long written;

        public void Open(string fileName, int width, int height, int frameRate)
        {
            Close();
            this.width = width;
            this.height = height;
            this.frameRate = frameRate;
            written = 0;
            errors = new StringBuilder();
            // Unlike the library, which encodes through FFmpeg's libraries inside the process,
            // this runs an ffmpeg program fed raw BGR24 rows on standard input; encoder errors
            // reach the caller as VideoException when a write fails or when Close sees a nonzero
            // exit code.
            process = FfmpegCommand.Start("ffmpeg", string.Format(
                "-v error -f rawvideo -pix_fmt bgr24 -s {0}x{1} -r {2} -i - -c:v mpeg4 -q:v 4 -pix_fmt yuv420p -y {3}",
                width, height, frameRate, FfmpegCommand.QuotePath(fileName)), errors);
            input = process.StandardInput.BaseStream;
        }

        /// <summary>Writes the frame at its time from the start: it fills the frames since the last one written, and is dropped when its frame is already written.</summary>
        public void WriteVideoFrame(Bitmap frame, TimeSpan timestamp)
        {
            if (process == null)
                throw new IOException("A video file was not opened yet.");
            if (frame.Width != width || frame.Height != height)
                throw new ArgumentException("Bitmap size must be of the same as video size, which was specified on opening video file.");
            int rowLength = width * 3;
            byte[] row = new byte[rowLength];
            BitmapData bits = frame.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            try
            {
                for (long index = (long)(timestamp.TotalSeconds * frameRate); written <= index; written++)
                {
                    for (int y = 0; y < height; y++)
                    {
                        Marshal.Copy(bits.Scan0 + y * bits.Stride, row, 0, rowLength);
                        input.Write(row, 0, rowLength);
                    }
                }
            }
            catch (IOException)
            {
                throw new VideoException("Error writing the video frame: " + errors);
            }
            finally
            {
                frame.UnlockBits(bits);
            }
        }

        /// <summary>Ends the input and waits until ffmpeg has finished the file.</summary>
        public void Close()
        {
            if (process == null)
                return;
            input.Close();
            process.WaitForExit();
            int exitCode = process.ExitCode;
            process.Dispose();
            process = null;
            input = null;
            if (exitCode != 0)
                throw new VideoException("Error closing the video file: " + errors);
        }

        public void Dispose()
        {
            Close();
        }
    }
}
