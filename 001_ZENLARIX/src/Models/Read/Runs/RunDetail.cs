/*
 * Presents one processing run at a plant as a bindable read model: grower, field, variety, site,
 * status, weights and runtime data. Stored values go through setters that skip equal values and
 * otherwise raise a change notification. Computed properties such as the enum descriptions, start
 * and end times, totals and CanEdit have no storage, so each setter that feeds one also notifies
 * it by name. Runtimes drives the start, end, runtime-seconds and downtime figures, while
 * TotalRuntime is set on its own and drives only its display, hours and minutes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BriteLor.Utilities;
using BriteLor;

namespace ZENLARIX.Models.Read.Runs
{
    /// <summary>
    /// Tagging comes from TagModel, which this class identifies as a run through TagEntityType; it
    /// also serves wherever an IIncomingLotModel is expected.
    /// </summary>
    public class RunDetail : TagModel, IIncomingLotModel
    {
        private int id;
        private int cropYear;
        private int plantID;
        private string plantDescription;
        private int growerID;
        private int growerInformationID;
        private string growerName;
        private int fieldID;
        private int fieldInformationID;
        private string fieldName;
        private int? defaultHandlerID;
        private int? defaultHandlerInformationID;
        private string defaultHandlerName;
        private int staticVarietyID;
        private string varietyDescription;
        private ProductType preferredRunProductTypeID;
        private FarmingType farmingTypeID;
        private RunStatus runStatus;
        /// <summary>
        /// The ID and the ValidatedRunInfo object are set separately: changing the ID neither loads
        /// the object nor alters IsValidated.
        /// </summary>
        private int? validatedRunInfoID;
        private Plants.ValidatedRunInfo validatedRunInfo;
        /// <summary>
        /// It stays null until assigned, and StartDTS, EndDTS, TotalRuntimeSeconds and
        /// TotalDowntime all enumerate it, so reading any of them first throws.
        /// </summary>
        private IEnumerable<Plants.Runtime> runtimes;
        /// <summary>
        /// This is not computed from Runtimes, so it can disagree with TotalRuntimeSeconds if the
        /// two are filled from different sources.
        /// </summary>
        private TimeSpan totalRuntime;
        private decimal? varietyAverageTurnoutPercentage;
        private decimal? varietyAverageCrackoutPercentage;
        private int siteID;
        private string siteDescription;
        private int binCount;
        private decimal binWeight;
        private decimal fieldWeight;
        private decimal turnout;
        private bool tankUnloadingComplete;
        private string editRestrictionReason;

        public int ID
        {
            get => this.id;
            set
            {
                if (this.id == value)
                {
                    return;
                }

                this.id = value;
                this.NotifyPropertyChanged();
            }
        }

        public int CropYear
        {
            get => this.cropYear;
            set
            {
                if (this.cropYear == value)
                {
                    return;
                }

                this.cropYear = value;
                this.NotifyPropertyChanged();
            }
        }

        public int PlantID
        {
            get => this.plantID;
            set
            {
                if (this.plantID == value)
                {
                    return;
                }

                this.plantID = value;
                this.NotifyPropertyChanged();
            }
        }

        public string PlantDescription
        {
            get => this.plantDescription;
            set
            {
                if (string.Equals(this.plantDescription, value))
                {
                    return;
                }

                this.plantDescription = value;
                this.NotifyPropertyChanged();
            }
        }

        public int GrowerID
        {
            get => this.growerID;
            set
            {
                if (this.growerID == value)
                {
                    return;
                }

                this.growerID = value;
                this.NotifyPropertyChanged();
            }
        }

        public int GrowerInformationID
        {
            get => this.growerInformationID;
            set
            {
                if (this.growerInformationID == value)
                {
                    return;
                }

                this.growerInformationID = value;
                this.NotifyPropertyChanged();
            }
        }

        public string GrowerName
        {
            get => this.growerName;
            set
            {
                if (string.Equals(this.growerName, value))
                {
                    return;
                }

                this.growerName = value;
                this.NotifyPropertyChanged();
            }
        }

        public int FieldID
        {
            get => this.fieldID;
            set
            {
                if (this.fieldID == value)
                {
                    return;
                }

                this.fieldID = value;
                this.NotifyPropertyChanged();
            }
        }

        public int FieldInformationID
        {
            get => this.fieldInformationID;
            set
            {
                if (this.fieldInformationID == value)
                {
                    return;
                }

                this.fieldInformationID = value;
                this.NotifyPropertyChanged();
            }
        }

        public string FieldName
        {
            get => this.fieldName;
            set
            {
                if (string.Equals(this.fieldName, value))
                {
                    return;
                }

                this.fieldName = value;
                this.NotifyPropertyChanged();
            }
        }

        public int? DefaultHandlerID
        {
            get => this.defaultHandlerID;
            set
            {
                if (this.defaultHandlerID == value)
                {
                    return;
                }

                this.defaultHandlerID = value;
                this.NotifyPropertyChanged();
            }
        }

        public int? DefaultHandlerInformationID
        {
            get => this.defaultHandlerInformationID;
            set
            {
                if (this.defaultHandlerInformationID == value)
                {
                    return;
                }

                this.defaultHandlerInformationID = value;
                this.NotifyPropertyChanged();
            }
        }

        public string DefaultHandlerName
        {
            get => this.defaultHandlerName;
            set
            {
                if (string.Equals(this.defaultHandlerName, value))
                {
                    return;
                }

                this.defaultHandlerName = value;
                this.NotifyPropertyChanged();
            }
        }

        public int StaticVarietyID
        {
            get => this.staticVarietyID;
            set
            {
                if (this.staticVarietyID == value)
                {
                    return;
                }

                this.staticVarietyID = value;
                this.NotifyPropertyChanged();
            }
        }

        public string VarietyDescription
        {
            get => this.varietyDescription;
            set
            {
                if (string.Equals(this.varietyDescription, value))
                {
                    return;
                }

                this.varietyDescription = value;
                this.NotifyPropertyChanged();
            }
        }

        public ProductType PreferredRunProductTypeID
        {
            get => this.preferredRunProductTypeID;
            set
            {
                if (this.preferredRunProductTypeID == value)
                {
                    return;
                }

                this.preferredRunProductTypeID = value;
                // The description is derived from the enum, so it must be announced here or a
                // bound label would keep showing the old text.
                this.NotifyPropertyChanged(nameof(this.PreferredRunProductTypeDescription));
                this.NotifyPropertyChanged();
            }
        }

        public string PreferredRunProductTypeDescription => this.PreferredRunProductTypeID.GetEnumDescription();

        public FarmingType FarmingTypeID
        {
            get => this.farmingTypeID;
            set
            {
                if (this.farmingTypeID == value)
                {
                    return;
                }

                this.farmingTypeID = value;
                this.NotifyPropertyChanged(nameof(this.FarmingTypeDescription));
                this.NotifyPropertyChanged();
            }
        }

        public string FarmingTypeDescription => this.FarmingTypeID.GetEnumDescription();

        public RunStatus RunStatus
        {
            get => this.runStatus;
            set
            {
                if (this.runStatus == value)
                {
                    return;
                }

                this.runStatus = value;
                this.NotifyPropertyChanged(nameof(this.RunStatusDescription));
                this.NotifyPropertyChanged();
            }
        }

        public string RunStatusDescription => this.RunStatus.GetEnumDescription();

        public int? ValidatedRunInfoID
        {
            get => this.validatedRunInfoID;
            set
            {
                if (this.validatedRunInfoID == value)
                {
                    return;
                }

                this.validatedRunInfoID = value;
                this.NotifyPropertyChanged();
            }
        }

        public Plants.ValidatedRunInfo ValidatedRunInfo
        {
            get => this.validatedRunInfo;
            set
            {
                if (Equals(this.validatedRunInfo, value))
                {
                    return;
                }

                this.validatedRunInfo = value;
                // IsValidated depends only on this object being non-null, so it is notified
                // together with the object.
                this.NotifyPropertyChanged(nameof(this.IsValidated));
                this.NotifyPropertyChanged();
            }
        }

        public bool IsValidated => this.ValidatedRunInfo != null;

        public IEnumerable<Plants.Runtime> Runtimes
        {
            get => this.runtimes;
            set
            {
                if (Equals(this.runtimes, value))
                {
                    return;
                }

                // The reference check means that editing items inside the current collection
                // raises none of the notifications below; a new collection must be assigned.
                this.runtimes = value;

                // Manually trigger all the observable properties that depend on this collection
                this.NotifyPropertyChanged(nameof(this.StartDTS));
                this.NotifyPropertyChanged(nameof(this.EndDTS));
                this.NotifyPropertyChanged(nameof(this.TotalRuntimeSeconds));
                this.NotifyPropertyChanged(nameof(this.TotalDowntime));
                this.NotifyPropertyChanged(nameof(this.TotalDowntimeDisplay));

                this.NotifyPropertyChanged();
            }
        }

        public DateTimeOffset StartDTS
        {
            // Min on an empty sequence of non-nullable DateTimeOffset throws
            // InvalidOperationException, so at least one runtime is required here.
            get { return this.Runtimes.Select(f => f.StartDTS).Min(); }
        }

        public DateTimeOffset? EndDTS
        {
            get
            {
                // A run counts as ended only when every runtime has an end time: one open runtime
                // gives null. Otherwise the latest end is returned; for ends at 10:00 and 12:00
                // the result is 12:00. An empty list passes the Any check, and DefaultIfEmpty then
                // adds a single null, so Max gives null.
                return !this.Runtimes.Any(f => !f.EndDTS.HasValue) ? this.Runtimes.Select(f => f.EndDTS).DefaultIfEmpty().Max() : null;
            }
        }

        public TimeSpan TotalRuntime
        {
            get => this.totalRuntime;
            set
            {
                if (this.totalRuntime == value)
                {
                    return;
                }

                this.totalRuntime = value;
                // All three views derive from TotalRuntime, so each one is notified with it.
                this.NotifyPropertyChanged(nameof(this.TotalRuntimeDisplay));
                this.NotifyPropertyChanged(nameof(this.TotalHours));
                this.NotifyPropertyChanged(nameof(this.TotalMinutes));
                this.NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Hours are floored from TotalHours, so days fold into hours and seconds are dropped. For
        /// example, 1 day 2 h 5 min 40 s gives 26.09 hours and displays "26:05". The 00 format is a
        /// minimum width, so 100 or more hours shows three digits.
        /// </summary>
        public string TotalRuntimeDisplay => $"{(int)Math.Floor(this.TotalRuntime.TotalHours):00}:{this.TotalMinutes:00}";

        public int TotalHours => (int)Math.Floor(this.TotalRuntime.TotalHours);

        /// <summary>
        /// Minutes is the minute part of the hour (0 to 59), not the total minutes.
        /// </summary>
        public int TotalMinutes => this.TotalRuntime.Minutes;

        public int? TotalRuntimeSeconds
        {
            // Each runtime is cut to whole seconds before summing, and an open runtime is measured
            // up to the current time, so repeated reads grow. For example, a closed 08:00 to 09:30
            // runtime gives 5400 and one opened 10 minutes ago gives 600, for 6000. The result is
            // never null, and an empty list gives 0. Growth of an open runtime raises no
            // notification; only replacing Runtimes does.
            get { return this.Runtimes.Select(f => (int)((f.EndDTS ?? DateTimeOffset.Now) - f.StartDTS).TotalSeconds).DefaultIfEmpty(0).Sum(); }
        }

        public TimeSpan TotalDowntime
        {
            get
            {
                // Downtime seconds are summed as doubles and turned back into one TimeSpan; an
                // empty list gives zero.
                return TimeSpan.FromSeconds(this.Runtimes.Sum(f => f.Downtime.TotalSeconds));
            }
        }

        /// <summary>
        /// This uses the same hours-and-minutes format as TotalRuntimeDisplay, applied to downtime.
        /// </summary>
        public string TotalDowntimeDisplay => $"{(int)Math.Floor(this.TotalDowntime.TotalHours):00}:{this.TotalDowntime.Minutes:00}";

        public decimal? VarietyAverageTurnoutPercentage
        {
            get => this.varietyAverageTurnoutPercentage;
            set
            {
                if (this.varietyAverageTurnoutPercentage == value)
                {
                    return;
                }

                this.varietyAverageTurnoutPercentage = value;
                this.NotifyPropertyChanged();
            }
        }

        public decimal? VarietyAverageCrackoutPercentage
        {
            get => this.varietyAverageCrackoutPercentage;
            set
            {
                if (this.varietyAverageCrackoutPercentage == value)
                {
                    return;
                }

                this.varietyAverageCrackoutPercentage = value;
                this.NotifyPropertyChanged();
            }
        }

        public int SiteID
        {
            get => this.siteID;
            set
            {
                if (this.siteID == value)
                {
                    return;
                }

                this.siteID = value;
                this.NotifyPropertyChanged();
            }
        }

        public string SiteDescription
        {
            get => this.siteDescription;
            set
            {
                if (string.Equals(this.siteDescription, value))
                {
                    return;
                }

                this.siteDescription = value;
                this.NotifyPropertyChanged();
            }
        }

        public int BinCount
        {
            get => this.binCount;

            set
            {
                if (this.binCount == value)
                {
                    return;
                }

                this.binCount = value;
                this.NotifyPropertyChanged();
            }
        }

        public decimal BinWeight
        {
            get => this.binWeight;

            set
            {
                if (this.binWeight == value)
                {
                    return;
                }

                this.binWeight = value;
                this.NotifyPropertyChanged();
            }
        }

        public decimal FieldWeight
        {
            get => this.fieldWeight;

            set
            {
                if (this.fieldWeight == value)
                {
                    return;
                }

                this.fieldWeight = value;
                this.NotifyPropertyChanged();
            }
        }

        public decimal Turnout
        {
            get => this.turnout;

            set
            {
                if (this.turnout == value)
                {
                    return;
                }

                this.turnout = value;
                this.NotifyPropertyChanged();
            }
        }

        public bool TankUnloadingComplete
        {
            get => this.tankUnloadingComplete;

            set
            {
                if (this.tankUnloadingComplete == value)
                {
                    return;
                }

                this.tankUnloadingComplete = value;
                this.NotifyPropertyChanged();
            }
        }

        public string EditRestrictionReason
        {
            get => editRestrictionReason;
            set
            {
                if (string.Equals(editRestrictionReason, value)) return;
                editRestrictionReason = value;
                // CanEdit is computed from this reason, so it is announced whenever the reason
                // changes.
                this.NotifyPropertyChanged(nameof(this.CanEdit));
                this.NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Editing is allowed only when the reason is null or empty. Any other text blocks it,
        /// including a single space: " " is not equal to string.Empty, so CanEdit is false.
        /// </summary>
        public bool CanEdit => (this.EditRestrictionReason ?? string.Empty) == string.Empty;

        /// <summary>
        /// This identifies run records to the tagging logic inherited from TagModel.
        /// </summary>
        public override TagEntityTypes TagEntityType => TagEntityTypes.Run;
    }
}
