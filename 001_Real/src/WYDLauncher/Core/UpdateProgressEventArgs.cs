/*
 * Carries update progress to event subscribers: overall and per-file percentages, a status text
 * and a log line.
 */
using System;
using System.Net.Cache;
using System.Windows;

namespace WYDLauncher.Core
{
    public class UpdateProgressEventArgs : EventArgs
    {
        public int Percent { get; set; }
        public int FilePercent { get; set; }
        public string Status { get; set; }
        public string Log { get; set; }
    }
}
