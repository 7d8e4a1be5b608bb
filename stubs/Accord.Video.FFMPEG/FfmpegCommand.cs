// Replacement for Accord.Video.FFMPEG: the shared helper that starts Debian's ffmpeg and ffprobe commands.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Accord
{
    public static class FfmpegCommand
    {
        /// <summary>Starts <paramref name="program"/> with binary stdin/stdout redirected; stderr is collected into <paramref name="errors"/>.</summary>
        public static Process Start(string program, string arguments, StringBuilder errors)
        {
            var info = new ProcessStartInfo(program, arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            Process process = Process.Start(info);
            process.ErrorDataReceived += (s, e) =>
            {
                if (e.Data != null)
                    lock (errors)
                        errors.AppendLine(e.Data);
            };
            process.BeginErrorReadLine();
            return process;
        }

        /// <summary>The path quoted for the command line, with '\' turned into '/' where that is the separator.</summary>
        public static string QuotePath(string path)
        {
            if (Path.DirectorySeparatorChar == '/')
                path = path.Replace('\\', '/');
            return "\"" + path.Replace("\"", "\\\"") + "\"";
        }
    }
}

namespace Accord.Video
{
    /// <summary>Thrown when the ffmpeg command cannot read or write a video.</summary>
    public class VideoException : Exception
    {
        public VideoException(string message) : base(message)
        {
        }
    }
}
