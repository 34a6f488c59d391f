/*
 * Holds one log message with its kind and local creation time, and renders it as a short line or a
 * detailed line.
 */
using System;

namespace zalnoto.Control
{
    public class LogEntry
    {
        public string Message { get; set; }
        public Logs.LogType Type { get; set; }
        public DateTime Timestamp { get; set; }
        public bool IsImportant { get; set; }

        public LogEntry(string message, Logs.LogType type = Logs.LogType.Info)
        {
            Message = message;
            Type = type;
            // Uses local time, not UTC, taken when the entry is built.
            Timestamp = DateTime.Now;
            IsImportant = false;
        }

        public override string ToString()
        {
            string prefix;
            switch (Type)
            {
                case Logs.LogType.Info:
                    prefix = "[INFO]";
                    break;
                case Logs.LogType.Success:
                    prefix = "[✓]";
                    break;
                case Logs.LogType.Warning:
                    prefix = "[⚠]";
                    break;
                case Logs.LogType.Error:
                    prefix = "[✗]";
                    break;
                // Any type value not listed above gets the Info prefix.
                default:
                    prefix = "[INFO]";
                    break;
            }

            // Time only, no date, for example "14:05:09 [✓] Connected".
            return $"{Timestamp:HH:mm:ss} {prefix} {Message}";
        }

        public string ToDetailedString()
        {
            // Day-first date plus the enum name, for example "[03/07/2024 14:05:09] [Success]
            // Connected".
            return $"[{Timestamp:dd/MM/yyyy HH:mm:ss}] [{Type}] {Message}";
        }
    }
}
