/*
 * Records the timing of one run in a crop year: a required start, optional tank-unloading-complete
 * and end times, an optional override start and end, and a downtime span. Setters compare values
 * with the type's own equality and call NotifyPropertyChanged only on a change. No property is
 * computed from another, so setting an override does not alter StartDTS or EndDTS.
 */
using System;

namespace ZENLARIX.Models.Read.Plants
{
    public class Runtime : AuditableModel
    {
        private int mID;
        public int ID
        {
            get => mID;
            set
            {
                if (mID == value) return;
                mID = value;
                NotifyPropertyChanged(nameof(ID));
            }
        }

        private int mCropYear;
        public int CropYear
        {
            get => mCropYear;
            set
            {
                if (mCropYear == value) return;
                mCropYear = value;
                NotifyPropertyChanged(nameof(CropYear));
            }
        }

        private int mRunID;
        public int RunID
        {
            get => mRunID;
            set
            {
                if (mRunID == value) return;
                mRunID = value;
                NotifyPropertyChanged(nameof(RunID));
            }
        }

        private DateTimeOffset mStartDTS;
        public DateTimeOffset StartDTS
        {
            get => mStartDTS;
            set
            {
                // DateTimeOffset.Equals compares the UTC instant, so 12:00 +00:00 and 07:00 -05:00
                // count as equal. Assigning the second over the first keeps the stored offset and
                // raises nothing.
                if (DateTimeOffset.Equals(mStartDTS, value)) return;
                mStartDTS = value;
                NotifyPropertyChanged(nameof(StartDTS));
            }
        }

        private DateTimeOffset? mTankUnloadingCompleteDTS;

        public DateTimeOffset? TankUnloadingCompleteDTS
        {
            get => mTankUnloadingCompleteDTS;
            set
            {
                // Nullable.Equals treats two nulls as equal and treats null against a value as
                // different. Clearing a set time notifies, clearing one that is already null does
                // not, and non-null values compare by instant as above.
                if (Nullable.Equals(mTankUnloadingCompleteDTS, value)) return;
                mTankUnloadingCompleteDTS = value;
                NotifyPropertyChanged(nameof(TankUnloadingCompleteDTS));
            }
        }

        private DateTimeOffset? mEndDTS;

        public DateTimeOffset? EndDTS
        {
            get => mEndDTS;
            set
            {
                if (Nullable.Equals(mEndDTS, value)) return;
                mEndDTS = value;
                NotifyPropertyChanged(nameof(EndDTS));
            }
        }

        private DateTimeOffset? mOverrideStartDateTime;
        public DateTimeOffset? OverrideStartDateTime
        {
            get => mOverrideStartDateTime;
            set
            {
                if (Nullable.Equals(mOverrideStartDateTime, value)) return;
                mOverrideStartDateTime = value;
                NotifyPropertyChanged(nameof(OverrideStartDateTime));
            }
        }

        private DateTimeOffset? mOverrideEndDateTime;
        public DateTimeOffset? OverrideEndDateTime
        {
            get => mOverrideEndDateTime;
            set
            {
                if (Nullable.Equals(mOverrideEndDateTime, value)) return;
                mOverrideEndDateTime = value;
                NotifyPropertyChanged(nameof(OverrideEndDateTime));
            }
        }

        /// <summary>
        /// Downtime starts at TimeSpan.Zero, and TimeSpan.Equals compares ticks. A 90-minute span
        /// and a span of 1 hour 30 minutes are the same value, so the second assignment is ignored.
        /// Negative spans are accepted.
        /// </summary>
        private TimeSpan mDowntime;

        public TimeSpan Downtime
        {
            get => mDowntime;
            set
            {
                if (TimeSpan.Equals(mDowntime, value)) return;
                mDowntime = value;
                NotifyPropertyChanged(nameof(Downtime));
            }
        }

    }
}
