/*
 * One bridge's settings: six integer values for periods and signal limits, plus two filter
 * switches.
 */
namespace MasterCore.models
{
    public class BridgeConfigModel
    {
        public int ScanPeriod { get; set; }
        public int ReportPeriod { get; set; }
        public int LocationCalPeriod { get; set; }
        public int ScanSignalLimit { get; set; }
        public int MessageSignalLimit { get; set; }
        public int SelfReportPeriod { get; set; }
        public bool EnableBandFilter { get; set; }
        public bool EnableTagFilter { get; set; }
    }
}
