using BriteLor.Properties;
using System.Collections.Generic;

namespace ZENLARIX.Models.Write.Invoicing
{
    /// <summary>
    /// This represents information about a particular tiered rate within invoices
    /// </summary>
    public class TieredRateInformation : BaseModel
    {
        #region Fields

        /// <summary>
        /// Each setter below raises a change notice only when the stored value really changes.
        /// Setting an equal value is a no-op, so bound views do not refresh needlessly.
        /// </summary>
        private string label;
        private string format;
        private string formula;
        private bool isMinimumInclusive;
        private IEnumerable<Tier> tiers;

        #endregion Fields

        #region Properties

        /// <summary>
        /// The label used to refer to this rate
        /// </summary>
        public string Label
        {
            get
            {
                return label;
            }
            set
            {
                // string.Equals compares ordinally and is case-sensitive. Changing only the case
                // notifies, and so does moving between null and an empty string, because the two
                // are not equal.
                if (string.Equals(label, value))
                {
                    return;
                }

                label = value;
                NotifyPropertyChanged(nameof(Label));
            }
        }

        /// <summary>
        /// Optional formatting used for the rate when displayed
        /// </summary>
        public string Format
        {
            get
            {
                return format;
            }
            set
            {
                if (string.Equals(format, value))
                {
                    return;
                }

                format = value;
                NotifyPropertyChanged(nameof(Format));
            }
        }

        /// <summary>
        /// The defined formula for selecting the right tier
        /// </summary>
        public string Formula
        {
            get
            {
                return formula;
            }
            set
            {
                if (string.Equals(formula, value))
                {
                    return;
                }

                formula = value;
                NotifyPropertyChanged(nameof(Formula));
            }
        }

        /// <summary>
        /// Whether or not the minimum for a tier is inclusive
        /// </summary>
        public bool IsMinimumInclusive
        {
            get
            {
                return isMinimumInclusive;
            }
            set
            {
                // This flag only decides whether a tier's lower bound counts as inside the tier.
                // The comparison is evaluated wherever the tiers are applied, not here.
                if (isMinimumInclusive == value)
                {
                    return;
                }

                isMinimumInclusive = value;
                NotifyPropertyChanged(nameof(IsMinimumInclusive));
            }
        }

        /// <summary>
        /// The tiers for this rate
        /// </summary>
        public IEnumerable<Tier> Tiers
        {
            get
            {
                return tiers;
            }
            set
            {
                // object.Equals on the sequences falls back to the sequence's own Equals, which is
                // reference equality for ordinary collections. Assigning a new sequence with the
                // same tiers still notifies. Adding to or removing from the sequence already held
                // raises no notice at all.
                if (Equals(tiers, value))
                {
                    return;
                }

                tiers = value;
                NotifyPropertyChanged(nameof(Tiers));
            }
        }

        #endregion Properties
    }
}
