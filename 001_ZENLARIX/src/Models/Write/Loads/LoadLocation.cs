namespace ZENLARIX.Models.Write.Loads
{
	using BriteLor.Properties;

	/// <summary>
	/// The <see cref="LoadLocation"/> class.
	/// </summary>
	public class LoadLocation : EditableModel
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
					// Setters raise a change notice only when the value actually differs, so
					// assigning the same value twice stays silent.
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

		private int loadID;

		/// <summary>
		/// Gets or sets the load identifier.
		/// </summary>
		public int LoadID
		{
			get
			{
				return this.loadID;
			}

			set
			{
				if (this.loadID != value)
				{
					this.loadID = value;
					this.NotifyPropertyChanged(nameof(this.LoadID));
				}
			}
		}

		private int? areaID;

		/// <summary>
		/// Gets or sets the area identifier.
		/// </summary>
		public int? AreaID
		{
			get
			{
				return this.areaID;
			}

			set
			{
				if (this.areaID != value)
				{
					// Null means no area chosen, which the validation rejects.
					this.areaID = value;
					this.NotifyPropertyChanged(nameof(this.AreaID));
				}
			}
		}

		private int? areaRowID;

		/// <summary>
		/// Gets or sets the area row identifier.
		/// </summary>
		public int? AreaRowID
		{
			get
			{
				return this.areaRowID;
			}

			set
			{
				if (this.areaRowID != value)
				{
					// Row and column are checked together in validation; setting one alone leaves
					// the model invalid until the other is set.
					this.areaRowID = value;
					this.NotifyPropertyChanged(nameof(this.AreaRowID));
				}
			}
		}

		private int? areaColumnID;

		/// <summary>
		/// Gets or sets the area column identifier.
		/// </summary>
		public int? AreaColumnID
		{
			get
			{
				return this.areaColumnID;
			}

			set
			{
				if (this.areaColumnID != value)
				{
					this.areaColumnID = value;
					this.NotifyPropertyChanged(nameof(this.AreaColumnID));
				}
			}
		}

		/// <summary>
		/// Validates the model.
		/// </summary>
		/// <returns>The validation error, or <c>null</c> if the model is valid.</returns>
		protected override ValidationError ValidateModelInternal()
		{
			// An area is always required. Row and column are optional but must come as a pair:
			// both set or both null, so a row without a column, or the reverse, is rejected.
			if (!this.AreaID.HasValue ||
				(this.AreaRowID.HasValue && !this.AreaColumnID.HasValue) ||
				(!this.AreaRowID.HasValue && this.AreaColumnID.HasValue))
			{
				return new ValidationError(Strings.ErrorMissingRequiredInput);
			}

			return base.ValidateModelInternal();
		}
	}
}
