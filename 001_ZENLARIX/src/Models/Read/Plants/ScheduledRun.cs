using BriteLor;
using BriteLor.Utilities;

using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENLARIX.Models.Read.Plants
{ /// <summary>
  /// Inherits <see cref="AuditableModel" />.
  /// </summary>
    public class ScheduledRun : AuditableModel
    {
        /// <summary>
        /// Scheduled Run ID
        /// </summary>
        private int d_ID;

        /// <summary>
        /// Crop Year
        /// </summary>
        private int d_CropYear;

        /// <summary>
        /// Site ID
        /// </summary>
        private int d_SiteID;

        /// <summary>
        /// Site Description
        /// </summary>
        private string d_SiteDescription;

        /// <summary>
        /// Plant ID
        /// </summary>
        private int? d_PlantID;

        /// <summary>
        /// Plant Description
        /// </summary>
        private string d_PlantDescription;

        /// <summary>
        /// Grower ID
        /// </summary>
        private int d_GrowerID;

        /// <summary>
        /// Grower Information ID
        /// </summary>
        private int d_GrowerInformationID;

        /// <summary>
        /// Grower Name
        /// </summary>
        private string d_GrowerName;

        /// <summary>
        /// Field ID
        /// </summary>
        private int d_FieldID;

        /// <summary>
        /// Field Information ID
        /// </summary>
        private int d_FieldInformationID;

        /// <summary>
        /// Field Name
        /// </summary>
        private string d_FieldName;

        /// <summary>
        /// Handler Name
        /// </summary>
        private string d_HandlerName;

        /// <summary>
        /// Static Variety ID
        /// </summary>
        private int d_StaticVarietyID;

        /// <summary>
        /// Variety Description
        /// </summary>
        private string d_VarietyDescription;

        /// <summary>
        /// Preferred Run Product Type ID
        /// </summary>
        private ProductType? d_PreferredRunProductTypeID;

        /// <summary>
        /// Farming type of the run. It is not nullable, so a new instance holds the enum's default
        /// value until it is set.
        /// </summary>
        private FarmingType d_FarmingTypeID;

        /// <summary>
        /// Previous ScheduledRunID
        /// </summary>
        private int? d_PreviousScheduledRunID;

        /// <summary>
        /// Run identifier backing RunID. It is null until set.
        /// </summary>
        private int? d_RunID;

        /// <summary>
        ///         Gets or sets the identifier.
        /// </summary>
        /// <value>
        ///         The identifier.
        /// </value>
        public int ID
        {
            get
            {
                return this.d_ID;
            }

            set
            {
                // Returning early on an equal value means PropertyChanged is raised only on a real
                // change. Setting the same value again causes no notification. The other setters
                // follow the same pattern.
                if (this.d_ID == value)
                {
                    return;
                }

                this.d_ID = value;
                this.NotifyPropertyChanged(nameof(this.ID));
            }
        }

        /// <summary>
        ///         Gets or sets the crop year.
        /// </summary>
        /// <value>
        ///         The crop year.
        /// </value>
        public int CropYear
        {
            get
            {
                return this.d_CropYear;
            }

            set
            {
                if (this.d_CropYear == value)
                {
                    return;
                }

                this.d_CropYear = value;
                this.NotifyPropertyChanged(nameof(this.CropYear));
            }
        }


        /// <summary>
        ///         Gets or sets the Site identifier.
        /// </summary>
        /// <value>
        ///         The Site identifier.
        /// </value>
        public int SiteID
        {
            get
            {
                return this.d_SiteID;
            }

            set
            {
                if (this.d_SiteID == value)
                {
                    return;
                }

                this.d_SiteID = value;
                this.NotifyPropertyChanged(nameof(this.SiteID));
            }
        }

        /// <summary>
        ///         Gets or sets the Site description.
        /// </summary>
        /// <value>
        ///         The Site description.
        /// </value>
        public string SiteDescription
        {
            get
            {
                return this.d_SiteDescription;
            }

            set
            {
                // Ordinal comparison makes a difference in case alone count as a change. Two null
                // values compare equal, so assigning null over null does not notify.
                if (string.Equals(this.d_SiteDescription, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.d_SiteDescription = value;
                this.NotifyPropertyChanged(nameof(this.SiteDescription));
            }
        }
        /// <summary>
        ///         Gets or sets the Plant identifier.
        /// </summary>
        /// <value>
        ///         The Plant identifier.
        /// </value>
        public int? PlantID
        {
            get
            {
                return this.d_PlantID;
            }

            set
            {
                // Nullable.Equals treats two nulls as equal and a null against a value as
                // different, so clearing or setting a plant raises a notification.
                if (Nullable.Equals(this.d_PlantID, value))
                {
                    return;
                }

                this.d_PlantID = value;
                this.NotifyPropertyChanged(nameof(this.PlantID));
            }
        }

        /// <summary>
        ///         Gets or sets the Plant description.
        /// </summary>
        /// <value>
        ///         The Plant description.
        /// </value>
        public string PlantDescription
        {
            get
            {
                return this.d_PlantDescription;
            }

            set
            {
                if (string.Equals(this.d_PlantDescription, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.d_PlantDescription = value;
                this.NotifyPropertyChanged(nameof(this.PlantDescription));
            }
        }
        /// <summary>
        ///         Gets or sets the Grower identifier.
        /// </summary>
        /// <value>
        ///         The Grower identifier.
        /// </value>
        public int GrowerID
        {
            get
            {
                return this.d_GrowerID;
            }

            set
            {
                if (this.d_GrowerID == value)
                {
                    return;
                }

                this.d_GrowerID = value;
                this.NotifyPropertyChanged(nameof(this.GrowerID));
            }
        }

        /// <summary>
        ///         Gets or sets the Grower information identifier.
        /// </summary>
        /// <value>
        ///         The Grower information identifier.
        /// </value>
        public int GrowerInformationID
        {
            get
            {
                return this.d_GrowerInformationID;
            }

            set
            {
                if (this.d_GrowerInformationID == value)
                {
                    return;
                }

                this.d_GrowerInformationID = value;
                this.NotifyPropertyChanged(nameof(this.GrowerInformationID));
            }
        }

        /// <summary>
        ///         Gets or sets the Grower name.
        /// </summary>
        /// <value>
        ///         The Grower name.
        /// </value>
        public string GrowerName
        {
            get
            {
                return this.d_GrowerName;
            }

            set
            {
                if (string.Equals(this.d_GrowerName, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.d_GrowerName = value;
                this.NotifyPropertyChanged(nameof(this.GrowerName));
            }
        }
        /// <summary>
        ///         Gets or sets the Field identifier.
        /// </summary>
        /// <value>
        ///         The Field identifier.
        /// </value>
        public int FieldID
        {
            get
            {
                return this.d_FieldID;
            }

            set
            {
                if (this.d_FieldID == value)
                {
                    return;
                }

                this.d_FieldID = value;
                this.NotifyPropertyChanged(nameof(this.FieldID));
            }
        }

        /// <summary>
        ///         Gets or sets the Field information identifier.
        /// </summary>
        /// <value>
        ///         The Field information identifier.
        /// </value>
        public int FieldInformationID
        {
            get
            {
                return this.d_FieldInformationID;
            }

            set
            {
                if (this.d_FieldInformationID == value)
                {
                    return;
                }

                this.d_FieldInformationID = value;
                this.NotifyPropertyChanged(nameof(this.FieldInformationID));
            }
        }

        /// <summary>
        ///         Gets or sets the Field name.
        /// </summary>
        /// <value>
        ///         The Field name.
        /// </value>
        public string FieldName
        {
            get
            {
                return this.d_FieldName;
            }

            set
            {
                if (string.Equals(this.d_FieldName, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.d_FieldName = value;
                this.NotifyPropertyChanged(nameof(this.FieldName));
            }
        }
        /// <summary>
        ///         Gets or sets the Handler name.
        /// </summary>
        /// <value>
        ///         The Handler name.
        /// </value>
        public string HandlerName
        {
            get
            {
                return this.d_HandlerName;
            }

            set
            {
                if (string.Equals(this.d_HandlerName, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.d_HandlerName = value;
                this.NotifyPropertyChanged(nameof(this.HandlerName));
            }
        }
        /// <summary>
        ///         Gets or sets the Static Variety identifier.
        /// </summary>
        /// <value>
        ///         The Static Variety identifier.
        /// </value>
        public int StaticVarietyID
        {
            get
            {
                return this.d_StaticVarietyID;
            }

            set
            {
                if (this.d_StaticVarietyID == value)
                {
                    return;
                }

                this.d_StaticVarietyID = value;
                this.NotifyPropertyChanged(nameof(this.StaticVarietyID));
            }
        }

        /// <summary>
        ///         Gets or sets the Variety description.
        /// </summary>
        /// <value>
        ///         The Variety description.
        /// </value>
        public string VarietyDescription
        {
            get
            {
                return this.d_VarietyDescription;
            }

            set
            {
                if (string.Equals(this.d_VarietyDescription, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.d_VarietyDescription = value;
                this.NotifyPropertyChanged(nameof(this.VarietyDescription));
            }
        }

        /// <summary>
        /// Gets or sets the Preferred Run Product Type identifier.
        /// </summary>
        /// <value>
        /// The Preferred Run Product Type identifier.
        /// </value>
        public ProductType? PreferredRunProductTypeID
        {
            get
            {
                return this.d_PreferredRunProductTypeID;
            }

            set
            {
                if (Nullable.Equals(this.d_PreferredRunProductTypeID, value))
                {
                    return;
                }

                this.d_PreferredRunProductTypeID = value;
                // PreferredRunProductTypeDescription has no field or setter of its own and is
                // computed from this value, so listeners bound to it are told it changed here.
                this.NotifyPropertyChanged(nameof(this.PreferredRunProductTypeDescription));
                this.NotifyPropertyChanged(nameof(this.PreferredRunProductTypeID));
            }
        }


        /// <summary>
        ///         Gets the Preferred Run Product Type description.
        /// </summary>
        /// <value>
        ///         The Preferred Run Product Type description.
        /// </value>
        public string PreferredRunProductTypeDescription
        {
            get
            {
                // Null when no preferred product type is set.
                return this.PreferredRunProductTypeID?.GetEnumDescription();
            }
        }

        /// <summary>
        /// Gets or sets the Farming Type identifier.
        /// </summary>
        /// <value>
        /// The Farming Type identifier.
        /// </value>
        public FarmingType FarmingTypeID
        {
            get
            {
                return this.d_FarmingTypeID;
            }

            set
            {
                if (this.d_FarmingTypeID == value)
                {
                    return;
                }

                this.d_FarmingTypeID = value;
                // FarmingTypeDescription is computed from this value, so its change is raised here
                // alongside the identifier's.
                this.NotifyPropertyChanged(nameof(this.FarmingTypeDescription));
                this.NotifyPropertyChanged(nameof(this.FarmingTypeID));
            }
        }


        /// <summary>
        ///         Gets the Farming Type description.
        /// </summary>
        /// <value>
        ///         The Farming Type description.
        /// </value>
        public string FarmingTypeDescription
        {
            get
            {
                // Unlike the product type, the farming type is not nullable, so a description is
                // always requested.
                return this.FarmingTypeID.GetEnumDescription();
            }
        }


        /// <summary>
        /// Gets or sets the Previous ScheduledRun identifier.
        /// </summary>
        /// <value>
        /// The Previous ScheduledRun identifier.
        /// </value>
        public int? PreviousScheduledRunID
        {
            get
            {
                return this.d_PreviousScheduledRunID;
            }

            set
            {
                // This value is the link that OrderScheduledRuns follows. Null marks the first run
                // of a chain, and there must be only one such run among those being ordered.
                if (Nullable.Equals(this.d_PreviousScheduledRunID, value))
                {
                    return;
                }

                this.d_PreviousScheduledRunID = value;
                this.NotifyPropertyChanged(nameof(this.PreviousScheduledRunID));
            }
        }
        /// <summary>
        /// Gets or sets the run identifier. It may be null and, like the other properties, notifies
        /// only when the value changes.
        /// </summary>
        public int? RunID
        {
            get
            {
                return this.d_RunID;
            }

            set
            {
                if (Nullable.Equals(this.d_RunID, value))
                {
                    return;
                }

                this.d_RunID = value;
                this.NotifyPropertyChanged(nameof(this.RunID));
            }
        }
    }

    /// <summary>
    /// Helpers that put scheduled runs in order using their PreviousScheduledRunID links.
    /// </summary>
    public static class ScheduledRunHelpers
    {
        /// <summary>
        /// Returns the runs in chain order, starting at the run with no PreviousScheduledRunID. The
        /// result is a new list, and the input is not changed. For example, runs with ID 5 (no
        /// previous), 9 (previous 5) and 7 (previous 9) come back as 5, 9, 7, whatever order they
        /// were given in.
        /// </summary>
        public static IEnumerable<ScheduledRun> OrderScheduledRuns(IEnumerable<ScheduledRun> allScheduledRuns)
        {
            // Only one run may have no previous run. If two or more have none, SingleOrDefault
            // throws InvalidOperationException. If the input is empty, or every run has a previous
            // run, the head is null and an empty list is returned.
            var firstScheduledRun = allScheduledRuns.SingleOrDefault(x => !x.PreviousScheduledRunID.HasValue);

            var orderedList = new List<ScheduledRun>();

            OrderScheduledRunsRecursive(allScheduledRuns, firstScheduledRun, orderedList);

            return orderedList;
        }

        /// <summary>
        /// Walks forward from the given run, appending it and then the run whose
        /// PreviousScheduledRunID equals its ID. It stops when the given run is null.
        /// </summary>
        private static void OrderScheduledRunsRecursive(IEnumerable<ScheduledRun> allScheduledRuns, ScheduledRun currentScheduledRun, List<ScheduledRun> orderedList)
        {
            if (currentScheduledRun == null)
            {
                return;
            }

            // Each run may be the predecessor of at most one other run, or SingleOrDefault throws.
            // Null here ends the chain. Every step scans the whole input, so ordering n runs takes
            // about n squared comparisons, and a lazily built sequence is enumerated again on each
            // step.
            var nextScheduledRun = allScheduledRuns.SingleOrDefault(x => x.PreviousScheduledRunID == currentScheduledRun.ID);

            // The run is added before recursing, so the list grows from head to tail. Runs that
            // cannot be reached from the head by following the links are left out of the result
            // without any error.
            orderedList.Add(currentScheduledRun);

            // Recursion depth equals the chain length, so a very long chain uses one stack frame
            // per run.
            OrderScheduledRunsRecursive(allScheduledRuns, nextScheduledRun, orderedList);
        }
    }
}
