/*
 * Holds an editable variety record: identifiers, two descriptions, default and average
 * percentages, low and high bounds for turnout and yield, and load and planting counts. Every
 * setter returns early when the new value equals the stored one, so NotifyPropertyChanged runs
 * only on real changes. IsPrimary has no field and is derived from Description, which is why the
 * Description setter also notifies it. No validation override exists here.
 */
using BriteLor;
using System;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace ZENLARIX.Models.Write.Varieties
{
    public class Variety : EditableModel
    {
        int staticVarietyID;
        string description;
        string alternateDescription;
        decimal? defaultCrackoutPercentage;
        decimal? defaultYieldPercentage;
        decimal? defaultTurnoutPercentage;
        decimal? averageYield;
        decimal? averageTurnout;
        decimal? averageCrackOut;
        decimal? turnoutLow;
        decimal? turnoutHigh;
        decimal? yieldLow;
        decimal? yieldHigh;
        /// <summary>
        /// Unlike plantingCount, this count is a decimal, so fractional values such as 2.5 can be
        /// stored.
        /// </summary>
        decimal loadCount;
        int plantingCount;

        public int StaticVarietyID
        {
            get => staticVarietyID;
            set
            {
                if (staticVarietyID == value)
                    return;

                staticVarietyID = value;
                NotifyPropertyChanged();
            }
        }

        public string Description
        {
            get => description;
            set
            {
                if (string.Equals(description, value, StringComparison.Ordinal))
                    return;

                description = value;
                // IsPrimary has no setter of its own, so this is the only place listeners learn it
                // may have changed; going from "A" to "A/B" flips it from false to true.
                NotifyPropertyChanged(nameof(IsPrimary));
                NotifyPropertyChanged();
            }
        }

        public string AlternateDescription
        {
            get => alternateDescription;
            set
            {
                if (string.Equals(alternateDescription, value, StringComparison.Ordinal))
                    return;

                alternateDescription = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// True only when Description contains a slash; a null Description makes the ?. chain yield
        /// null, which is not equal to true, so the result is false.
        /// </summary>
        public bool IsPrimary => Description?.Contains('/') == true;

        public decimal? DefaultCrackoutPercentage
        {
            get => defaultCrackoutPercentage;
            set
            {
                // Lifted nullable comparison treats two nulls as equal and null as different from
                // 0, so assigning 0 over null notifies but null over null does not.
                if (defaultCrackoutPercentage == value)
                    return;

                defaultCrackoutPercentage = value;
                NotifyPropertyChanged();
            }
        }

        public decimal? DefaultYieldPercentage
        {
            get => defaultYieldPercentage;
            set
            {
                if (defaultYieldPercentage == value)
                    return;

                defaultYieldPercentage = value;
                NotifyPropertyChanged();
            }
        }

        public decimal? DefaultTurnoutPercentage
        {
            get => defaultTurnoutPercentage;
            set
            {
                if (defaultTurnoutPercentage == value)
                    return;

                defaultTurnoutPercentage = value;
                NotifyPropertyChanged();
            }
        }

        public decimal? AverageYield
        {
            get => averageYield;
            set
            {
                // Decimal equality ignores scale: setting 1.00 over a stored 1.0 counts as equal,
                // so nothing is stored or notified and the old scale remains.
                if (averageYield == value)
                    return;

                averageYield = value;
                NotifyPropertyChanged();
            }
        }

        public decimal? AverageTurnout
        {
            get => averageTurnout;
            set
            {
                if (averageTurnout == value)
                    return;

                averageTurnout = value;
                NotifyPropertyChanged();
            }
        }

        public decimal? AverageCrackOut
        {
            get => averageCrackOut;
            set
            {
                if (averageCrackOut == value)
                    return;

                averageCrackOut = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Low and high bounds are set independently; nothing here checks that TurnoutLow is at
        /// most TurnoutHigh, and the same holds for the yield pair.
        /// </summary>
        public decimal? TurnoutLow
        {
            get => turnoutLow;
            set
            {
                if (turnoutLow == value)
                    return;

                turnoutLow = value;
                NotifyPropertyChanged();
            }
        }

        public decimal? TurnoutHigh
        {
            get => turnoutHigh;
            set
            {
                if (turnoutHigh == value)
                    return;

                turnoutHigh = value;
                NotifyPropertyChanged();
            }
        }

        public decimal? YieldLow
        {
            get => yieldLow;
            set
            {
                if (yieldLow == value)
                    return;

                yieldLow = value;
                NotifyPropertyChanged();
            }
        }
        public decimal? YieldHigh
        {
            get => yieldHigh;
            set
            {
                if (yieldHigh == value)
                    return;

                yieldHigh = value;
                NotifyPropertyChanged();
            }
        }

        public decimal LoadCount
        {
            get => loadCount;
            set
            {
                // Same scale rule as the nullable fields: 3 and 3.0 compare equal, so the second
                // assignment is ignored.
                if (loadCount == value)
                    return;

                loadCount = value;
                NotifyPropertyChanged();
            }
        }

        public int PlantingCount
        {
            get => plantingCount;
            set
            {
                if (plantingCount == value)
                    return;

                plantingCount = value;
                NotifyPropertyChanged();
            }
        }
    }
}
