/*
 * Describes one crew shift at a plant and works out its productive hours. Two kinds of downtime
 * are subtracted from the actual start-to-end span: the recorded DowntimeLength, and a fixed
 * number of minutes charged for each run that was started. The Original dates are used only for
 * the display text.
 */
using System;

namespace ZENLARIX.Reporting.Models.CrewProduction
{
    public class CrewProductionShift
    {
        public DateTime CurrentDate { get; set; }

        public DateTimeOffset ShiftStartDate { get; set; }

        public DateTimeOffset ShiftEndDate { get; set; }

        public DateTimeOffset OriginalShiftStartDate { get; set; }

        public DateTimeOffset OriginalShiftEndDate { get; set; }

        public TimeSpan OriginalShiftStartTime => OriginalShiftStartDate.TimeOfDay;

        public TimeSpan OriginalShiftEndTime => OriginalShiftEndDate.TimeOfDay;

        public string ShiftDescription { get; set; }

        public int PlantID { get; set; }

        public string PlantDescription { get; set; }

        /// <summary>
        /// Formats the original times with "hh:mmtt" in the current culture, giving text such as
        /// "Day: 06:00AM-02:30PM".
        /// </summary>
        public string ShiftDisplayDescription => ShiftDescription + ": " + OriginalShiftStartDate.ToString("hh:mmtt") + "-" + OriginalShiftEndDate.ToString("hh:mmtt");

        public TimeSpan ShiftLength => ShiftEndDate - ShiftStartDate;

        public TimeSpan DowntimeLength { get; set; }

        public int NumberOfRuntimesStarted { get; set; }

        public int PlantDowntimeBetweenRuntimes { get; set; }

        /// <summary>
        /// Minutes beyond 59 roll over into hours, so 3 runs at 30 minutes each gives 1:30:00.
        /// </summary>
        public TimeSpan RunDowntime => new TimeSpan(hours: 0, minutes: NumberOfRuntimesStarted * PlantDowntimeBetweenRuntimes, 0);

        public TimeSpan TotalDowntime => DowntimeLength + RunDowntime;

        /// <summary>
        /// An 8-hour shift with 45 minutes of DowntimeLength and 3×10 minutes of RunDowntime leaves
        /// 6:45, which gives 6.75 in AdjustedShiftLengthHours. The result goes negative if downtime
        /// exceeds the shift.
        /// </summary>
        public TimeSpan AdjustedShiftLength => ShiftLength - TotalDowntime;

        public decimal AdjustedShiftLengthHours => (decimal)AdjustedShiftLength.TotalHours;

        public decimal WeightLbs { get; set; }

        public int BatchID { get; set; }

        public int SequenceNumber { get; set; }
    }
}
