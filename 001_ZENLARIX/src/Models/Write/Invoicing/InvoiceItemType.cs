namespace ZENLARIX.Models.Write.Invoicing
{
	using BriteLor.Properties;
	using ZENLARIX.Models.Read.Invoicing;
	using InvoiceItemTypeDataSources = ZENLARIX.Models.Read.Invoicing.InvoiceItemTypeDataSources;

	/// <summary>
	/// The <see cref="InvoiceItemType"/> class.
	/// </summary>
	public class InvoiceItemType : EditableModel
	{
		private int id;

		/// <summary>
		/// Gets or sets the unique identifier.
		/// </summary>
		public int ID
		{
			get
			{
				return this.id;
			}

			set
			{
				if (this.id != value)
				{
					this.id = value;
					this.NotifyPropertyChanged(nameof(this.ID));
				}
			}
		}

		private int cropYear;

		/// <summary>
		/// Gets or sets the crop year.
		/// </summary>
		public int CropYear
		{
			get
			{
				return this.cropYear;
			}

			set
			{
				if (this.cropYear != value)
				{
					this.cropYear = value;
					this.NotifyPropertyChanged(nameof(this.CropYear));
				}
			}
		}

		private string title;

		/// <summary>
		/// Gets or sets the title.
		/// </summary>
		public string Title
		{
			get
			{
				return this.title;
			}

			set
			{
				if (!string.Equals(this.title, value, System.StringComparison.Ordinal))
				{
					this.title = value;
					this.NotifyPropertyChanged(nameof(this.Title));
				}
			}
		}

		private string description;

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		public string Description
		{
			get
			{
				return this.description;
			}

			set
			{
				if (!string.Equals(this.description, value, System.StringComparison.Ordinal))
				{
					this.description = value;
					this.NotifyPropertyChanged(nameof(this.Description));
				}
			}
		}

		private InvoiceItemTypeDefinition definition;

		/// <summary>
		/// Gets or sets the definition.
		/// </summary>
		public InvoiceItemTypeDefinition Definition
		{
			get
			{
				return this.definition;
			}

			set
			{
				// This compares references only, so edits made inside the existing definition
				// raise no notice for this property.
				if (!object.Equals(this.definition, value))
				{
					this.definition = value;
					this.NotifyPropertyChanged(nameof(this.Definition));
				}
			}
		}

		/// <inheritdoc />
		protected override ValidationError ValidateModelInternal()
		{
			//
			// Validate basic information.
			//
			if (string.IsNullOrWhiteSpace(this.Title) ||
				this.CropYear == default(int) ||
				this.Definition == null ||
				this.Definition.DataSource == InvoiceItemTypeDataSources.InvoiceItemTypeDataSource.None ||
				this.Definition.RateFormulaType == InvoiceItemRateFormulaType.None ||
				this.Definition.InvoiceEngineVersion == default(int))
			{
				// Crop year 0 and engine version 0 count as unset. A null definition returns
				// the same error.
				return new ValidationError(Strings.ErrorMissingRequiredInput);
			}

			//
			// Validate the required definition information.
			//
			if (string.IsNullOrWhiteSpace(this.Definition.EntityIdentifierInformation?.Label) ||
				string.IsNullOrWhiteSpace(this.Definition.EntityIdentifierInformation?.Formula) ||
				string.IsNullOrWhiteSpace(this.Definition.DateInformation?.Label) ||
				string.IsNullOrWhiteSpace(this.Definition.DateInformation?.Format) ||
				string.IsNullOrWhiteSpace(this.Definition.DateInformation?.Formula) ||
				string.IsNullOrWhiteSpace(this.Definition.QuantityInformation?.Label) ||
				string.IsNullOrWhiteSpace(this.Definition.QuantityInformation?.Format) ||
				string.IsNullOrWhiteSpace(this.Definition.QuantityInformation?.Formula) ||
				string.IsNullOrWhiteSpace(this.Definition.RateInformation?.Label) ||
				string.IsNullOrWhiteSpace(this.Definition.RateInformation?.Format) ||
				string.IsNullOrWhiteSpace(this.Definition.AmountInformation?.Label) ||
				string.IsNullOrWhiteSpace(this.Definition.AmountInformation?.Format) ||
				string.IsNullOrWhiteSpace(this.Definition.AmountInformation?.Formula) ||
				
				//
				// You must have one or more of these pieces of information present.
				//
				(this.Definition.TieredRateInformation == null &&
				this.Definition.FlatRateInformation == null &&
				this.Definition.CustomRateFormula == null) ||

				//
				// Now we are going to double check that if a specific type of rate information was selected that it is
				// appropriately populated.
				//
				(this.Definition.RateFormulaType == InvoiceItemRateFormulaType.Tiered &&
				(this.Definition.TieredRateInformation == null ||
				(this.Definition.TieredRateInformation != null &&
				(string.IsNullOrWhiteSpace(this.Definition.TieredRateInformation.Label) ||
				string.IsNullOrWhiteSpace(this.Definition.TieredRateInformation.Format) ||
				string.IsNullOrWhiteSpace(this.Definition.TieredRateInformation.Formula))))) ||

				(this.Definition.RateFormulaType == InvoiceItemRateFormulaType.FlatRate &&
				this.Definition.FlatRateInformation == null) ||

				(this.Definition.RateFormulaType == InvoiceItemRateFormulaType.Custom &&
				string.IsNullOrWhiteSpace(this.Definition.CustomRateFormula)))
			{
				// Any missing piece yields the same generic error, so the message does not say
				// which field failed.
				return new ValidationError(Strings.ErrorMissingRequiredInput);
			}

			//
			// It all checks out, now we can proceed :-)
			//
			return null;
		}
	}
}
