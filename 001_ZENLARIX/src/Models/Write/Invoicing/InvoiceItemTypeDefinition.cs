namespace ZENLARIX.Models.Write.Invoicing
{
	using ZENLARIX.Models.Read.Invoicing;
	using InvoiceItemTypeDataSources = ZENLARIX.Models.Read.Invoicing.InvoiceItemTypeDataSources;

	/// <summary>
	/// The <see cref="InvoiceItemTypeDefinition"/> class.
	/// </summary>
	public class InvoiceItemTypeDefinition : BaseModel
	{
		private int _invoiceEngineVersion;

		/// <summary>
		/// Gets or sets the invoice engine version.
		/// </summary>
		public int InvoiceEngineVersion
		{
			get
			{
				return this._invoiceEngineVersion;
			}

			set
			{
				// Zero is treated as unset by item type validation.
				if (this._invoiceEngineVersion != value)
				{
					this._invoiceEngineVersion = value;
					this.NotifyPropertyChanged(nameof(this.InvoiceEngineVersion));
				}
			}
		}

		private InvoiceItemTypeDataSources.InvoiceItemTypeDataSource _dataSource;

		/// <summary>
		/// Gets or sets the data source.
		/// </summary>
		public InvoiceItemTypeDataSources.InvoiceItemTypeDataSource DataSource
		{
			get
			{
				return this._dataSource;
			}

			set
			{
				// The None source fails item type validation.
				if (this._dataSource != value)
				{
					this._dataSource = value;
					this.NotifyPropertyChanged(nameof(this.DataSource));
				}
			}
		}

		private string _filterFormula;

		/// <summary>
		/// Gets or sets the filter formula.
		/// </summary>
		public string FilterFormula
		{
			get
			{
				return this._filterFormula;
			}

			set
			{
				// No validation covers this formula, so it may be null or empty.
				if (!string.Equals(this._filterFormula, value, System.StringComparison.Ordinal))
				{
					this._filterFormula = value;
					this.NotifyPropertyChanged(nameof(this.FilterFormula));
				}
			}
		}

		private InvoiceItemRateFormulaType _rateFormulaType;

		/// <summary>
		/// Gets or sets the rate formula type.
		/// </summary>
		public InvoiceItemRateFormulaType RateFormulaType
		{
			get
			{
				return this._rateFormulaType;
			}

			set
			{
				// The chosen type decides which rate section must be filled: Tiered needs the
				// tiered label, format and formula, FlatRate needs the flat rate object, and
				// Custom needs a non-blank custom formula. None fails validation.
				if (this._rateFormulaType != value)
				{
					this._rateFormulaType = value;
					this.NotifyPropertyChanged(nameof(this.RateFormulaType));
				}
			}
		}

		private RateInformation _rateInformation;

		/// <summary>
		/// Gets or sets the rate information.
		/// </summary>
		public RateInformation RateInformation
		{
			get
			{
				return this._rateInformation;
			}

			set
			{
				if (!object.Equals(this._rateInformation, value))
				{
					this._rateInformation = value;
					this.NotifyPropertyChanged(nameof(this.RateInformation));
				}
			}
		}

		private QuantityInformation _quantityInformation;

		/// <summary>
		/// Gets or sets the quantity information.
		/// </summary>
		public QuantityInformation QuantityInformation
		{
			get
			{
				return this._quantityInformation;
			}

			set
			{
				if (!object.Equals(this._quantityInformation, value))
				{
					this._quantityInformation = value;
					this.NotifyPropertyChanged(nameof(this.QuantityInformation));
				}
			}
		}

		private AmountInformation _amountInformation;

		/// <summary>
		/// Gets or sets the amount information.
		/// </summary>
		public AmountInformation AmountInformation
		{
			get
			{
				return this._amountInformation;
			}

			set
			{
				if (!object.Equals(this._amountInformation, value))
				{
					this._amountInformation = value;
					this.NotifyPropertyChanged(nameof(this.AmountInformation));
				}
			}
		}

		private TieredRateInformation _tieredRateInformation;

		/// <summary>
		/// Gets or sets the tiered rate information.
		/// </summary>
		public TieredRateInformation TieredRateInformation
		{
			get
			{
				return this._tieredRateInformation;
			}

			set
			{
				// Needed only when the rate type is Tiered, but at least one of the tiered, flat
				// or custom rate entries must be present whatever the type.
				if (!object.Equals(this._tieredRateInformation, value))
				{
					this._tieredRateInformation = value;
					this.NotifyPropertyChanged(nameof(this.TieredRateInformation));
				}
			}
		}

		private FlatRateInformation _flatRateInformation;

		/// <summary>
		/// Gets or sets the flat rate information.
		/// </summary>
		public FlatRateInformation FlatRateInformation
		{
			get
			{
				return this._flatRateInformation;
			}

			set
			{
				// A non-null object is enough to pass validation for FlatRate; its rate is not
				// checked.
				if (!object.Equals(this._flatRateInformation, value))
				{
					this._flatRateInformation = value;
					this.NotifyPropertyChanged(nameof(this.FlatRateInformation));
				}
			}
		}

		private string _customRateFormula;

		/// <summary>
		/// Gets or sets the custom rate formula.
		/// </summary>
		public string CustomRateFormula
		{
			get
			{
				return this._customRateFormula;
			}

			set
			{
				// Counts toward the rule that at least one rate entry is present even when blank,
				// because that rule only tests for null.
				if (!string.Equals(this._customRateFormula, value, System.StringComparison.Ordinal))
				{
					this._customRateFormula = value;
					this.NotifyPropertyChanged(nameof(this.CustomRateFormula));
				}
			}
		}

		private DateInformation _dateInformation;

		/// <summary>
		/// Gets or sets the date information.
		/// </summary>
		public DateInformation DateInformation
		{
			get
			{
				return this._dateInformation;
			}

			set
			{
				if (!object.Equals(this._dateInformation, value))
				{
					this._dateInformation = value;
					this.NotifyPropertyChanged(nameof(this.DateInformation));
				}
			}
		}

		private EntityIdentifierInformation _entityIdentifierInformation;

		/// <summary>
		/// Gets or sets the entity identifier information.
		/// </summary>
		public EntityIdentifierInformation EntityIdentifierInformation
		{
			get
			{
				return this._entityIdentifierInformation;
			}

			set
			{
				if (!object.Equals(this._entityIdentifierInformation, value))
				{
					this._entityIdentifierInformation = value;
					this.NotifyPropertyChanged(nameof(this.EntityIdentifierInformation));
				}
			}
		}
	}
}
